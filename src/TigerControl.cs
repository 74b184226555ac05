/*
 * Drives the cat character in a level's HUD through its Spine animations, sounds and dialogs.
 * Awake picks the skin from the saved cat, and Start reads hideUI and applies the vertical layout.
 * The two Move methods place the cat, reparent the moves, conditions, menu and star-slider groups
 * under it and swap the hints, or park everything off screen. Many reactions are skipped while
 * motionInProgress is set or once the tower's end sequence runs, and some also while the tutorial
 * is on. motionInProgressCoroutine holds that lock for a cool-down and then calls playIdle to
 * return the cat to an idle loop.
 */
using System;
using UnityEngine;
using Spine.Unity;
using DG.Tweening;
using UnityEngine.UI;
using System.Collections;

public class TigerControl : MonoBehaviour {

    /// <summary>
    /// Once a Move method has run, this is the parent of the HUD groups, so placing and scaling it
    /// carries the moves, conditions, menu and star slider along.
    /// </summary>
    public Transform tigerMask; 
    public Transform tigerPositionH; 
    public Transform tigerPositionV;
    /// <summary>
    /// In the horizontal layout, tigerPositionHEX replaces tigerPositionH on extra-large devices.
    /// </summary>
    public Transform tigerPositionHEX; 
    public Transform tigerPositionVEX;
    public Transform movesPositionH;
    public Transform movesPositionV;
    public Transform conditionsPositionH;
    public Transform conditionsPositionV;
    public Transform menuPositionH;
    public Transform menuPositionV;
    public Transform starSliderPositionH;
    public Transform starSliderPositionV;
    public Transform movesGO;
    public Transform conditionsGO;
    public Transform menuGO;
    public Transform starSliderGO;
    public SkeletonGraphic spineTiger;
    public SkeletonGraphic spinePortal;
    public Transform hint3;
    public Transform hint4;
    /// <summary>
    /// True while hint3 and hint4 sit swapped. The vertical layout swaps them and the horizontal
    /// one swaps them back, so repeated calls to the same layout do not swap them again.
    /// </summary>
    bool inverseHints = false;
    bool horizontal = false;
    /// <summary>
    /// Limits playLastMoves to one reaction. lastMovesAchived is set on every call and switches
    /// playIdle to its worried loops.
    /// </summary>
    public bool lastMovesFlag = false;
    /// <summary>
    /// Set during motionInProgressCoroutine's cool-down. Gated reactions that find it set are
    /// dropped, not queued.
    /// </summary>
    bool motionInProgress = false;
    public bool lastMovesAchived = false;
    public TigerDialogs tigerDialog;

    /// <summary>
    /// Read from PlayerPrefs in Start. Any value other than 0 parks the cat and its HUD groups off
    /// screen.
    /// </summary>
    int hideUI = 0;
    public int currentCat = 0;
    public Texture defaultTexture;
    public bool forceTutorial;
    bool playWinFired = false;
    /// <summary>
    /// The next vertical idle to play, cycling 0, 1, 2.
    /// </summary>
    int idleSelection = 0;
    int choseReaction = 0;
    int choseTutorialReward = 0;

    void Awake()
    {
        // The saved cat number picks the texture by name: cat 3 loads
        // KleptoSkins/KB_Animation_Cat_UI_3 from Resources. If no such texture exists, the as-cast
        // yields null.
        currentCat = PlayerPrefs.GetInt("SelectedCat");
        spineTiger.material.mainTexture = Resources.Load("KleptoSkins/KB_Animation_Cat_UI_"+currentCat.ToString(), typeof(Texture)) as Texture;
    }
    void OnDestroy()
    {
        // Reverts Awake's swap so the material does not keep the chosen cat's texture after this
        // object is gone.
        spineTiger.material.mainTexture = defaultTexture;
    }

    // Use this for initialization
    void Start () {
        // hideUI has to be read before the first layout, because MoveTigerVertical branches on it.
        hideUI = PlayerPrefs.GetInt("hideUI");
        MoveTigerVertical();
	}
	
	// Update is called once per frame
	void Update () {
     

    }

