/*
 * A ButtonController that adds a premium flag, which can only be set from outside, and a
 * light-bulb object; Start and SetLocks only defer to the base class.
 */
using UnityEngine;
using UnityEngine.UI;

public class RouletteButtonController : ButtonController
{
    #region Fields

    [Header("Roulette Graphics")]
    [SerializeField]
    private bool isPremium;
    [SerializeField]
    private GameObject lightBulbs;

    private Animator iconAnimator;

    #endregion

    #region Properties

    public bool IsPremium { set => isPremium = value; }

    #endregion

    #region Monobehaviour

    protected override void Awake()
    {
        base.Awake();
        // Runs after the base setup and takes the first Animator found on this object or its
        // children.
        iconAnimator = GetComponentInChildren<Animator>();
    }

    protected override void Start()
    {
        base.Start();
    }
    #endregion

    #region Methods

    protected override void SetLocks(bool isLocked)
    {
        base.SetLocks(isLocked);
    }
    #endregion
}
