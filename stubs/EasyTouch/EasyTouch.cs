// Stand-in for EasyTouch (the touch library): its static gesture events, raised when the start's `tap`/`drag`
// commands or a test deliver a touch (the device is not read here). A Gesture carries the picked object, the
// finger's position, where the touch began and the last frame's movement; GetCurrentPickedObject looks for the
// collider under the finger now through the main camera. Handlers are dropped when the engine is reset.
using System;
using UnityEngine;

public class Gesture
{
    public GameObject pickedObject;
    public Vector2 position, startPosition, deltaPosition;

    // The angle, in degrees from the x axis, of the way from where the touch began to where the finger is.
    public float GetSwipeOrDragAngle()
    {
        var v = position - startPosition;
        return Mathf.Atan2(v.y, v.x) * Mathf.Rad2Deg;
    }

    public GameObject GetCurrentPickedObject()
    {
        var cam = Camera.main;
        // Any collider under the main camera counts here. EasyTouch itself picks through its own
        // camera list and pickable layers.
        return cam != null && Physics.Raycast(cam.ScreenPointToRay(position), out var hit) ? hit.collider.gameObject : null;
    }
}

public static class EasyTouch
{
    public static event Action<Gesture> On_TouchDown, On_TouchUp, On_DragStart, On_Drag, On_DragEnd;

    // A reset engine forgets its objects without their OnDestroy, so their handlers go with them.
    static EasyTouch() => Engine.Resetting += () => On_TouchDown = On_TouchUp = On_DragStart = On_Drag = On_DragEnd = null;

    // The inspector's "auto update picked object": off, so handlers look under the finger themselves.
    public static bool autoUpdatePickedObject;
    public static bool GetAutoUpdatePickedObject() => autoUpdatePickedObject;

    // Delivery of a touch by the start or a test. TouchDown is raised each frame the finger is down.
    public static void TouchDown(Gesture gesture) => On_TouchDown?.Invoke(gesture);
    public static void TouchUp(Gesture gesture) => On_TouchUp?.Invoke(gesture);
    public static void DragStart(Gesture gesture) => On_DragStart?.Invoke(gesture);
    public static void Drag(Gesture gesture) => On_Drag?.Invoke(gesture);
    public static void DragEnd(Gesture gesture) => On_DragEnd?.Invoke(gesture);
}
