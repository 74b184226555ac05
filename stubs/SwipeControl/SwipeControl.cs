// Stand-in for SwipeControl (an outside swipe script): a mouse drag inside its rect moves its value between 0 and
// maxValue, one step for each partWidth pixels swiped to the left (back for the right); on release the value
// settles on the nearest whole step, and smoothValue follows the value a little each frame.
using UnityEngine;

public class SwipeControl : MonoBehaviour
{
    public bool skipAutoSetup;
    public bool clickEdgeToSwitch;  // clicks on the rect's edges are not turned into steps here
    public int maxValue, currentValue, startValue;
    public float partWidth = 1f, smoothValue;
    Rect mouseRect;
    bool dragging;
    float downX;

    void Start()
    {
        if (!skipAutoSetup) Setup();
    }

    public void SetMouseRect(Rect rect) => mouseRect = rect;

    public void Setup()
    {
        currentValue = Mathf.Clamp(startValue, 0, maxValue);
        smoothValue = currentValue;
    }

    float Swiped => Mathf.Clamp(currentValue + (downX - Input.mousePosition.x) / partWidth, 0f, maxValue);

    void Update()
    {
        if (Input.GetMouseButtonDown(0) && mouseRect.Contains(Input.mousePosition)) { dragging = true; downX = Input.mousePosition.x; }
        if (dragging && !Input.GetMouseButton(0)) { dragging = false; currentValue = Mathf.RoundToInt(Swiped); }
        smoothValue = dragging ? Swiped : Mathf.MoveTowards(smoothValue, currentValue, 4f * Time.deltaTime);
    }
}
