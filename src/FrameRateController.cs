/*
 * Draws the last frame's time in milliseconds and the matching frames per second in the top-left
 * corner on every GUI pass.
 */
using UnityEngine;

public class FrameRateController : MonoBehaviour
{

    void OnGUI()
    {
        int width = Screen.width, height = Screen.height;
        GUIStyle style = new GUIStyle();

        // The strip and font are 2% of screen height with integer division, e.g. 1080 gives 21
        // pixels.
        Rect rect = new Rect(0, 0, width, height * 2 / 100);
        style.alignment = TextAnchor.UpperLeft;
        style.fontSize = height * 2 / 100;
        style.normal.textColor = new Color(0f, 0f, 0.5f, 1.0f);
        float msec = Time.deltaTime * 1000.0f;
        float fps = 1.0f / Time.deltaTime;
        string text = string.Format("{0:0.0} ms ({1:0.} fps)", msec, fps);
        GUI.Label(rect, text, style);
    }

}
