/*
 * Runs blink patterns over every LightBehaviour under this object, inactive ones included. Only
 * one pattern coroutine runs at a time, because ChangeState stops the stored one before it starts
 * the next. Each pattern ends by handing a fresh copy of itself to ChangeState, so it repeats
 * until another pattern or InterruptAll replaces it. Lights go back to the first color whenever
 * the controller is enabled.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class LightsController : MonoBehaviour
{
    public LightBehaviour[] lights;
    public Sprite[] colorSprites;

    [SerializeField]
    private bool startWithEffect;

    IEnumerator currentState;

    bool alternate;

    private void Awake()
    {
        lights = GetComponentsInChildren<LightBehaviour>(true);
    }

    private void Start()
    {
        if (startWithEffect)
            BlinkAlternate();
    }

    private void OnEnable()
    {
        for (int i = 0; i < lights.Length; i++)
        {
            lights[i].ResetAll(0);
        }
    }

    /* Turns lights on and off
     */
    public void TurnLights(bool on)
    {
        foreach (LightBehaviour light in lights)
            light.gameObject.SetActive(on);
    }

    /* Interrups the active state and waits for a new call */
    public void InterruptAll()
    {
        StopAllCoroutines();
    }

    /// <summary>
    /// A null newState only stops the current pattern.
    /// </summary>
    void ChangeState(IEnumerator newState)
    {
        if (currentState != null)
            StopCoroutine(currentState);
        currentState = newState;
        if (newState != null)
            StartCoroutine(currentState);
    }

    public void BlinkRow()
    {
        ChangeState(InstantBlinkRow());
    }

    public void BlinkAlternate()
    {
        // Even lights start on color 0 and odd ones on color 2, so colorSprites needs at least
        // three entries.
        for (int i = 0; i < lights.Length; i += 2)
            lights[i].ResetAll(0);
        for (int i = 1; i < lights.Length; i += 2)
            lights[i].ResetAll(2);
        ChangeState(InstantBlinkAlternate());
    }

    IEnumerator InstantBlinkAlternate(float delay = 0.5f)
    {
        // Even and odd lights are set to opposite states. Each light that is switched off moves to
        // its next color, so the two halves swap every half second.
        for (int i = 0; i < lights.Length; i += 2)
            lights[i].InstantTurn(alternate);
        for (int i = 1; i < lights.Length; i += 2)
            lights[i].InstantTurn(!alternate);
        yield return new WaitForSeconds(delay);
        alternate = !alternate;
        ChangeState(InstantBlinkAlternate());
    }

    IEnumerator InstantBlinkRow()
    {
        // A full pass takes 0.07 s per light, so 10 lights take 0.7 s.
        for (int i = 0; i < lights.Length; i++)
        {
            lights[i].InstantTurn(false);
            yield return new WaitForSeconds(0.07f);
            lights[i].InstantTurn(true);
        }
        ChangeState(InstantBlinkRow());
    }
}
