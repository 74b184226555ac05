// Stand-in for what Unity's event system hands a UI element from the mouse (the Input mouse, which the start's
// tap and drag press, move and release): an EventTrigger raises its PointerDown entries when the mouse is pressed
// over its rect, its Drag entries while the pressed mouse moves and its PointerUp entries when it is released;
// a ScrollRect dragged the same way moves its vertical scrollbar by the drag over its content's scrollable height.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.EventSystems
{
    public enum EventTriggerType { PointerDown, PointerUp, Drag }

    public class EventTrigger : MonoBehaviour, IPointerDownHandler, IPointerUpHandler
    {
        [Serializable] public class TriggerEvent : UnityEvent<BaseEventData> { }
        [Serializable] public class Entry { public EventTriggerType eventID; public TriggerEvent callback = new TriggerEvent(); }
        public List<Entry> triggers = new List<Entry>();
        bool pressed;
        Vector2 last;

        void Update() => MousePress.Follow(this, ref pressed, ref last, OnPointerDown, OnDrag, OnPointerUp);

        public void OnPointerDown(PointerEventData eventData) => Raise(EventTriggerType.PointerDown, eventData);
        public void OnPointerUp(PointerEventData eventData) => Raise(EventTriggerType.PointerUp, eventData);
        public void OnDrag(PointerEventData eventData) => Raise(EventTriggerType.Drag, eventData);

        void Raise(EventTriggerType id, BaseEventData eventData)
        {
            foreach (var entry in triggers.ToArray())
                if (entry.eventID == id) entry.callback.Invoke(eventData);
        }
    }

    // A press of the Input mouse that began over a UI element's rect (screen points on a canvas), frame by frame.
    static class MousePress
    {
        internal static void Follow(Component ui, ref bool pressed, ref Vector2 last,
            Action<PointerEventData> down, Action<PointerEventData> drag, Action<PointerEventData> up)
        {
            Vector2 at = Input.mousePosition;
            var corners = new Vector3[4];
            ((RectTransform)ui.transform).GetWorldCorners(corners);
            if (Input.GetMouseButtonDown(0) && at.x >= corners[0].x && at.x <= corners[2].x && at.y >= corners[0].y && at.y <= corners[2].y)
            {
                pressed = true;
                last = at;
                down(new PointerEventData());
            }
            if (pressed && at != last)
            {
                drag(new PointerEventData { delta = at - last });
                last = at;
            }
            if (pressed && Input.GetMouseButtonUp(0))
            {
                pressed = false;
                up(new PointerEventData());
            }
        }
    }
}

namespace UnityEngine.UI
{
    using UnityEngine.EventSystems;

    public partial class ScrollRect
    {
        public Scrollbar verticalScrollbar;
        public RectTransform viewport;
        bool pressed;
        Vector2 last;

        void Update() => MousePress.Follow(this, ref pressed, ref last, e => { }, OnDrag, e => { });

        // The content follows the finger: dragging it down shows what is above, a higher scrollbar value.
        public void OnDrag(PointerEventData eventData)
        {
            if (verticalScrollbar == null || content == null) return;
            float scrollable = content.rect.height - (viewport != null ? viewport : (RectTransform)transform).rect.height;
            if (scrollable > 0f) verticalScrollbar.value -= eventData.delta.y / scrollable;
        }
    }
}
