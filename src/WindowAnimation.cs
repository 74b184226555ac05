using DG.Tweening;
using UnityEngine;

// Shows and hides the window it sits on. A hidden window stays active at scale zero (the map finds its windows by
// tag); ShowWindow grows it to full size in Duration seconds while its CanvasGroup, if it has one, fades in over
// FadeInDuration; HideWindow shrinks it back to nothing.
public class WindowAnimation : MonoBehaviour
{
    public float Duration = 0.7f;
    public float FadeInDuration = 0.2f;

    public void ShowWindow()
    {
        transform.DOKill();
        transform.DOScale(Vector3.one, Duration);
        CanvasGroup group = GetComponent<CanvasGroup>();
        if (group != null)
        {
            group.alpha = 0;
            group.DOFade(1, FadeInDuration);
        }
    }

    public void HideWindow()
    {
        transform.DOKill();
        transform.DOScale(Vector3.zero, Duration);
    }
}
