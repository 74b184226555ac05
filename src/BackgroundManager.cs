/*
 * Fades a stack of full-screen background images in and out by driving each image's alpha from a
 * per-frame lerp coroutine. backgroundsAlpha records each level's logical opacity. Opening a level
 * above 0 calls CloseBackground in stacking mode on each lower level recorded as fully opaque.
 * Closing searches downward for a fully opaque level and calls OpenBackground on it in stacking
 * mode. Calls with isStacking true animate the image without writing backgroundsAlpha.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;             

public class BackgroundManager : MonoBehaviour
{
    [SerializeField] private Image[] backgrounds;
    [SerializeField] private float alphaMax = 0.75f;
    [SerializeField] private int gradientLevel = 1;
    [SerializeField] private float[] backgroundsAlpha;

    private void Awake()
    {
        // One recorded opacity per image, all starting at 0, so every level counts as closed until
        // OpenBackground raises it.
        backgroundsAlpha = new float[backgrounds.Length];
        for (int i = 0; i < backgroundsAlpha.Length; i++) backgroundsAlpha[i] = 0;        
    }

    public void OpenBackground(int level, float duration, bool isStacking = false)
    {
        if (level > 0)
        {
            for (int i = 0; i < level; i++)
            {
                if (backgroundsAlpha[i] == 1) CloseBackground(i, duration, true);
            }
        }
        

        // Starts from the recorded alpha, so reopening a partly faded level continues from its
        // current value rather than from 0.
        StartCoroutine(LerpValueOverDuration(backgroundsAlpha[level], 1, duration, (result, finished) => 
        {
            backgrounds[level].gameObject.SetActive(true);
            // Stacking opens only tint the image, and the recorded value stays as it was.
            if(!isStacking) backgroundsAlpha[level] = result;
            var tempColor = backgrounds[level].color;
            // Every level except gradientLevel is capped at alphaMax. With the default 0.75, a
            // lerp result of 0.5 gives alpha 0.375, while the gradient level gets 0.5.
            tempColor.a = result * (level == gradientLevel ? 1 : alphaMax);
            backgrounds[level].color = tempColor;            
        }));
    }

    public void CloseBackground(int level, float duration, bool isStacking = false)
    {
        // Starts at level itself when stacking, otherwise at the level just below it.
        for (int i = level - (isStacking? 0 : 1); i >= 0; i--)
        {
            if (backgroundsAlpha[i] == 1)
            {
                OpenBackground(i, duration, true);
                break;
            }
        }

        StartCoroutine(LerpValueOverDuration(backgroundsAlpha[level], 0, duration, (result, finished) =>
        {
            if (!isStacking) backgroundsAlpha[level] = result;
            // In stacking mode the gradient level is held at full alpha for the whole close
            // instead of fading.
            if (isStacking && level == gradientLevel) result = 1;
            var tempColor = backgrounds[level].color;
            tempColor.a = result;
            backgrounds[level].color = tempColor;
            // Deactivates the object only on the final callback with alpha 0. The stacking
            // gradient case forces 1 and so stays active.
            if (finished && result == 0) backgrounds[level].gameObject.SetActive(false);
        }));
    }

    /// <summary>
    /// Calls result every frame with the lerped value and false, then once with target and true.
    /// With a duration of 0 or less the loop is skipped and only the final call happens. Mathf.Lerp
    /// clamps the timer when it passes 1 on the last frame.
    /// </summary>
    IEnumerator LerpValueOverDuration(float current, float target, float duration, System.Action<float, bool> result)
    {
        float lerpTimer = 0;
        while(lerpTimer < 1 && duration > 0)
        {
            lerpTimer += Time.deltaTime / duration;
            result(Mathf.Lerp(current, target, lerpTimer), false);

            yield return null;
        }
        result(target, true);
    }

    public void turnOffBackgrounds(int level)
    {
        backgrounds[level].gameObject.SetActive(false);
    }
}
