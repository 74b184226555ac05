/*
 * Holds the scene references and flags that drive an in-game tutorial overlay: a pointing hand,
 * HUD elements, power-up buttons, a dialog window with a Spine avatar, and per-language dialog
 * tables. Start resets the tutorial to its first step and records the current level from
 * GameControll.instance. It then disables power-ups shortly afterwards through a coroutine and
 * localizes the skip prompt.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;


public partial class GameTutorial : MonoBehaviour
{
    public GameObject hand;
    public GameObject hand3d;
    public Image handPointLeft;
    public Image handPointRight;
    public Image handPointDown;
    [HideInInspector]
    public int tutorialIndex;
    [HideInInspector]
    public int tutorialLevel;

    public Transform towerMask;
    public Transform staminaLevel;
    public Transform healthLevel;
    public Transform coinCounter;
    private bool showCoinCounter;
    public Transform timeCounter;
    private bool showTimeCounter;
    private bool showPortrait;
    public Transform freezeButton;
    public Transform reverseButton;
    public Transform pushButton;
    public Transform slowButton;
    public Transform swapButton;
    public Transform chainButton;
    public Transform conditions;

    public bool busy;
    public Transform avatar;
    public Transform dialogBack;
    public Text dialog;
    public bool markDrag;
    [HideInInspector]
    public bool disableTutorial;
    [HideInInspector]
    public bool allowAchievements;
    public Spine.Unity.SkeletonGraphic spineTigerDialog;
    public Transform canvasSpineTigerDialog;
    public Transform dialogWindow;
    public Transform dialogOkButton;
    public Text dialogText;
    public Text skipText;

    public Hashtable tutorialWoolyDialogBase;
    public Hashtable tutorialWoolyDialogSpa;
    public Hashtable tutorialWoolyDialogEng;
    public Hashtable tutorialWoolyDialogFre;
    public Hashtable tutorialWoolyDialogDeu;
    public Hashtable tutorialWoolyDialogPor;
    public Hashtable tutorialWoolyDialogIta;
    public Hashtable tutorialWoolyDialogSimCh;
    public Hashtable tutorialWoolyDialogTraCh;
    public Hashtable tutorialWoolyDialogHin;
    public Hashtable tutorialWoolyDialogJap;
    public Hashtable tutorialWoolyDialogKor;
    public Hashtable tutorialWoolyDialogRus;
    public Hashtable tutorialWoolyDialogTha;
    public Hashtable tutorialWoolyDialogMal;

    [HideInInspector]
    public bool helpDrag;

    void Awake()
    {       
    }




    // Use this for initialization
    void Start()
    {
        tutorialIndex = 1;
        disableTutorial = false;
        allowAchievements = true;

        tutorialLevel = GameControll.instance.level;
        // Defers disablePowerUps by 0.1 seconds instead of calling it directly within Start.
        StartCoroutine(disablePUCoroutine());   
        // skipText is optional; without this check a scene lacking the label would throw here.
        if (skipText != null){
            skipText.text = GameControll.instance.dataBase.getInGameText("tapSkip");
        }
        
    }

    IEnumerator disablePUCoroutine() {
        yield return new WaitForSeconds(0.1f);
        disablePowerUps();
    }

    /// <summary>
    /// WaitForSeconds uses scaled time, so with Time.timeScale at 0 this never reaches
    /// showTutorialDefend.
    /// </summary>
    IEnumerator waitForTutorial(float timeToWait) {

        yield return new WaitForSeconds(timeToWait);

        showTutorialDefend();

    }
    


}
