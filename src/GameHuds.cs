/*
 * Drives the level HUD through references wired in the inspector. Most methods only switch one
 * window or panel on or off with SetActive. Condition setup, pausing, saving and achievement text
 * go to GameControll.instance's cameraControll and dataBase. showInfinitePUs and doWoolyBlast
 * share the showForSeconds coroutine, which shows a window and hides it again after a delay, while
 * goHorizontal and goVertical keep exactly one of the two HUD layouts visible.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

// HUD del nivel (CameraControll.gameHuds): marcadores, power ups, objetivos y ventanas de fin de nivel
public class GameHuds : MonoBehaviour
{
    public GameTutorial gameTutorial;
    public TigerControl tigerControl;

    [Header("Power Ups")]
    public Text blockPUText, rowPUText, colPUText, areaPUText, colorPUText;
    public Image blockPUImage, rowPUImage, colPUImage, areaPUImage, colorPUImage;
    public Transform blockPUButton, rowPUButton, colPUButton, areaPUButton, colorPUButton;
    public Transform blockPUSeection, rowPUSeection, colPUSeection, areaPUSeection, colorPUSeection;
    public Image blockPUSeectionFB, rowPUSeectionFB, colPUSeectionFB, areaPUSeectionFB, colorPUSeectionFB;
    public Transform[] locks;
    public Text[] freeText;
    public Text[] freeTimer;
    public GameObject puPanel;
    public GameObject infinitePUsWindow;
    public GameObject powerUpDescriptionWindow;

    [Header("Conditions")]
    public Slider healthSlider;
    public ParticleSystem healthSparks;
    public Slider starSliderBar;
    public Transform starSlider1, starSlider2;
    public Transform initialContionManager;
    public Transform mainContionManager;
    public GameObject conditionWindow;
    public float introConditionTime = 1f;
    /// <summary>
    /// Seconds added to the one-second woolyBlast display; with the default 0.5 the blast stays up
    /// for 1.5 seconds.
    /// </summary>
    public float delayForUpdate = 0.5f;
    public int baseMoves;

    [Header("Texts")]
    public Text timeText, movesText, messageText, charsText, winersText, wavesText, starsText, actualPoints;

    [Header("Tutorial")]
    public Transform textTap;
    public Transform dragLeft, dragRight;

    [Header("Windows")]
    public Button pauseButton;
    public Transform alphaBackground;
    public Transform shield;
    public GameObject horizontalHud, verticalHud;
    public GameObject woolyBlast, reward, tapToSkip;
    public GameObject winWindow, looseWindow, extraMovesWindow, endlessWindow, shopWindow;
    public GameObject bbomb, pool8, voodieBallon, brokenHart, voodies;
    public GameObject achivementWindow;
    public Text achivementText;

    #region Conditions
    /// <summary>
    /// The win and loose conditions are both built by cameraControll; this only triggers the two
    /// mappings, win first.
    /// </summary>
    public void setConditions()
    {
        GameControll.instance.cameraControll.mapWinConditions();
        GameControll.instance.cameraControll.mapLooseConditions();
    }

    public void windowConditionEnter()
    {
        conditionWindow.SetActive(true);
    }

    public void windowConditionOut()
    {
        conditionWindow.SetActive(false);
    }

    // Hacia aqui vuelan los objetivos recogidos
    public Vector3 winConditionsPosition()
    {
        return mainContionManager.position;
    }

    public void disableMovesLabel()
    {
        movesText.gameObject.SetActive(false);
        timeText.gameObject.SetActive(false);
    }

    public void hitMoves()
    {
        timeText.text = "" + (int)GameControll.instance.dataBase.looseConditions["moves"];
    }

    public void healthDrainSparks()
    {
        healthSparks.Play();
    }
    #endregion

    #region Power Ups
    // En el nivel del tutorial de un power up, ese power up se usa sin haberlo comprado
    public void showInfinitePUs()
    {
        GameControll game = GameControll.instance;
        // The compound OR keeps a flag that is already true; a flag only turns on when the highest
        // reached level is that power up's tutorial level, so maxLevel 12 with
        // tutorialHammerOnLevel 12 sets the hammer flag.
        game.infiniteWandOnLevel |= game.maxLevel == game.tutorialWandOnLevel;
        game.infinitePlaneOnLevel |= game.maxLevel == game.tutorialPlaneOnLevel;
        game.infiniteHammerOnLevel |= game.maxLevel == game.tutorialHammerOnLevel;
        game.infiniteTNTOnLevel |= game.maxLevel == game.tutorialTNTOnLevel;
        game.infiniteUnicornOnLevel |= game.maxLevel == game.tutorialUnicornOnLevel;
        // The notice is shown for two seconds even when no flag changed.
        StartCoroutine(showForSeconds(infinitePUsWindow, 2f));
    }

    public void disablePUPanels()
    {
        // The buttons stay visible but stop taking clicks, whereas hidePUPanels hides the whole
        // panel.
        blockPUButton.GetComponent<Button>().interactable = false;
        rowPUButton.GetComponent<Button>().interactable = false;
        colPUButton.GetComponent<Button>().interactable = false;
        areaPUButton.GetComponent<Button>().interactable = false;
        colorPUButton.GetComponent<Button>().interactable = false;
    }

    public void hidePUPanels()
    {
        puPanel.SetActive(false);
    }

    public void hidePowerUpDescriptionWindow()
    {
        powerUpDescriptionWindow.SetActive(false);
    }

    public void hideShop()
    {
        shopWindow.SetActive(false);
    }
    #endregion

    #region Ending
    public void loadReward()
    {
        reward.SetActive(true);
    }

    public void doWoolyBlast()
    {
        StartCoroutine(showForSeconds(woolyBlast, delayForUpdate + 1f));
    }

    public void showTapToSkipEnding()
    {
        tapToSkip.SetActive(true);
    }

    public void skipEnding()
    {
        tapToSkip.SetActive(false);
    }

    public void onWin()
    {
        winWindow.SetActive(true);
        // The win and loose endings run the same steps after opening their window: pause through
        // cameraControll, then save.
        GameControll.instance.cameraControll.onPause();
        GameControll.instance.cameraControll.saveData();
    }

    public void onLoose()
    {
        looseWindow.SetActive(true);
        GameControll.instance.cameraControll.onPause();
        GameControll.instance.cameraControll.saveData();
    }

    public void requestExtraMoves()
    {
        extraMovesWindow.SetActive(true);
    }

    public void endlessWindowSetUp()
    {
        endlessWindow.SetActive(true);
    }

    // Motivo de la derrota
    public void showBbomb() { bbomb.SetActive(true); }
    public void showPool8() { pool8.SetActive(true); }
    public void showVoodieBallon() { voodieBallon.SetActive(true); }
    public void showBrokenHart() { brokenHart.SetActive(true); }
    public void showVoodies() { voodies.SetActive(true); }

    public void showAchivementDescriptionWindow(int achivementIndex)
    {
        // The window is activated first, then its text is filled from dataBase.achivementStatus
        // for the given index.
        achivementWindow.SetActive(true);
        achivementText.text = GameControll.instance.dataBase.achivementStatus(achivementIndex);
    }
    #endregion

    #region Orientation
    public void goHorizontal()
    {
        // Setting both objects in each call leaves exactly one layout active, whatever the
        // previous state was.
        horizontalHud.SetActive(true);
        verticalHud.SetActive(false);
    }

    public void goVertical()
    {
        horizontalHud.SetActive(false);
        verticalHud.SetActive(true);
    }
    #endregion

    /// <summary>
    /// This runs on this component, so if the HUD object is deactivated during the wait, Unity
    /// stops the coroutine and the window stays active. If it is called twice on the same window,
    /// the first call's timer hides the window early.
    /// </summary>
    IEnumerator showForSeconds(GameObject window, float seconds)
    {
        window.SetActive(true);
        yield return new WaitForSeconds(seconds);
        window.SetActive(false);
    }
}
