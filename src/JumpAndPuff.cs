/*
 * Animates a character through tweens and one shared coroutine slot, driven by falling events from
 * its parent WinCondition. Start subscribes to those events, records the local position and scale,
 * starts an endless blink loop and queues the first shake. ChangeState stops the current coroutine
 * before starting the next, so the alternating X/Y shakes, the looping fall squash and the
 * end-fall squash never overlap, and each state ends by calling ChangeState itself. Blinking runs
 * outside that slot. Both jumpAndPuff overloads remove the object, either by an Animator trigger
 * and a timed destroy or by tweening to a point and then calling destroyObject.
 */
using DG.Tweening;
using System;
using System.Collections;
using UnityEngine;
using Random = UnityEngine.Random;

public class JumpAndPuff : MonoBehaviour
{
    [SerializeField] private float zDistance = 10;
    [SerializeField] private float XDistance = 1;
    [SerializeField] private float jumpMaxHeight = 0.5f;
    [SerializeField] private float rotationMultiplier = 30;

    [Space]
    [SerializeField] private AnimationCurve jumpCurve;

    [Space]
    [SerializeField] private AnimationCurve rotationCurve;

    [Space]
    [SerializeField] private AnimationCurve scaleYCurve;
    [SerializeField] private AnimationCurve scaleXCurve;
    [SerializeField] private Vector3 scaleMultiplier;

    [Header("Fall Animation Properties")]

    [SerializeField] private AnimationCurve fallScaleYCurve;
    [SerializeField] private AnimationCurve fallScaleXCurve;
    [SerializeField] private Vector3 fallScaleMultiplier;

    [Header("End Fall Animation Properties")]

    [SerializeField] private AnimationCurve endFallScaleYCurve;
    [SerializeField] private AnimationCurve endFallScaleXCurve;
    [SerializeField] private Vector3 endFallScaleMultiplier;

    [Header("Final Animation Properties")]
    [SerializeField] private AnimationCurve translationZCurve;
    [SerializeField] private AnimationCurve translationXCurve;

    [Header("Time Properties")]
    [SerializeField] private float idleDelay = .5f;
    [SerializeField] private float fallDuration = 2;
    [SerializeField] private float endFallDuration = 2;
    [SerializeField] private float finalDuration = 2;

    [SerializeField]
    private Animator animator;
    /// <summary>
    /// Only the x component of the starting scale is kept, and every reset and squash applies it to
    /// all three axes.
    /// </summary>
    private float originalScale;
    private Vector3 originalRot;
    private Vector3 originalPos;
    private Vector3 originalLocalPos;
    IEnumerator currentState;
    WinCondition winCondition;
    private void Awake()
    {
        // Overwrites any Animator assigned in the Inspector with the one on this object.
        animator = GetComponent<Animator>();
        winCondition = GetComponentInParent<WinCondition>();
    }
    void Start()
    {
        // Paired with the removals in OnDestroy, so a destroyed character stops receiving
        // WinCondition events.
        winCondition.OnStartFalling += OnStartFall;
        winCondition.OnEndFalling += OnEndFall;
        originalLocalPos = transform.localPosition;
        originalScale = transform.localScale.x;
        StartCoroutine(blinkCoroutine());
        ChangeState(startShakeCoroutine());
    }
    IEnumerator blinkCoroutine()
    {
        while (true)
        {
            float t = Random.Range(3f, 8f);
            yield return new WaitForSeconds(t);
            animator.SetTrigger("Blink");
        }
    }
    void OnStartFall()
    {
        LocalReset();
        Vector3 scl = Vector3.one * originalScale;
        // With isLoop true this squash never ends on its own and runs until OnEndFall or another
        // ChangeState replaces it. t keeps growing past 1, so the curves' wrap modes decide what
        // plays after the first pass.
        ChangeState(PlayAnimation(fallDuration, (t) =>
        {
            // Example: originalScale 1, curve value 0.5 and multiplier x 0.2 give scale x 1.1,
            // while z stays at originalScale.
            scl.x = originalScale + (fallScaleXCurve.Evaluate(t) * fallScaleMultiplier.x);
            scl.y = originalScale + (fallScaleYCurve.Evaluate(t) * fallScaleMultiplier.y);
            transform.localScale = scl;
        }
                , true));
    }
    void OnEndFall()
    {
        Vector3 scl = Vector3.one * originalScale;
        ChangeState(PlayAnimation(endFallDuration, (t) =>
        {
            scl.x = originalScale + (endFallScaleXCurve.Evaluate(t) * endFallScaleMultiplier.x);
            scl.y = originalScale + (endFallScaleYCurve.Evaluate(t) * endFallScaleMultiplier.y);
            transform.localScale = scl;
        }
        , false, shakeCoroutineX()));
    }
    void OnDestroy()
    {
        winCondition.OnStartFalling -= OnStartFall;
        winCondition.OnEndFalling -= OnEndFall;
    }