    public void MoveTigerHorizontal(){

        if(hideUI == 0){

            if(GameControll.instance.extraLargeDevice){
                tigerMask.position = tigerPositionHEX.position; 
            }else{
                tigerMask.position = tigerPositionH.position; 
            }
           
            tigerMask.localScale = new Vector3(0.55f, 0.55f, 0.55f);

            //facilidad
            movesGO.position = movesPositionH.position;
            // SetParent keeps the world position just set, so the group stays on its anchor and
            // from then on moves and scales with tigerMask.
            movesGO.transform.SetParent(tigerMask);

            conditionsGO.position = conditionsPositionH.position;
             conditionsGO.transform.SetParent(tigerMask);
             conditionsGO.localScale = new Vector3(0.99f, 0.99f, 0.99f);

            menuGO.position = menuPositionH.position;
             menuGO.transform.SetParent(tigerMask);

            starSliderGO.position = starSliderPositionH.position;
            starSliderGO.transform.SetParent(tigerMask);
           
            // The HUDs get the same layout switch whether or not the cat is hidden.
            GameControll.instance.cameraControll.gameHuds.goHorizontal();
            horizontal = true;

            // Returns the hints to where they were before the vertical layout swapped them.
            if(inverseHints){
                 Vector3 aux = hint3.position;
                hint3.position = hint4.position;
                hint4.position = aux;
                inverseHints = false;
            }
        }else{
            // In the hidden layout everything is sent to y 10000, out of view, and nothing is
            // reparented.
            tigerMask.position = new Vector3(0f, 10000, 0f);
            tigerMask.localScale = new Vector3(0.55f, 0.55f, 0.55f);

            //facilidad
            movesGO.position = new Vector3(0f, 10000, 0f);

            conditionsGO.position = new Vector3(0f, 10000, 0f);
            conditionsGO.localScale = new Vector3(0.6f, 0.6f, 0.6f);

            menuGO.position = new Vector3(0f, 10000, 0f);

            starSliderGO.position = new Vector3(0f, 10000, 0f);
           
            GameControll.instance.cameraControll.gameHuds.goHorizontal();
            horizontal = true;

            if(inverseHints){
                Vector3 aux = hint3.position;
                hint3.position = new Vector3(0f, 10000, 0f);
                hint4.position = new Vector3(0f, 10000, 0f);
                inverseHints = false;
            }
        }
        
    }


    public void MoveTigerVertical(){

        if(hideUI == 0){
            if(GameControll.instance.extraLargeDevice){
                tigerMask.position = tigerPositionV.position ;
            }else{
                tigerMask.position = tigerPositionV.position ;
            }
            tigerMask.localScale = new Vector3(0.48f,0.48f,0.48f);
            // facilidad
            movesGO.position = movesPositionV.position;
            movesGO.transform.SetParent(tigerMask);

            conditionsGO.position = conditionsPositionV.position;
             conditionsGO.transform.SetParent(tigerMask);
             conditionsGO.localScale = new Vector3(0.68f, 0.68f, 0.68f);

            menuGO.position = menuPositionV.position;
             menuGO.transform.SetParent(tigerMask);

            starSliderGO.position = starSliderPositionV.position;
            starSliderGO.transform.SetParent(tigerMask);

            // On extra-large devices the 0.48 scale is replaced by 0.375 after the groups are
            // parented, so they shrink with the cat.
            if(GameControll.instance.extraLargeDevice){
                tigerMask.localScale = new Vector3(0.375f,0.375f,0.375f);
                
            }

            GameControll.instance.cameraControll.gameHuds.goVertical();
            horizontal = false;

            // Swaps hint3 and hint4 only on the way into the vertical layout, as recorded by
            // inverseHints.
            if(!inverseHints){
                Vector3 aux = hint3.position;
                hint3.position = hint4.position;
                hint4.position = aux;
                inverseHints = true;
            }
        }else{
            tigerMask.position = new Vector3(0f, 10000, 0f);
            tigerMask.localScale = new Vector3(0.55f, 0.55f, 0.55f);

            //facilidad
            movesGO.position = new Vector3(0f, 10000, 0f);
            conditionsGO.position = new Vector3(0f, 10000, 0f);
            conditionsGO.localScale = new Vector3(0.6f, 0.6f, 0.6f);

            menuGO.position = new Vector3(0f, 10000, 0f);

            starSliderGO.position = new Vector3(0f, 10000, 0f);
           
            GameControll.instance.cameraControll.gameHuds.goVertical();
            horizontal = false;

            if(inverseHints){
                Vector3 aux = hint3.position;
                hint3.position = new Vector3(0f, 10000, 0f);
                hint4.position = new Vector3(0f, 10000, 0f);
                inverseHints = true;
            }
        }
    }

