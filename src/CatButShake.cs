/*
 * Shakes this object with DOTween punch rotations: after a random delay, a coin flip picks the Y
 * or X punch, and from there the two alternate every 10 seconds forever.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class CatButShake : MonoBehaviour
{
    void Start()
    {
        StartCoroutine(startShakeCoroutine());
    }

    IEnumerator startShakeCoroutine()
    {
        // Truncating the float gives whole seconds, e.g. 13.7 becomes 13.
        int random = (int)UnityEngine.Random.Range(10f, 16f);
        yield return new WaitForSeconds(random);
        // The integer upper bound is exclusive, so this is a 0-or-1 coin flip.
        if (UnityEngine.Random.Range(0, 2) == 1)
        {
            StartCoroutine(shakeCoroutineY());
        }
        else
        {
            StartCoroutine(shakeCoroutineX());
        }
    }

    IEnumerator shakeCoroutineY()
    {
        ShortcutExtensions.DOPunchRotation(transform, new Vector3(0f, 15f, 0f), 1f, 5, 0.6f);
        yield return new WaitForSeconds(10);
        // Each coroutine ends after starting the other, keeping only one loop running.
        StartCoroutine(shakeCoroutineX());
    }

    IEnumerator shakeCoroutineX()
    {
        ShortcutExtensions.DOPunchRotation(transform, new Vector3(15f, 0f, 0f), 1f, 5, 0.6f);
        yield return new WaitForSeconds(10);
        StartCoroutine(shakeCoroutineY());
    }

    public void forceShake()
    {
        // Extra on-demand punch, separate from the timed loop.
        ShortcutExtensions.DOPunchRotation(transform, new Vector3(0, 15, 0), 1f, 5, 0.6f);
    }
}
