/*
 * Runs a level-select menu with IMGUI toggles. OnGUI draws eighteen level buttons and a Quit
 * button on each GUI pass and starts an async load as soon as a level toggle is on. Update polls
 * the conquerStage, defendStage and quitGame flags every frame. Each load goes through
 * GameControll.instance.loadLevelAsync with a level number and a mode string.
 */
using UnityEngine;

public class LevelControl : MonoBehaviour {

    public GUISkin thisMetalGUISkin; // custom GUIR objects 

    /// <summary>
    /// These public flags can be set from outside, such as in the Inspector, and Update acts on
    /// them in the next frame.
    /// </summary>
    public bool conquerStage;
    /// <summary>
    /// The c, d and e toggles are the three rows drawn in OnGUI, holding levels 1 to 6, 7 to 12 and
    /// 13 to 18.
    /// </summary>
    public bool cOne;
    public bool cTwo;
    public bool cThree;
    public bool cFour;
    public bool cFive;
    public bool cSix;

    public bool defendStage;
    public bool dOne;
    public bool dTwo;
    public bool dThree;
    public bool dFour;
    public bool dFive;
    public bool dSix;

    public bool eOne;
    public bool eTwo;
    public bool eThree;
    public bool eFour;
    public bool eFive;
    public bool eSix;

    public bool quitGame;


    // Use this for initialization
    void Start () {
        // The coin count resets to 0 whenever this menu starts.
        GameControll.instance.coinsCount = 0;
	} 
	
	// Update is called once per frame
	void Update () {
		// Both stage flags load level 1 and differ only in the mode string. If both are true, both
		// loads are requested in the same frame.
		if(conquerStage) {
            GameControll.instance.loadLevelAsync(1, "Conquer");
        }
        if (defendStage) {
            GameControll.instance.loadLevelAsync(1, "Defend");
        }
        if(quitGame)
        {
            // Application.Quit has no effect when running in the editor.
            Application.Quit();
  
        }

    }  

    /// <summary>
    /// Layout: 100 by 100 buttons at x = 75 + 125 × column (75 to 700), with rows at y 50, 250 and
    /// 450. The label number always equals the level number passed, and every level uses "Defend".
    /// </summary>
    void OnGUI() {
        GUI.skin = thisMetalGUISkin;
        // GUI.Toggle with the button style draws a button that flips the flag on click and returns
        // the new state, so the load call follows in the same pass.
        cOne = GUI.Toggle(new Rect(75, 50, 100, 100), cOne, "L1", GUI.skin.GetStyle("button"));
        if(cOne){
            GameControll.instance.loadLevelAsync(1, "Defend");
        }
        cTwo = GUI.Toggle(new Rect(200, 50, 100, 100), cTwo, "L2", GUI.skin.GetStyle("button"));
        if (cTwo)
        {
            GameControll.instance.loadLevelAsync(2, "Defend");
        }
        cThree = GUI.Toggle(new Rect(325, 50, 100, 100), cThree, "L3", GUI.skin.GetStyle("button"));
        if (cThree)
        {
            GameControll.instance.loadLevelAsync(3, "Defend");
        }
        cFour = GUI.Toggle(new Rect(450, 50, 100, 100), cFour, "L4", GUI.skin.GetStyle("button"));
        if (cFour)
        {
            GameControll.instance.loadLevelAsync(4, "Defend");
        }
        cFive = GUI.Toggle(new Rect(575, 50, 100, 100), cFive, "L5", GUI.skin.GetStyle("button"));
        if (cFive)
        {
            GameControll.instance.loadLevelAsync(5, "Defend");
        }
        cSix = GUI.Toggle(new Rect(700, 50, 100, 100), cSix, "L6", GUI.skin.GetStyle("button"));
        if (cSix)
        {
            GameControll.instance.loadLevelAsync(6, "Defend");
        }
        dOne = GUI.Toggle(new Rect(75, 250, 100, 100), dOne, "L7", GUI.skin.GetStyle("button"));
        if (dOne)
        {
            GameControll.instance.loadLevelAsync(7, "Defend");
        }
        dTwo = GUI.Toggle(new Rect(200, 250, 100, 100), dTwo, "L8", GUI.skin.GetStyle("button"));
        if (dTwo)
        {
            GameControll.instance.loadLevelAsync(8, "Defend");
        }
        dThree = GUI.Toggle(new Rect(325, 250, 100, 100), dThree, "L9", GUI.skin.GetStyle("button"));
        if (dThree)
        {
            GameControll.instance.loadLevelAsync(9, "Defend");
        }
        dFour = GUI.Toggle(new Rect(450, 250, 100, 100), dFour, "L10", GUI.skin.GetStyle("button"));
        if (dFour)
        {
            GameControll.instance.loadLevelAsync(10, "Defend");
        }
        dFive = GUI.Toggle(new Rect(575, 250, 100, 100), dFive, "L11", GUI.skin.GetStyle("button"));
        if (dFive)
        {
            GameControll.instance.loadLevelAsync(11, "Defend");
        }
        dSix = GUI.Toggle(new Rect(700, 250, 100, 100), dSix, "L12", GUI.skin.GetStyle("button"));
        if (dSix)
        {
            GameControll.instance.loadLevelAsync(12, "Defend");
        }
        eOne = GUI.Toggle(new Rect(75, 450, 100, 100), eOne, "L13", GUI.skin.GetStyle("button"));
        if (eOne)
        {
            GameControll.instance.loadLevelAsync(13, "Defend");
        }
        eTwo = GUI.Toggle(new Rect(200, 450, 100, 100), eTwo, "L14", GUI.skin.GetStyle("button"));
        if (eTwo)
        {
            GameControll.instance.loadLevelAsync(14, "Defend");
        }
        eThree = GUI.Toggle(new Rect(325, 450, 100, 100), eThree, "L15", GUI.skin.GetStyle("button"));
        if (eThree)
        {
            GameControll.instance.loadLevelAsync(15, "Defend");
        }
        eFour = GUI.Toggle(new Rect(450, 450, 100, 100), eFour, "L16", GUI.skin.GetStyle("button"));
        if (eFour)
        {
            GameControll.instance.loadLevelAsync(16, "Defend");
        }
        eFive = GUI.Toggle(new Rect(575, 450, 100, 100), eFive, "L17", GUI.skin.GetStyle("button"));
        if (eFive)
        {
            GameControll.instance.loadLevelAsync(17, "Defend");
        }
        eSix = GUI.Toggle(new Rect(700, 450, 100, 100), eSix, "L18", GUI.skin.GetStyle("button"));
        if (eSix)
        {
            GameControll.instance.loadLevelAsync(18, "Defend");
        }
        // The Quit toggle only sets quitGame, and Update performs the quit.
        quitGame = GUI.Toggle(new Rect(50, 650, 200, 100), quitGame, "Quit", GUI.skin.GetStyle("button"));

    }
}