    public void playCombo(int comboSize) {
        // Only combos of 9 or more react. The same gates are checked again after the one-second
        // wait, because the state can change in the meantime.
        if (comboSize >= 9 && !motionInProgress && GameControll.instance.gameTutorial.disableTutorial) {
            StartCoroutine(playComboDelayed(comboSize));
        }
    }
    IEnumerator playComboDelayed(int comboSize) {
        yield return new WaitForSeconds(1f);
        if (!motionInProgress && GameControll.instance.gameTutorial.disableTutorial) {
            StartCoroutine(motionInProgressCoroutine());
            if (comboSize >= 9 && !GameControll.instance.towerControll.endSecuence) {
                if (horizontal) {
                    spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
                }
                else {
                    spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
                }

                // The combo size picks the clip and dialog: 9 to 16 uses 9, 17 to 40 uses 6, and
                // above 40 uses 7. A combo of 20 plays clip and dialog 6.
                if (comboSize <= 16) {
                    if (!GameControll.instance.towerControll.endSecuence) {
                        GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[9], GameControll.instance.soundControll.tigerVolumen);
                    }
                    tigerDialog.showDialog(9);
                }
                else if (comboSize <= 40) {
                    if (!GameControll.instance.towerControll.endSecuence) {
                        GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[6], GameControll.instance.soundControll.tigerVolumen);
                    }
                    tigerDialog.showDialog(6);
                }
                else {
                    if (!GameControll.instance.towerControll.endSecuence) {
                        GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[7], GameControll.instance.soundControll.tigerVolumen);
                    }
                    tigerDialog.showDialog(7);
                }
            }
        }
    }

    /// <summary>
    /// Celebrates a met condition with clip and dialog 8. Unlike playCombo, it does not check
    /// whether the tutorial is off.
    /// </summary>
    public void playCondition() {
        if (!motionInProgress && !GameControll.instance.towerControll.endSecuence) {
            StartCoroutine(motionInProgressCoroutine());
            if (horizontal) {
                spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
            }
            else {
                spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
            }
            if (!GameControll.instance.towerControll.endSecuence) {
                GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[8], GameControll.instance.soundControll.tigerVolumen);
            }
            tigerDialog.showDialog(8);
        }
    }

    public void playStar(int star) {
        if (!motionInProgress && !GameControll.instance.towerControll.endSecuence && GameControll.instance.gameTutorial.disableTutorial) {
            StartCoroutine(motionInProgressCoroutine());
            if (horizontal) {
                spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
                return;
            }
            spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
        }
    }

    /// <summary>
    /// In the vertical layout, Idle, Out and Blanco are queued with delays of 0.33 s and 0.66 s,
    /// and the portal shrinks to nothing over 0.2 s after a 0.4 s delay. In the horizontal layout
    /// the cat cuts straight to Blanco.
    /// </summary>
    public void playBlank() {
        if (!motionInProgress) {
            StartCoroutine(motionInProgressCoroutine());
            if (horizontal) {
                spineTiger.AnimationState.SetAnimation(0, "Blanco", false);
            }
            else {
                spineTiger.AnimationState.SetAnimation(0, "Idle", false);
                spineTiger.AnimationState.AddAnimation(0, "Out", false, 0.33f);
                spineTiger.AnimationState.AddAnimation(0, "Blanco", false, 0.66f);

                spinePortal.transform.DOScale(new Vector3(0f, 0f, 0f), 0.2f).SetEase(Ease.InQuad).SetDelay(0.4f);
                AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.portalClose, GameControll.instance.soundControll.transform.position);
            }
        }
    }
    public void forceBlank() {
        // Acts only while the tutorial is on, that is, while disableTutorial is false.
        if (!GameControll.instance.gameTutorial.disableTutorial) {
            spineTiger.AnimationState.SetAnimation(0, "Blanco", false);
        }
    }
    public void forceIdle() {
        // Setting forceTutorial makes later playCheers calls in the vertical layout skip the
        // portal-opening intro.
        forceTutorial = true;
        spineTiger.AnimationState.AddAnimation(0, "Idle", true, 0.33f);
    }
    /// <summary>
    /// Star 1 uses clip and dialog 10, star 2 uses 5, and any other value uses 2. These clips play
    /// at normal pitch, unlike the combo clips.
    /// </summary>
    public void playStarSound(int star) {

        if (star == 1) {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.tigerSounds[10], GameControll.instance.soundControll.transform.position, GameControll.instance.soundControll.tigerVolumen);
            tigerDialog.showDialog(10);
        }
        else if (star == 2) {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.tigerSounds[5], GameControll.instance.soundControll.transform.position, GameControll.instance.soundControll.tigerVolumen);
            tigerDialog.showDialog(5);
        }
        else {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.tigerSounds[2], GameControll.instance.soundControll.transform.position, GameControll.instance.soundControll.tigerVolumen);
            tigerDialog.showDialog(2);
        }
    }

    public void playLastMoves() {

        if (!lastMovesFlag && !motionInProgress && !GameControll.instance.towerControll.endSecuence) {
            StartCoroutine(motionInProgressCoroutine());
            if (horizontal) {
                spineTiger.AnimationState.SetAnimation(0, "Preocuado (pocos movimientos)", false);
            }
            else {
                spineTiger.AnimationState.SetAnimation(0, "Preocuado (pocos movimientos)", false);
                spineTiger.AnimationState.AddAnimation(0, "Preocuado idle", true, 0.66f);
            }
            lastMovesFlag = true;
            if (!GameControll.instance.towerControll.endSecuence) {
                AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.tigerSounds[12], GameControll.instance.soundControll.transform.position, GameControll.instance.soundControll.tigerVolumen);
            }
            tigerDialog.showDialog(12);
        }

        // Set even when the reaction above was skipped, so playIdle still turns to the worried
        // loops.
        lastMovesAchived = true;
    }

    public void playCheers() {
        // There is no motionInProgress gate here; the cheer starts the longer 2.3 s cool-down
        // itself, so gated reactions wait for it.
        StartCoroutine(motionInProgressCoroutine(2.3f));
        if (horizontal) {
            spineTiger.AnimationState.SetAnimation(0, "Saludo (inicio)", false);
        }
        else {
            // Without forceTutorial the cat first comes through the portal (Blanco, then In, with
            // the portal-open sound) before the greeting.
            if (!forceTutorial) {

                spineTiger.AnimationState.SetAnimation(0, "Blanco", false);
                spineTiger.AnimationState.AddAnimation(0, "In", false, 0.66f);
                AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.portalOpen, GameControll.instance.soundControll.transform.position);
            }
             spineTiger.AnimationState.AddAnimation(0, "Saludo (inicio)", false, 0.66f);
            
           
        }
        if (!GameControll.instance.towerControll.endSecuence) {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.tigerSounds[11], GameControll.instance.soundControll.transform.position, GameControll.instance.soundControll.tigerVolumen);
        }
        tigerDialog.showDialog(11);
    }

    /// <summary>
    /// Has no gate, so it also plays during the end sequence and over another reaction.
    /// </summary>
    public void playSad() {
        if (horizontal) {
            spineTiger.AnimationState.SetAnimation(0, "Triste (derrota)", false);
        }
        else {
            spineTiger.AnimationState.SetAnimation(0, "Triste (derrota)", false);
        }

        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.tigerSounds[13], GameControll.instance.soundControll.transform.position, GameControll.instance.soundControll.tigerVolumen);
        tigerDialog.showDialog(13);
    }

    public void playWin() {
        if (!playWinFired) {
            playWinFired = false;
            if (horizontal) {
                spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
            }
            else {
                spineTiger.AnimationState.SetAnimation(0, "Idle 6.1", true);
            }
        }
    }

    public void playOutBoard() {
        spinePortal.transform.DOScale(new Vector3(0f, 0f, 0f), 0.2f).SetEase(Ease.InQuad).SetDelay(0.4f);
        spineTiger.AnimationState.SetAnimation(0, "Out", false);
        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.portalClose, GameControll.instance.soundControll.transform.position);
    }

    public void playInBoard() {
        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.portalOpen, GameControll.instance.soundControll.transform.position);
        spineTiger.AnimationState.SetAnimation(0, "In", false);
    }

    public void playWinSound() {
        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.tigerSounds[3], GameControll.instance.soundControll.transform.position, GameControll.instance.soundControll.tigerVolumen);
        tigerDialog.showDialog(3);
    }

    public void playIdle() {
        
        // Also waits for gameStarted, so no idle plays before the level begins. Each cool-down
        // ends with a call to this method.
        if (!motionInProgress && !GameControll.instance.towerControll.endSecuence && GameControll.instance.gameTutorial.disableTutorial && GameControll.instance.gameStarted) {
            
            if (horizontal) {
                // The horizontal layout keeps a single idle, or the worried loop once last moves
                // are reached.
                if (!lastMovesAchived) {
                    spineTiger.AnimationState.SetAnimation(0, "Idle", true);
                }
                else {
                    spineTiger.AnimationState.SetAnimation(0, "Preocuado idle2", true);
                }
            }
            else {
                if (!lastMovesAchived) {
                    // The vertical layout rotates three idles, one per call: Idle, Idle 2.1, Idle
                    // 3.1, then back to the start.
                    if (idleSelection == 0) {
                        spineTiger.AnimationState.SetAnimation(0, "Idle", true);
                        idleSelection = 1;
                    }
                    else if (idleSelection == 1) {
                        spineTiger.AnimationState.SetAnimation(0, "Idle 2.1", true);
                        idleSelection = 2;
                    }
                    else {
                        spineTiger.AnimationState.SetAnimation(0, "Idle 3.1", true);
                        idleSelection = 0;
                    }
                }
                else {
                    // Once last moves are reached, a moves value of 5 or less in looseConditions
                    // plays the worried pose once, not looped; a higher value plays the power idle
                    // loop.
                    if ((int)GameControll.instance.dataBase.looseConditions["moves"] <= 5) {
                        spineTiger.AnimationState.SetAnimation(0, "Preocuado idle", false);
                    }
                    else {
                        spineTiger.AnimationState.SetAnimation(0, "Idle 6.2 (power)", true);
                    }
                }
            }
        }
    }

    public void playKill() {
        StartCoroutine(playKillCoroutine());
    }
    /// <summary>
    /// Waits 1.5 s before checking the gates, then plays clip 1 with no dialog.
    /// </summary>
    IEnumerator playKillCoroutine() {
        yield return new WaitForSeconds(1.5f);
        if (!motionInProgress &&  !GameControll.instance.towerControll.endSecuence) {
            StartCoroutine(motionInProgressCoroutine());
            if (horizontal) {
                spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
            }
            else {
                spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
            }
            if (!GameControll.instance.towerControll.endSecuence) {
                GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[1], GameControll.instance.soundControll.tigerVolumen);
            }
        }
    }


    public void playRescue() {
        StartCoroutine(playRescueCoroutine());
    }
    /// <summary>
    /// Follows the same delayed pattern as playKillCoroutine, but uses clip and dialog 4.
    /// </summary>
    IEnumerator playRescueCoroutine() {
        yield return new WaitForSeconds(1.5f);
        if (!motionInProgress && !GameControll.instance.towerControll.endSecuence) {
            StartCoroutine(motionInProgressCoroutine());
            if (horizontal) {
                spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
            }
            else {
                spineTiger.AnimationState.SetAnimation(0, "Festejo (combo)", false);
            }
            if (!GameControll.instance.towerControll.endSecuence) {
                AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.tigerSounds[4], GameControll.instance.soundControll.transform.position, GameControll.instance.soundControll.tigerVolumen);
            }
            tigerDialog.showDialog(4);
        }
    }

    public void playPowerOn(Sprite img) {
    }

    public void playPowerOff() {

    }



    /// <summary>
    /// choseReaction is incremented before the modulo, so the first call plays case 1 (Idle 4.1
    /// with clip 7), then cases 2, 3 and 0, and then repeats.
    /// </summary>
    public void fireTyReaction() {
        if (!motionInProgress && !GameControll.instance.towerControll.endSecuence) {
            StartCoroutine(motionInProgressCoroutine());
            choseReaction++;
            switch (choseReaction % 4) {
                case 0: {
                        spineTiger.AnimationState.SetAnimation(0, "Idle 6.2 (power)", false);
                        GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[12], GameControll.instance.soundControll.tigerVolumen);
                        break;
                    }
                case 1: {
                        spineTiger.AnimationState.SetAnimation(0, "Idle 4.1", false);
                        GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[7], GameControll.instance.soundControll.tigerVolumen);
                        break;
                    }
                case 2: {
                        spineTiger.AnimationState.SetAnimation(0, "Idle 5.1", false);
                        GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[3], GameControll.instance.soundControll.tigerVolumen);
                        break;
                    }
                case 3: {
                        GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[0], GameControll.instance.soundControll.tigerVolumen);
                        spineTiger.AnimationState.SetAnimation(0, "Idle 6.1", false);

                        break;
                    }
            }
        }
        
    }


    /// <summary>
    /// The first call only increments the counter. Later calls play clip 4 + Random.Range(1, 6);
    /// because the integer Range excludes its upper bound, the index runs from 5 to 9.
    /// </summary>
    public void tigerTutorialSound() {
        if (choseTutorialReward == 0) {
            choseTutorialReward++;
        }
        else {
            var clipSelect = 4 + UnityEngine.Random.Range(1, 6);
            GameControll.instance.soundControll.playClipWithRandomPitch(GameControll.instance.soundControll.tigerSounds[clipSelect], GameControll.instance.soundControll.tigerVolumen);
        }
    }

    /// <summary>
    /// Holds motionInProgress for coolDown seconds (1.5 by default), then clears it and calls
    /// playIdle.
    /// </summary>
    IEnumerator motionInProgressCoroutine(float coolDown = 1.5f) {
        motionInProgress = true;
        yield return new WaitForSeconds(coolDown);
        motionInProgress = false;
        playIdle();
    }

}//class end
