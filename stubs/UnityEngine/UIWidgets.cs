// Stand-in for Unity's UI widgets (UnityEngine.UI) beyond the basic ones: sliders, scrollbars, scroll views,
// layouts keep their values, outlines are blank; setting a slider's or scrollbar's value raises onValueChanged.
using UnityEngine.Events;

namespace UnityEngine.UI
{
    public partial class Slider : Selectable
    {
        [System.Serializable] public class SliderEvent : UnityEvent<float> { }
        public SliderEvent onValueChanged = new SliderEvent();
        public float maxValue = 1f;
        float v;
        public float value
        {
            get => v;
            set { var n = Mathf.Clamp(value, 0f, maxValue); if (n == v) return; v = n; onValueChanged.Invoke(n); }
        }
    }

    public partial class Scrollbar : Selectable
    {
        [System.Serializable] public class ScrollEvent : UnityEvent<float> { }
        public ScrollEvent onValueChanged = new ScrollEvent();
        float v;
        public float value
        {
            get => v;
            set { var n = Mathf.Clamp01(value); if (n == v) return; v = n; onValueChanged.Invoke(n); }
        }
    }

    public partial class ScrollRect : EventSystems.UIBehaviour
    {
        public RectTransform content;
    }

    public partial class GridLayoutGroup : EventSystems.UIBehaviour
    {
        public Vector2 spacing;
    }

    public partial class Outline : EventSystems.UIBehaviour { }
}
