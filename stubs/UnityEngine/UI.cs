// Stand-in for Unity's UI (UnityEngine.UI), its events (UnityEngine.Events) and the pointer interfaces of
// UnityEngine.EventSystems: widgets keep their state; a Button's onClick is a real event that the start's
// `click` command invokes.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.EventSystems;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);

    public abstract class UnityEventBase
    {
        protected readonly List<Delegate> listeners = new List<Delegate>();
        internal UnityEventBase Copy()
        {
            var copy = (UnityEventBase)Activator.CreateInstance(GetType());
            copy.listeners.AddRange(listeners);
            return copy;
        }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        public void AddListener(UnityAction call) => listeners.Add(call);
        public void RemoveListener(UnityAction call) => listeners.Remove(call);
        public void Invoke() { foreach (var l in listeners.ToList()) ((UnityAction)l)(); }
    }

    [Serializable]
    public class UnityEvent<T0> : UnityEventBase
    {
        public void AddListener(UnityAction<T0> call) => listeners.Add(call);
        public void Invoke(T0 arg0) { foreach (var l in listeners.ToList()) ((UnityAction<T0>)l)(arg0); }
    }
}

namespace UnityEngine.EventSystems
{
    public partial class UIBehaviour : MonoBehaviour { }

    public class BaseEventData { }
    public partial class PointerEventData : BaseEventData
    {
        public Vector2 delta;
    }

    public interface IEventSystemHandler { }
    public interface IPointerDownHandler : IEventSystemHandler { void OnPointerDown(PointerEventData eventData); }
    public interface IPointerUpHandler : IEventSystemHandler { void OnPointerUp(PointerEventData eventData); }
}

namespace UnityEngine.UI
{
    using UnityEngine.Events;

    public partial class Graphic : UIBehaviour
    {
        public Color color = Color.white;
        Material mat;
        /// <summary>
        /// Each graphic here lazily gets its own new Material on first read, whereas Unity returns
        /// the shared default material when none has been set.
        /// </summary>
        public Material material => mat ??= new Material();
        public RectTransform rectTransform => (RectTransform)transform;
    }

    public partial class MaskableGraphic : Graphic { }

    public partial class Text : MaskableGraphic
    {
        public string text = "";
        public int fontSize = 14;
    }

    public partial class Image : MaskableGraphic
    {
        public Sprite sprite;
        public float fillAmount = 1f;
    }

    public partial class Selectable : UIBehaviour
    {
        public bool interactable = true;
        public bool IsInteractable() => interactable && enabled;
    }

    public partial class Button : Selectable
    {
        [Serializable] public class ButtonClickedEvent : UnityEvent { }
        public ButtonClickedEvent onClick = new ButtonClickedEvent();
    }
}
