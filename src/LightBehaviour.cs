/*
 * Drives one UI light image. The light is shown or hidden by setting the image alpha to 1 or 0,
 * and its sprite comes from a copy of the controller's color sprites. Switching the light off
 * through InstantTurn also steps to the next sprite, so a blinking light cycles through the
 * colors. ResetAll sets the color index and hides the light, and LightsController calls it before
 * it starts a pattern.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class LightBehaviour : MonoBehaviour
{
    [SerializeField]
    private LightsController lightscontroller;

    private Sprite[] colors;
    private Image image;
    private int colorPlace;

    internal bool stopPingPong;

    public Vector2 durationRange;

    private void Awake()
    {
        InterruptAll();
        image = GetComponent<Image>();
        colors = new Sprite[lightscontroller.colorSprites.Length];
        for (int i = 0; i < colors.Length; i++)
            colors[i] = lightscontroller.colorSprites[i];
        colorPlace = 0;
        Color c = image.color;
        c.a = 0;
        image.color = c;
        image.sprite = colors[0];
    }

    public void ResetAll(int newColor = 0)
    {
        colorPlace = newColor;
        // image stays null until this component's Awake has run, so the visual reset is skipped
        // for a light that has not woken yet.
        if (image != null)
        {
            Color c = image.color;
            c.a = 0;
            image.color = c;
            image.sprite = colors[colorPlace];
        }
    }

    public void InterruptAll()
    {
        StopAllCoroutines();
    }

    public IEnumerator InstantBlink(float onDelay = 0, float offDelay = 0)
    {
        Color c = image.color;
        yield return new WaitForSeconds(onDelay);
        c.a = 1;
        image.color = c;
        yield return new WaitForSeconds(offDelay);
        c.a = 0;
        image.color = c;
    }

    public void InstantTurn(bool on)
    {
        Color c = image.color;
        if (on)
            c.a = 1;
        else
        {
            c.a = 0;
            NewColor();
        }
        image.color = c;
    }

    /// <summary>
    /// The index wraps around: with three sprites it goes 0, 1, 2, 0.
    /// </summary>
    void NewColor()
    {
        if (colorPlace < colors.Length - 1)
            colorPlace++;
        else
            colorPlace = 0;
        image.sprite = colors[colorPlace];
    }
}