    public void jumpAndPuff()
    {
        animator.SetTrigger("Escape");
        gameObject.GetComponent<Animator>().enabled = true;
        Destroy(this.gameObject,2.5f);
    }

    public void jumpAndPuff(Vector3 positionToPuff)
    {
        transform.DOMove(positionToPuff, 0.75f).OnComplete(destroyObject).SetEase(Ease.InBack);
        transform.DOScale(0.15f, 0.75f).OnComplete(destroyObject).SetEase(Ease.InBack);
    }
    public void destroyObject()
    {
        ChangeState(null);
        GameControll.instance.soundControll.destroyBlockSound();
        Instantiate(GameControll.instance.vfxControll.particleOnDestroyBlock, transform.position, Quaternion.Euler(new Vector3(-90, 0, 0)));
        Destroy(this.gameObject);
    }

    public void vfxPrisoner()
    {
        // An exact name match picks prisonersIdle index 0 to 4 in this order, and any other name
        // plays nothing.
        if (name.Equals("Bee"))
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.prisonersIdle[0], GameControll.instance.soundControll.transform.position, 0.5f);
        }
        else if (name.Equals("Bear"))
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.prisonersIdle[1], GameControll.instance.soundControll.transform.position, 0.5f);
        }
        else if (name.Equals("Fox"))
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.prisonersIdle[2], GameControll.instance.soundControll.transform.position, 0.5f);
        }
        else if (name.Equals("Rabit"))
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.prisonersIdle[3], GameControll.instance.soundControll.transform.position, 0.5f);
        }
        else if (name.Equals("Bird"))
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.prisonersIdle[4], GameControll.instance.soundControll.transform.position, 0.5f);
        }
    }

    /// <summary>
    /// States call this as their final step, so stopping the caller is harmless because it has
    /// nothing left to run. Passing null just clears the slot.
    /// </summary>
    void ChangeState(IEnumerator newState)
    {
        if (currentState != null)
        {
            StopCoroutine(currentState);
        }

        currentState = newState;

        if (newState != null)
        {
            StartCoroutine(currentState);
        }
    }
    IEnumerator startShakeCoroutine()
    {
        // The cast truncates, giving a wait of 10 to 15 whole seconds, or 16 only when Range
        // returns its maximum.
        int t = (int)Random.Range(10f, 16f);
        yield return new WaitForSeconds(t);
        ChangeState(shakeCoroutineX());
    }
    IEnumerator shakeCoroutineY()
    {
        // Punches 30 degrees around Y for 1 second with vibrato 5 and elasticity 0.3, then after
        // 10 seconds hands back to the X shake.
        transform.DOPunchRotation(new Vector3(0, 30, 0), 1f, 5, 0.3f);
        yield return new WaitForSeconds(10);
        ChangeState(shakeCoroutineX());
    }
    IEnumerator shakeCoroutineX()
    {
        transform.DOPunchRotation(new Vector3(30, 0, 0), 1f, 5, 0.3f);
        // Only the X shake plays the idle sound, so it sounds once per 20-second X/Y cycle.
        vfxPrisoner();
        yield return new WaitForSeconds(10);
        ChangeState(shakeCoroutineY());
    }
    IEnumerator PlayAnimation(float duration, Action<float> callback, bool isLoop = false, IEnumerator nextState = null)
    {
        float t = 0;

        do
        {
            // t is normalized time: with duration 2 at 60 fps it grows about 0.0083 per frame and
            // reaches 1 after roughly 120 frames. The last callback can see t slightly above 1.
            t += Time.deltaTime / duration;
            callback(t);
            yield return null;
        }
        while (t < 1 | isLoop);

        if (nextState != null)
        {
            ChangeState(nextState);
        }
    }

    IEnumerator Idle(float delay, IEnumerator nextState)
    {
        yield return new WaitForSeconds(delay);
        ChangeState(nextState);

    }


    public void LocalReset()
    {
        // DOKill stops any punch, move or scale tween still on the transform, so it cannot fight
        // the values set below.
        transform.DOKill();
        ChangeState(null);

        transform.localPosition = originalLocalPos;
        // Rotation is forced to 90 degrees around X rather than restored from a stored value.
        transform.localRotation = Quaternion.Euler(Vector3.right * 90);
        transform.localScale = Vector3.one * originalScale;
    }
    public void InstantiateReleaseParent(Transform parent) {
        GameObject p = new GameObject();
        p.transform.position = parent.position;
        p.transform.rotation = parent.rotation;
        // SetParent keeps the world pose by default, so the character stays put while its new
        // empty parent sits at the old parent's position and rotation.
        transform.SetParent(p.transform);
    }
}
