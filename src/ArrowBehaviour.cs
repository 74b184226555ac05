/*
 * Caches the object's Animator on Awake and forwards named bool parameters to it.
 */
using UnityEngine;

public class ArrowBehaviour : MonoBehaviour
{
    internal Animator animator;

    private void Awake()
    {
        animator = GetComponent<Animator>();
    }

    public void SetBool(string key, bool value)
    {
        animator.SetBool(key, value);
    }
}
