/*
 * Rotates and raises the object it sits on (the camera rig) each frame, turns EasyTouch drags into
 * rotation, and refreshes the in-level HUD from the shared GameControll.instance state. Start
 * picks a mode. In Conquer the rig spins and climbs on its own through cameraRotation, held to the
 * tower's highest character by toleranceLimit. Otherwise freeCameraRotation applies only drag
 * input, with inertia that fades out. Power-up buttons either set shared execute flags or start
 * self-restarting coroutines that count freeze and slow-motion cooldowns in whole seconds. At
 * level end, exitReferences writes progress to SQLite, PlayerPrefs and PlayFab once, and onNext,
 * onRepeat, onSkip or onQuit picks the next scene.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System;

using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.UI.ProceduralImage;
using UnityEngine.SceneManagement;



/// <summary>
/// Reads nearly all game state through GameControll.instance, so it assumes that singleton and its
/// towerControll, dataBase and soundControll exist before Start and every Update.
/// </summary>
public class CameraControll : MonoBehaviour {

	/// <summary>
	/// When true, cameraRotation adds a constant spin at rotationSpeed on top of any drag; when
	/// false, only drag input turns the rig.
	/// </summary>
	public bool rotateCameraAuto = true;

	/// <summary>
	/// Chooses between the two movement paths in Update: false runs cameraRotation, true runs
	/// freeCameraRotation. Start sets it from the gameplay type.
	/// </summary>
	[HideInInspector]
	public bool overrideFreeCamera = false;

	/// <summary>
	/// True only between a drag on the rig's own collider and On_DragEnd. staminaCoroutine and
	/// cameraRotation read it to spend stamina and to apply the drag terms.
	/// </summary>
	public bool cameraDrag = false;

	public bool cameraUp = true;

	/// <summary>
	/// While true, both rotation methods skip all movement. Set by the freeze power-up coroutine
	/// and briefly by the reset-camera tweens, which restore its earlier value afterwards.
	/// </summary>
	private bool freezeCamera = false;

	public bool slowmoCamera = false;

	/// <summary>
	/// Auto-spin speed in degrees per second. Its sign is flipped by onReverse, and it is divided
	/// and later multiplied by slowmoAmount during slow motion, so other code must not assume it is
	/// positive.
	/// </summary>
	private float rotationSpeed = 10f;
	/// <summary>
	/// Either 1 or -1. onReverse flips it together with rotationSpeed, and it scales how the drag
	/// term changes the climb rate in cameraRotation.
	/// </summary>
	private float upDirection = 1;
	private float upSpeed = 1f;
	/// <summary>
	/// Divisor applied to rotationSpeed while slow motion is active. With 10 degrees per second the
	/// spin drops to about 3.33, and the same factor restores it.
	/// </summary>
	private float slowmoAmount = 3f;

	/// <summary>
	/// Start overwrites these three initial values, so the ones assigned in Start are the ones that
	/// apply.
	/// </summary>
	private float manualRotationSpeed = 2.5f;
	private float manualUpDownSpeed = 0f;
	/// <summary>
	/// Per-frame decay divisor for drag inertia in freeCameraRotation. At 1.3, a delta of 10
	/// becomes about 7.69 and then 5.92 on the next frames.
	/// </summary>
	private float manualSlowmoAmount = 1.5f;

	/// <summary>
	/// Row index of the kill box, recomputed at the end of every Update from its height divided by
	/// the tower's column height.
	/// </summary>
	[HideInInspector]
	public int killBoxRow = -1;

	/// <summary>
	/// Seconds left on the freeze power-up. freezeCameraCoruotine decrements it once per second,
	/// and keepFreezeCameraCoruotine can pin it to 2 while tile actions run.
	/// </summary>
	private int tmpFreezeCoolDown;
	/// <summary>
	/// Seconds left on slow motion. It is decremented only while slowmoCamera is true.
	/// </summary>
	private int tmpSlowmoCoolDown;

	/// <summary>
	/// Drag stamina. Dragging drains it every tenth of a second and rest refills it. Drag input
	/// only counts in cameraRotation while it is above 1.
	/// </summary>
	public float actualStamina = 0f;

    private float lastStamina = 0f;
    /// <summary>
    /// Slider value from the previous gameplay frame. Zero means no value has been recorded yet,
    /// which suppresses the drain effect on the first frame.
    /// </summary>
    private float lastHealth = 0f;

    public Camera mainCam;

	public Transform toleranceLimit;
	/// <summary>
	/// Point whose height is kept at or above the highest character in cameraRotation:
	/// toleranceLimit in Conquer, the rig itself otherwise.
	/// </summary>
	private Transform limitTransform;

	public Navigator navControll;

	string dbName = "TOWERTROOPERSTEST";
	string collectionName = "LevelStats";

	/// <summary>
	/// Makes the quit path in Update call exitReferences only on the first frame of quitting, even
	/// though scene loading is requested on every frame that quitScene stays true.
	/// </summary>
	bool quitGame = true;
	string user = "user";

	GUISkin thisMetalGUISkin;

	/// <summary>
	/// Raw drag deltas from EasyTouch. On_Drag sets them, the rotation methods consume them, and
	/// only the non-free path clears them on drag end, so free mode keeps coasting.
	/// </summary>
	float deltaDirection = 0.0f;
	float deltaElevation = 0.0f;

	public bool quitScene = false;
	public bool skipScene = false;
	public Transform killBox;

	public GameHuds gameHuds;
	public Texture  winHUD;
	public Texture  loseHUD;


	public TigerControl tigerControl;

	public Transform masck3dWorld;

	/// <summary>
	/// Rig position captured in Start. Used as the floor for free-camera height and as the target
	/// of the reset tweens.
	/// </summary>
	public Vector3 originalPosition;

    /// <summary>
    /// Smoothed frame time. Each frame moves it a tenth of the way toward Time.deltaTime.
    /// </summary>
    float deltaTime = 0;

    private string json;

	bool hideUI = false;

	public Transform backwardParticle;
    public Transform forwardParticle;

    public Transform slowIstance;

	bool timeWarning = false;

	/// <summary>
	/// Latch that makes exitReferences write results once per scene, since Update's quit path,
	/// onNext and saveData can all call it.
	/// </summary>
	bool execReferencesOnce = false;

	Vector3 diagonalFix = new Vector3(0f, 0f, 0f);

	/// <summary>
	/// Main camera local position at Start. Orientation changes apply fixed offsets to this base,
	/// so repeated rotations never stack.
	/// </summary>
	private Vector3 camPosition;

	public Canvas backgroundCanvas;

	public ScreenShoot mainScreenShoot;

	/// <summary>
	/// Mode setup must follow loadDataBase and come before the first orientation pass, because that
	/// pass uses camPosition captured here.
	/// </summary>
	public void Start () {

		// These override the field initialisers, so manual rotation uses 3.5, vertical drag is
		// scaled by 0, and inertia decays by 1.3 per frame.
		manualRotationSpeed = 3.5f;
		manualUpDownSpeed = 0f;
		manualSlowmoAmount = 1.3f;

		gameObject.GetComponent<DeviceChange>().OnOrientationChange += MyOrientationChangeCode;

		loadDataBase();

		// Conquer uses the auto camera bounded by toleranceLimit. Every other mode uses the free
		// camera, with the rig itself as its own limit.
		if(GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer){
			overrideFreeCamera = false;
			limitTransform = toleranceLimit;
		}else{				
			overrideFreeCamera = true;
			limitTransform = this.transform;
		}

		// Copies the starting position for clamping and resets. Because Vector3 is a struct, later
		// moves do not change it.
		originalPosition = new Vector3 (this.transform.position.x, this.transform.position.y, this.transform.position.z);

		camPosition = Camera.main.transform.localPosition;

		StartCoroutine(initCoroutine());
		initHUDs();

		// Applies the current orientation once at start, since the DeviceChange event only fires
		// on later changes.
		MyOrientationChangeCode(Screen.orientation);

		// Set to 1 on entering a level. The quit path in Update overwrites it with 2.
		PlayerPrefs.SetInt ("levelEndsFine", 1);
	}

	/// <summary>
	/// Tweens the rig's Y rotation by degreesOnY over timeToRotate seconds. curve 1 to 4 picks
	/// InOutSine, InSine, OutSine or Linear, and any other value starts no tween. FastBeyond360
	/// keeps full turns, so 720 degrees spins twice instead of ending where it began.
	/// </summary>
	public void autoRotateTower(float degreesOnY, float timeToRotate, int curve){
		switch(curve){
			case 1: this.transform.DORotate(new Vector3(0f,this.transform.rotation.eulerAngles.y + degreesOnY, 0f), timeToRotate,RotateMode.FastBeyond360).SetEase(Ease.InOutSine);
				break;
			case 2: this.transform.DORotate(new Vector3(0f,this.transform.rotation.eulerAngles.y + degreesOnY, 0f), timeToRotate,RotateMode.FastBeyond360).SetEase(Ease.InSine);
				break;
			case 3: this.transform.DORotate(new Vector3(0f,this.transform.rotation.eulerAngles.y + degreesOnY, 0f), timeToRotate,RotateMode.FastBeyond360).SetEase(Ease.OutSine);
				break;
			case 4: this.transform.DORotate(new Vector3(0f,this.transform.rotation.eulerAngles.y + degreesOnY, 0f), timeToRotate,RotateMode.FastBeyond360).SetEase(Ease.Linear);
				break;
		}
	}

	public void doFreezeCamera(){
		freezeCamera = true;
	}

	public void doReleaseCamera(){
		freezeCamera = false;
	}


	/// <summary>
	/// Waits for the game's start delay before starting the stamina loop, so no stamina is spent or
	/// refilled during the intro.
	/// </summary>
	IEnumerator initCoroutine() {
		yield return new WaitForSeconds(GameControll.instance.delayStartGame);
		StartCoroutine(staminaCoroutine());
		GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkPowerUp ();
		yield break;
	}


	/// <summary>
	/// Loads spin and climb speeds from the per-level data for the current mode and starts stamina
	/// full. The two branches differ only in which level table they read.
	/// </summary>
	void loadDataBase(){

		if (GameControll.instance.typeGameplay ==  GameControll.gamplayType.Conquer) {
			rotationSpeed = (float)GameControll.instance.dataBase.getDataForLevelConquer ("rotationSpeed");
			upSpeed = (float)GameControll.instance.dataBase.getDataForLevelConquer ("upSpeed");
			actualStamina = (float)GameControll.instance.maxStamina;
		} else {
			rotationSpeed = (float)GameControll.instance.dataBase.getDataForLevelDefend ("rotationSpeed");
			upSpeed = (float)GameControll.instance.dataBase.getDataForLevelDefend ("upSpeed");
			actualStamina = (float)GameControll.instance.maxStamina;
		}

	}

	/// <summary>
	/// Subscribed here and removed in OnDestroy, not OnDisable, so a disabled rig still receives
	/// touch events.
	/// </summary>
	void OnEnable() {
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_Drag += On_Drag;
		EasyTouch.On_DragStart += On_DragStart;
		EasyTouch.On_DragEnd+= On_DragEnd;
	}

	void OnDestroy() {
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_Drag -= On_Drag;
		EasyTouch.On_DragStart-=On_DragStart;
		EasyTouch.On_DragEnd-=On_DragEnd;
	}

	/// <summary>
	/// A touch that does not land on a Block enables the rig's collider and redirects the gesture
	/// to the rig. Later drag callbacks use the enabled collider to tell rig drags apart from block
	/// touches.
	/// </summary>
	void On_TouchDown( Gesture gesture){	
		if(gesture.pickedObject==null || (gesture.pickedObject!=null && gesture.pickedObject.GetComponent<Block>()==null)){
			this.transform.GetComponent<Collider>().enabled = true;
			gesture.pickedObject = this.gameObject;
		}
	}

	/// <summary>
	/// Turns the rig's collider back off on release, so the next touch must again miss a Block
	/// before a drag can turn the camera.
	/// </summary>
	void On_TouchUp( Gesture gesture){	
		if(this.transform.GetComponent<Collider>().enabled){
			this.transform.GetComponent<Collider>().enabled = false;
		}
	}

	/// <summary>
	/// In Conquer, a drag on the rig only clears the drag tutorial and does not reach the code
	/// below. In Defend and Match it forces the collider on and, once the tower's touch cooldown
	/// allows, drops the current block selection or match.
	/// </summary>
	void On_DragStart( Gesture gesture){
		if(this.transform.GetComponent<Collider>().enabled && GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer){
			GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialCleanDragTower ();
			return;
		}
		if(GameControll.instance.typeGameplay == GameControll.gamplayType.Defend){
			this.transform.GetComponent<Collider>().enabled = true;
	
			if(GameControll.instance.towerControll.getTouchCoolDown()){
				GameControll.instance.towerControll.resetSelection();
			}
		}else if(GameControll.instance.typeGameplay == GameControll.gamplayType.Match){
			this.transform.GetComponent<Collider>().enabled = true;

			if(GameControll.instance.towerControll.getTouchCoolDown()){
				GameControll.instance.towerControll.resetMatch();
			}
		}
	}

	/// <summary>
	/// Stores this frame's finger movement in pixels as the rotation and elevation inputs. It only
	/// does so while the collider is enabled, which excludes drags that began on a Block.
	/// </summary>
	void On_Drag( Gesture gesture){	
		if(this.transform.GetComponent<Collider>().enabled){
			float swipeAngle = gesture.GetSwipeOrDragAngle ();
			deltaDirection = gesture.deltaPosition.x;
			deltaElevation = gesture.deltaPosition.y;

			cameraDrag = true;
		}
	}

	/// <summary>
	/// In free-camera mode the deltas are kept so freeCameraRotation can let them decay as inertia.
	/// Otherwise they are zeroed so the rig stops responding at once.
	/// </summary>
	void On_DragEnd( Gesture gesture){
		
		if (!overrideFreeCamera) {
			deltaDirection = 0f;
			deltaElevation = 0f;	
		}

		cameraDrag = false;

		if(!freezeCamera)
			GameControll.instance.cameraControll.gameHuds.gameTutorial.disableTutorialDragDefend();

        GameControll.instance.towerControll.resetHelpSystem(true);
    }

	/// <summary>
	/// Every tenth of a second, moves deltaDirection 0.1 toward zero and starts itself again while
	/// it is still nonzero.
	/// </summary>
	IEnumerator reduceDeltaDirection() {

		yield return new WaitForSeconds(0.1f);

		if (deltaDirection > 0)
			deltaDirection -= (float)0.1;
		if (deltaDirection < 0)
			deltaDirection += (float)0.1;

		if(deltaDirection!=0)
			StartCoroutine(reduceDeltaDirection());
	
		yield break;
	}

	/// <summary>
	/// Auto-camera step, run each frame from Update in Conquer. Nothing moves while the game is
	/// stopped or the camera is frozen.
	/// </summary>
	public void cameraRotation(){

       

		deltaTime += (Time.deltaTime - deltaTime) * 0.1f;

		if(!GameControll.instance.stop && !freezeCamera){
			if (rotateCameraAuto) {
				// With drag and stamina, the drag term (6 times the pixel delta per second) is
				// added to the auto-spin. For example, rotationSpeed 10, deltaDirection 5 and a
				// 0.02 s frame give 0.6 minus 0.2, a net 0.4 degrees.
				if (cameraDrag && actualStamina > 1) {
					transform.Rotate (Vector3.up * 6 /*coeficiente extra para volver MUY sensible el control del drag*/*  deltaDirection * Time.deltaTime + (Vector3.up * -1 * /*Invertido porque rota hacia izquierda*/ rotationSpeed * Time.deltaTime));
				} else {
					transform.Rotate (Vector3.up * -1 * /*Invertido porque rota hacia izquierda*/ rotationSpeed * Time.deltaTime);
				}
			} else {				
				//manual control code
				if (deltaDirection != 0) 
					transform.Rotate (Vector3.up * 6 /*coeficiente extra para volver MUY sensible el control del drag*/*  deltaDirection * Time.deltaTime);			
			}

			// Height of the highest character on the tower. The limit point must stay above it.
			float tmpMCH = GameControll.instance.towerControll.maxCharHeight ();

			// While the limit is above the characters, the rig climbs slowly at 0.001 times
			// upSpeed per second. During a drag that rate is scaled by 1 minus deltaDirection
			// times upDirection, so a strong drag can slow or reverse the climb.
			if (limitTransform.position.y > tmpMCH) {
				if (cameraDrag && actualStamina > 1) {
					transform.Translate (Vector3.up * .001f * (1 - deltaDirection * upDirection) * upSpeed * Time.deltaTime);			
				} else {
					transform.Translate (Vector3.up * .001f * upSpeed * Time.deltaTime);			
				}
			} else {
				// Snaps the rig up so the limit point sits exactly at the character height while
				// its offset to the rig is kept. With rig y 2, limit y 3 and character height 4,
				// the rig moves to 3.
				transform.position = new Vector3 (transform.position.x, tmpMCH - (limitTransform.position.y - transform.position.y), transform.position.z);
			}
		}
	}

	/// <summary>
	/// Free-camera step used outside Conquer. Drag deltas turn and lift the rig, then shrink each
	/// frame, which gives a coasting motion after the finger lifts.
	/// </summary>
	public void freeCameraRotation(){

		if(!GameControll.instance.stop && !freezeCamera){
				
			//manual control code
			if (deltaDirection != 0) 
				transform.Rotate (Vector3.up * manualRotationSpeed*  deltaDirection * Time.deltaTime);			
			

			// Vertical drag moves the rig opposite to the finger's y delta, scaled by
			// manualUpDownSpeed, which Start sets to 0. The clamps below still hold the height
			// between the start height and one unit under the crown's win box.
			if (deltaElevation != 0) {
				transform.position = new Vector3 (transform.position.x, transform.position.y - (deltaElevation * manualUpDownSpeed * Time.deltaTime), transform.position.z);
			
				if(transform.position.y < originalPosition.y){
					transform.position = new Vector3 (transform.position.x, originalPosition.y, transform.position.z);
				}

                if (transform.position.y > GameControll.instance.towerControll.crownInstance.GetComponent<CrownControll>().winBox.position.y - 1)
                {
                    transform.position = new Vector3 (transform.position.x, GameControll.instance.towerControll.crownInstance.GetComponent<CrownControll>().winBox.position.y - 1, transform.position.z);
                }
			}


			// The gear sound gets the heading split into 18-degree steps, giving an index from 0
			// to 20. A 100-degree heading gives 5.56, which rounds to 6.
			if (deltaDirection != 0) {
				GameControll.instance.soundControll.playGear ((int)Mathf.RoundToInt (transform.rotation.eulerAngles.y / 18f));
				deltaDirection = deltaDirection / manualSlowmoAmount;
			}
			if (deltaElevation != 0)
				deltaElevation = deltaElevation / manualSlowmoAmount;

		}
	}

	/// <summary>
	/// Saves results for a won level once per scene, and does nothing on a loss. Conquer updates
	/// the level row, unlocks the next level, records best stars and coins. Other modes insert or
	/// update the score in the regular, special-event or DLC tables and submit it to PlayFab.
	/// </summary>
	public void exitReferences(){
		if (!execReferencesOnce) {
			execReferencesOnce = true;
			if (GameControll.instance.winSecuenceFire) {
				if (GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer) {
					SQLiteQueriesClass.updateLevel (GameControll.instance.stars, 6, 1, GameControll.instance.level);

					// The next level only gets a row when it is past the highest level reached, so
					// replaying an old level never adds duplicates.
					int tmpLevel = GameControll.instance.level + 1;

					if (tmpLevel > GameControll.instance.maxLevel) {
						// Doubles any single quote in the user name for the SQL string literal,
						// and uses an empty name when it is null.
						String stringQ = "INSERT INTO level (level,stars,user,end,estado ) VALUES (" + tmpLevel + ",0,'" + (user ?? "").Replace ("'", "''") + "',0,5)";
						SQLiteQueriesClass.InsertQuery (stringQ);
					}
					if (GameControll.instance.maxLevel == 3) {
						PlayerPrefs.SetInt ("tutorial4", 1);
					}
                   
					// Keeps the best star count per level in PlayerPrefs and only overwrites it
					// when this run did better.
					if (GameControll.instance.stars > PlayerPrefs.GetInt ("stars" + GameControll.instance.level)) {
						PlayerPrefs.SetInt ("stars" + GameControll.instance.level, GameControll.instance.stars);
					}

					SQLiteQueriesClass.updateLevel (GameControll.instance.stars, 6, 1, GameControll.instance.level);
					PlayerPrefs.SetInt ("coins", GameControll.instance.coinsCount);
				} else {
					// A higher score from the social source replaces this run's points, and the
					// stars are then recomputed from the new score.
					if(GameControll.instance.facebookActualPoints > GameControll.instance.actualPoints){
						GameControll.instance.actualPoints = GameControll.instance.facebookActualPoints;
						GameControll.instance.simpleCalcStars ();
					}

					// The level at or beyond the highest reached is a first clear, so a new row is
					// inserted. Replays below it go to the update branch and only write when the
					// points beat the stored best.
					if (GameControll.instance.level >= GameControll.instance.maxLevel) {
						if(GameControll.instance.specialEvent){
							SqlQuery.insertLevelSE(GameControll.instance.level, GameControll.instance.stars, 1, 1, GameControll.instance.actualPoints);
							PlayerPrefs.SetInt("backflvlse", 1);
							PlayFabGameScore.instance.SubmitScoreTournament(GameControll.instance.level, GameControll.instance.actualPoints);
						}else if(GameControll.instance.dlcMap){
							SqlQuery.insertLevelDLC(GameControll.instance.level, GameControll.instance.stars, 1, 1, GameControll.instance.actualPoints);
							PlayerPrefs.SetInt("backflvlDLC", 1);
						}else{
							SqlQuery.insertLevel (GameControll.instance.level, GameControll.instance.stars, 1, 1, GameControll.instance.actualPoints);
							PlayerPrefs.SetInt ("backflvl", 1);
							PlayerPrefs.SetInt ("backWinLvl", 1);
							StackSQL.YesAvailable ("LevelWindow");
							PlayFabGameScore.instance.SubmitScore (GameControll.instance.level, GameControll.instance.actualPoints);
						}

						PlayFabGameScore.instance.SubmitMaxLevel(GameControll.instance.maxLevel);
					} else {
						if (GameControll.instance.actualPoints > GameControll.instance.lastActualPoints) {
						
							if(GameControll.instance.specialEvent){
								SqlQuery.updateLevelSE (GameControll.instance.stars, GameControll.instance.actualPoints, GameControll.instance.level);
								PlayFabGameScore.instance.SubmitScoreTournament(GameControll.instance.level, GameControll.instance.actualPoints);
							}else if(GameControll.instance.dlcMap){
								SqlQuery.updateLevelDLC(GameControll.instance.stars, GameControll.instance.actualPoints, GameControll.instance.level);
							}else{
								SqlQuery.updateLevel (GameControll.instance.stars, GameControll.instance.actualPoints, GameControll.instance.level);
								PlayFabGameScore.instance.SubmitScore (GameControll.instance.level, GameControll.instance.actualPoints);
							}
							PlayFabGameScore.instance.SubmitMaxLevel(GameControll.instance.maxLevel);

                        }else if(GameControll.instance.facebookActualPoints < GameControll.instance.lastActualPoints){
							//fix score bigger than max update.
							PlayFabGameScore.instance.SubmitScore(GameControll.instance.level, GameControll.instance.lastActualPoints);
							PlayFabGameScore.instance.SubmitMaxLevel(GameControll.instance.maxLevel);
						}
					}
 
				}
			}
		}
	}





	/// <summary>
	/// Formats seconds as two-digit "mm:ss", or as "hh:mm" once an hour is reached. For example, 75
	/// gives "01:15" and 3725 gives "01:02". TimeSpan.Hours leaves out whole days, so 90000 gives
	/// "01:00".
	/// </summary>
	public string castToClock(int secs){
		
		TimeSpan t = TimeSpan.FromSeconds(secs);

		string hours = t.Hours.ToString();
		string mins = t.Minutes.ToString();
		string secs2 = t.Seconds.ToString();

		if(Convert.ToInt32(secs2)<10)
			secs2 = "0"+secs2;

		if(Convert.ToInt32(mins)<10)
			mins = "0"+mins;

		if(Convert.ToInt32(hours)<10)
			hours = "0"+hours;

		if (Convert.ToInt32(hours) <= 0) {
			return mins + ":" + secs2;
		}else
		return hours + ":" + mins;
	}

	// Update is called once per frame
	void Update () {

		// Camera motion and health only update once the game has started and the tutorial is past
		// index 0, or while quitting. The power-up HUD below refreshes on every frame regardless.
		if ((GameControll.instance.gameStarted && GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialIndex != 0) || quitScene) {
			if (!overrideFreeCamera) {
				cameraRotation ();
			} else {
				freeCameraRotation ();
			}

            // Quitting saves results once, marks the level as ended by quit and loads the intro
            // scene.
            if (quitScene) {
				if (quitGame) {
					exitReferences ();
					quitGame = false;
				}
				PlayerPrefs.SetInt ("levelEndsFine", 2);

				SceneManager.LoadScene ("IntroGame");
			}

			// The slider shows tower health minus characters that reached the win zone, so each
			// winning character lowers the bar.
			gameHuds.healthSlider.value  = GameControll.instance.towerHealt - GameControll.instance.winChars;

			// Any change after the first recorded value plays the drain sound and sparks and
			// points the tutorial at health.
			if(lastHealth!=0 && lastHealth!= gameHuds.healthSlider.value){
				GameControll.instance.soundControll.playHealtDrain();
				gameHuds.healthDrainSparks();

				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkHealth ();
			}

			lastHealth = gameHuds.healthSlider.value;
		}


       

        // Five near-identical blocks follow, one per power-up (block, row, col, area, color) using
        // HUD slots 0 to 4. Each shows its count, shows a larger "+" at zero, and adds the
        // free-timer text and extra count while the power-up is unlimited on this level.
        gameHuds.blockPUText.text = "" + GameControll.instance.blockPUCounter;
		gameHuds.blockPUText.fontSize = 17;
		if (GameControll.instance.blockPUCounter == 0) {
			gameHuds.blockPUText.text = "+";
			gameHuds.blockPUText.fontSize = 24;
		}

		int tmpFreeTime = ItemsByTime.getRamainingTimeForItem ("BlockPowerUp");
		// Only this slot also requires time left on the timed item. The other four show their
		// timer whenever their level flag is set.
		if ( GameControll.instance.infiniteWandOnLevel && tmpFreeTime>0) {
			gameHuds.freeText[0].text = GameControll.instance.dataBase.getInGameText ("freePow");
			gameHuds.freeTimer [0].text = "" + castToClock (tmpFreeTime);

			
			gameHuds.blockPUText.text = "" + (GameControll.instance.blockPUCounter + extraInfinitePowCounter[0]);
		} else {
			gameHuds.freeTimer [0].text = "";
			gameHuds.freeText[0].text = "";
			// Clears the extra count as soon as the free period ends, so it can never be added to
			// the real counter later.
			extraInfinitePowCounter [0] = 0;
		}

		// On the level where this power-up's tutorial runs, the counter is replaced by an infinity
		// sign and the badge is recoloured. This happens after the count is written, so it
		// overrides it.
		if (GameControll.instance.maxLevel == GameControll.instance.tutorialWandOnLevel) {
			Text text = gameHuds.blockPUText;
			text.text =  "∞";
			text.color = new Color (27f/255, 41f/255, 108f/255);
			text.transform.parent.GetComponent<ProceduralImage> ().color = new Color (76f/255, 160f/255, 1f);
			gameHuds.blockPUImage.color = new Color (48f/255, 74f/255, 186f/255);
		}

		gameHuds.rowPUText.text = "" + GameControll.instance.rowPUCounter;
		gameHuds.rowPUText.fontSize = 17;
		if (GameControll.instance.rowPUCounter == 0) {
			gameHuds.rowPUText.text = "+";
			gameHuds.rowPUText.fontSize = 24;
		}

		tmpFreeTime = ItemsByTime.getRamainingTimeForItem ("RowPowerUp");
		if (GameControll.instance.infinitePlaneOnLevel) {
			gameHuds.freeText[1].text = GameControll.instance.dataBase.getInGameText ("freePow");
			gameHuds.freeTimer [1].text = "" + castToClock (tmpFreeTime);
			gameHuds.rowPUText.text = "" + (GameControll.instance.rowPUCounter + extraInfinitePowCounter[1]);
		} else {
			gameHuds.freeTimer [1].text = "";
			gameHuds.freeText[1].text = "";
			extraInfinitePowCounter [1] = 0;
		}

		if (GameControll.instance.maxLevel == GameControll.instance.tutorialPlaneOnLevel) {
			Text text = gameHuds.rowPUText;
			text.text =  "∞";
			text.color = new Color (27f/255, 41f/255, 108f/255);
			text.transform.parent.GetComponent<ProceduralImage> ().color = new Color (76f/255, 160f/255, 1f);
			gameHuds.rowPUImage.color = new Color (48f/255, 74f/255, 186f/255);
		}

		gameHuds.colPUText.text = "" + GameControll.instance.colPUCounter;
		gameHuds.colPUText.fontSize =  17;
		if (GameControll.instance.colPUCounter == 0) {
			gameHuds.colPUText.text = "+";
			gameHuds.colPUText.fontSize =  24;
		}

		tmpFreeTime = ItemsByTime.getRamainingTimeForItem ("ColPowerUp");
		if ( GameControll.instance.infiniteHammerOnLevel) {
			gameHuds.freeText[2].text = GameControll.instance.dataBase.getInGameText ("freePow");
			gameHuds.freeTimer [2].text = "" + castToClock (tmpFreeTime);
			gameHuds.colPUText.text = "" + (GameControll.instance.colPUCounter + extraInfinitePowCounter[2]);
		} else {
			gameHuds.freeTimer [2].text = "";
			gameHuds.freeText[2].text = "";
			extraInfinitePowCounter [2] = 0;
		}

		if (GameControll.instance.maxLevel == GameControll.instance.tutorialHammerOnLevel) {
			Text text = gameHuds.colPUText;
			text.text =  "∞";
			text.color = new Color (27f/255, 41f/255, 108f/255);
			text.transform.parent.GetComponent<ProceduralImage> ().color = new Color (76f/255, 160f/255, 1f);
			gameHuds.colPUImage.color = new Color (48f/255, 74f/255, 186f/255);
		}


		gameHuds.areaPUText.text = "" + GameControll.instance.areaPUCounter;
		gameHuds.areaPUText.fontSize = 17;
		if (GameControll.instance.areaPUCounter == 0) {
			gameHuds.areaPUText.text = "+";
			gameHuds.areaPUText.fontSize = 24;
		}

		tmpFreeTime = ItemsByTime.getRamainingTimeForItem ("AreaPowerUp");
		if ( GameControll.instance.infiniteTNTOnLevel) {
			gameHuds.freeText[3].text = GameControll.instance.dataBase.getInGameText ("freePow");
			gameHuds.freeTimer [3].text = "" + castToClock (tmpFreeTime);
			gameHuds.areaPUText.text = "" + (GameControll.instance.areaPUCounter + extraInfinitePowCounter[3]);
		} else {
			gameHuds.freeTimer [3].text = "";
			gameHuds.freeText[3].text = "";
			extraInfinitePowCounter [3] = 0;
		}

		if (GameControll.instance.maxLevel == GameControll.instance.tutorialTNTOnLevel) {
			Text text = gameHuds.areaPUText;
			text.text =  "∞";
			text.color = new Color (27f/255, 41f/255, 108f/255);
			text.transform.parent.GetComponent<ProceduralImage> ().color = new Color (76f/255, 160f/255, 1f);
			gameHuds.areaPUImage.color = new Color (48f/255, 74f/255, 186f/255);
		}

		gameHuds.colorPUText.text = "" + GameControll.instance.colorPUCounter;
		gameHuds.colorPUText.fontSize = 17;
		if (GameControll.instance.colorPUCounter == 0) {
			gameHuds.colorPUText.text = "+";
			gameHuds.colorPUText.fontSize = 24;
		}

		tmpFreeTime = ItemsByTime.getRamainingTimeForItem ("ColorPowerUp");
		if ( GameControll.instance.infiniteUnicornOnLevel) {
			gameHuds.freeText[4].text = GameControll.instance.dataBase.getInGameText ("freePow");
			gameHuds.freeTimer [4].text = "" + castToClock (tmpFreeTime);
			gameHuds.colorPUText.text = "" + (GameControll.instance.colorPUCounter + extraInfinitePowCounter[4]);
		} else {
			gameHuds.freeTimer [4].text = "";
			gameHuds.freeText[4].text = "";
			extraInfinitePowCounter [4] = 0;
		}

		if (GameControll.instance.maxLevel == GameControll.instance.tutorialUnicornOnLevel) {
			Text text = gameHuds.colorPUText;
			text.text =  "∞";
			text.color = new Color (27f/255, 41f/255, 108f/255);
			text.transform.parent.GetComponent<ProceduralImage> ().color = new Color (76f/255, 160f/255, 1f);
			gameHuds.colorPUImage.color = new Color (48f/255, 74f/255, 186f/255);
		}

        // Win and lose condition hints are rebuilt from the level data on every frame, not only at
        // start.
        mapWinConditions ();
		mapLooseConditions ();

		// For example, a kill box at y 2.6 with a column height of 0.5 gives 5.2, which rounds to
		// row 5.
		killBoxRow = Mathf.RoundToInt(killBox.position.y / GameControll.instance.towerControll.colHeight);
    }

	/// <summary>
	/// Fills the hint slots of both condition panels, in a fixed order, with each win condition
	/// whose value is not -1 (the marker for an unused condition), passing the numeric id shown
	/// with each. numActualData is the next free slot and is shared by every block.
	/// </summary>
	public void mapWinConditions(){

		int numActualData = 0;

		int valColor = 0;
		// The first five colour goals use ids 8 + x, so color1 through color5 map to 8 through 12.
		// color6 and color7 are handled further down with their own ids.
		for (int x = 0; x < 5; x++) {
			valColor = (int)GameControll.instance.dataBase.winConditions ["color" + (x + 1)];

			if (valColor > -1) {
				gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (8 + x, valColor);
				gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (8 + x, valColor);
				numActualData++;
			}
		}

		int val = (int)GameControll.instance.dataBase.winConditions ["bubbles"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (17, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (17, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["pup1"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (22, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (22, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["pup2"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (24, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (24, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["pup3"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (25, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (25, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["balls"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (15, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (15, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["ices"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (16, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (16, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["jails"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (20, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (20, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["legos"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (18, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (18, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["colorLegos"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (19, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (19, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["prisoners"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (13, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (13, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["moneyBoxs"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (14, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (14, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["chars"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (4, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (4, val);
			numActualData++;
		}

        val = (int)GameControll.instance.dataBase.winConditions["color6"];
        if (val > -1)
        {
            gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal(108, val);
            gameHuds.mainContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal(108, val);
            numActualData++;
        }

        val = (int)GameControll.instance.dataBase.winConditions["color7"];
        if (val > -1)
        {
            gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal(109, val);
            gameHuds.mainContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal(109, val);
            numActualData++;
        }

        val = (int)GameControll.instance.dataBase.winConditions["bbombs"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (110, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (110, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["bchameleons"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (111, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (111, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["randBlocks"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (112, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (112, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["randObjects"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (113, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (113, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["toasters"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (114, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (114, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["poolColors"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (115, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (115, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["voodieJails"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (116, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (116, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["sewingMachines"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (200, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (200, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["sandClocks"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (210, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (210, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["secuencers"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (220, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (220, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["magnets"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (230, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (230, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["matchers"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (240, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (240, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["ballons"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (250, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (250, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["laserManuals"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (260, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (260, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["randomSecuencers"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (310, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (310, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["randBObjects"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (320, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (320, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["flyingVoodies"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (330, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (330, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["rewards"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (370, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (370, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["moles"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (510, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (510, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["clams"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (520, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (520, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["targets"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (530, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (530, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["jellys"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (540, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (540, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["ufos"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (550, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (550, val);	
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["curtains"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (560, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (560, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["honeyCombs"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (570, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (570, val);
			numActualData++;
		}

		val = (int)GameControll.instance.dataBase.winConditions ["lightSeries"];
		if (val > -1) {
			gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (580, val);
			gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (580, val);
			numActualData++;
		}

		// Pads the unused slots up to four with (0, 0). With one condition set, f = 0 is skipped
		// and slots 1, 2 and 3 are cleared in turn.
		for (int f = 0; f < 4; f++) {
			if (numActualData <= f) {
				gameHuds.initialContionManager.GetComponent<HintsManager>().m_hintsArray[numActualData].setNewVal (0, 0);
				gameHuds.mainContionManager.GetComponent<HintsManager> ().m_hintsArray [numActualData].setNewVal (0, 0);
				numActualData++;
			}
		}

	}

	/// <summary>
	/// Shows moves left in three colours: one above the level's base moves, one above 5 or once the
	/// win sequence has started, one otherwise. With base 20, values 25, 12 and 4 take the first,
	/// second and third colour. A value of -1 leaves the display unchanged.
	/// </summary>
	public void mapLooseConditions(){
		int val = (int)GameControll.instance.dataBase.looseConditions ["moves"];
		if (val > -1) {
			gameHuds.timeText.text = "" + val;	

			if(val>gameHuds.baseMoves){
				gameHuds.movesText.color = new Color (46f/255, 137f/255, 191f/255, 1);
				gameHuds.timeText.color = new Color (46f/255, 137f/255, 191f/255, 1);			
			}else if(val>5 || GameControll.instance.winSecuenceFire){
				gameHuds.movesText.color = new Color (227f/255, 127f/255, 42f/255, 1);
				gameHuds.timeText.color = new Color (227f/255, 127f/255, 42f/255, 1);			
			}else{
				gameHuds.movesText.color = new Color (218f/255, 72f/255, 66f/255, 1);
				gameHuds.timeText.color = new Color (218f/255, 72f/255, 66f/255, 1);
			}
		}
	}


	void initHUDs(){

	}

	/// <summary>
	/// Fills the pause screen's counts. It is called from outside and keeps no state of its own.
	/// </summary>
	public void onPause(){
			
		gameHuds.charsText.text = GameControll.instance.leftChars+" / "+GameControll.instance.numChars;
		gameHuds.winersText.text = " X "+GameControll.instance.winChars;
		gameHuds.wavesText.text = GameControll.instance.leftWaves+" / "+GameControll.instance.waves;
		gameHuds.starsText.text = GameControll.instance.stars+" / 3";
	}


	/// <summary>
	/// The analytics event is sent only if a charge exists. The coroutine checks again and is the
	/// step that actually spends the charge.
	/// </summary>
	public void onFreeze(){
		if (!GameControll.instance.stop && !freezeCamera) {
			if (GameControll.instance.freezeCount > 0) {
				GameControll.instance.GA_powerUpUsed ("Freeze");
			}
			StartCoroutine (freezeCameraCoruotine ());
		}
	}

	/// <summary>
	/// Reverses both the spin direction and the climb term, spends one charge, and picks the
	/// particle from the new sign: forward when the speed is now positive.
	/// </summary>
	public void onReverse(){
		if (!GameControll.instance.stop && GameControll.instance.inverseCount > 0) {

			GameControll.instance.GA_powerUpUsed ("Reverse");

			rotationSpeed = rotationSpeed*-1;

			upDirection = upDirection*-1;
			GameControll.instance.inverseCount--;
			AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.reverseSound, GameControll.instance.soundControll.transform.position);

			if(rotationSpeed>0)
				Instantiate(forwardParticle, new Vector3(0f, 0f, 0f), Quaternion.Euler(new Vector3(-90f, 0f, 0f)));
			else
				Instantiate(backwardParticle, new Vector3(0f, 0f, 0f), Quaternion.Euler(new Vector3(-90f, 0f, 0f)));

			//SQL
			SQLiteQueriesClass.insertPower(GameControll.instance.inverseCount,"Reverse");
		}
	}

	/// <summary>
	/// Allows one push and adds a freeze charge for the freeze coroutine to spend, so the camera
	/// holds still during the push. keepFreezeCameraCoruotine then stretches the freeze for as long
	/// as the push is pending.
	/// </summary>
	public void onPush(){
		if (!GameControll.instance.stop && !GameControll.instance.executeOneTile && GameControll.instance.oneTileCount > 0) {
			GameControll.instance.GA_powerUpUsed ("Push");
			GameControll.instance.oneTileCount--;

			//SQL
			SQLiteQueriesClass.insertPower(GameControll.instance.oneTileCount,"Destroy");

			GameControll.instance.allowOnePush = true;
			GameControll.instance.freezeCount ++;
			StartCoroutine (freezeCameraCoruotine ());
			StartCoroutine(keepFreezeCameraCoruotine());
		}
	}

	/// <summary>
	/// As with onFreeze, the counter check here only affects analytics. slowmoCameraCoruotine
	/// spends the charge.
	/// </summary>
	public void onSlow(){
		if (!GameControll.instance.stop && !slowmoCamera) {
			if (GameControll.instance.slowmoCounter > 0) {
				GameControll.instance.GA_powerUpUsed ("Slow");
			}
			StartCoroutine (slowmoCameraCoruotine ());
		}
	}

	/// <summary>
	/// Same freeze pattern as onPush, but for the all-tiles action. It cannot start again while
	/// executeAllTiles is still set.
	/// </summary>
	public void onSwap(){
		if (!GameControll.instance.stop && !GameControll.instance.executeAllTiles && GameControll.instance.allTilesCount > 0) {
			GameControll.instance.GA_powerUpUsed ("Swap");
			GameControll.instance.allTilesCount--;

			//SQL
			SQLiteQueriesClass.insertPower(GameControll.instance.allTilesCount,"Swap");


			GameControll.instance.executeAllTiles = true;
			
			GameControll.instance.freezeCount ++;
			StartCoroutine (freezeCameraCoruotine ());
			StartCoroutine(keepFreezeCameraCoruotine());

		}
	}

	/// <summary>
	/// A chain can only start when none is running (actualChainCounter at 0 or below). It then
	/// spends one selection and fills the counter to its maximum.
	/// </summary>
	public void onChain() {
		if(!GameControll.instance.stop && GameControll.instance.actualChainCounter <=0 && GameControll.instance.chainSelectionCounter>0){
			GameControll.instance.GA_powerUpUsed ("Chain");
			AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.chainSound, GameControll.instance.soundControll.transform.position);
			//SQL
			GameControll.instance.chainSelectionCounter--;
			SQLiteQueriesClass.insertPower(GameControll.instance.chainSelectionCounter,"Comodin");

			GameControll.instance.actualChainCounter = GameControll.instance.maxChainCounter;
		}
	}

	/// <summary>
	/// These five handlers only arm a shared execute flag when the power-up has charges or is
	/// unlimited on this level. The tower code spends the charge, and resetPU disarms all five
	/// flags.
	/// </summary>
	public void onBlockPU(){
		if (!GameControll.instance.stop && !GameControll.instance.towerControll.endSecuence) {
			if (GameControll.instance.blockPUCounter > 0 || GameControll.instance.infiniteWandOnLevel) {
				if (!GameControll.instance.executeBlockPU) {					
					GameControll.instance.executeBlockPU = true;
				}
			}
		}
	}

	public void onRowPU(){
		if (!GameControll.instance.stop && !GameControll.instance.towerControll.endSecuence) {
			if (GameControll.instance.rowPUCounter > 0 || GameControll.instance.infinitePlaneOnLevel) {
				if (!GameControll.instance.executeRowPU) {
					GameControll.instance.executeRowPU = true;
				}
			}
		}
	}

	public void onColPU(){
		if (!GameControll.instance.stop && !GameControll.instance.towerControll.endSecuence) {
			if (GameControll.instance.colPUCounter > 0 || GameControll.instance.infiniteHammerOnLevel) {
				if (!GameControll.instance.executeColPU) {
					GameControll.instance.executeColPU = true;
				}
			}
		}
	}

	public void onAreaPU(){
		if (!GameControll.instance.stop && !GameControll.instance.towerControll.endSecuence) {
			if (GameControll.instance.areaPUCounter > 0 || GameControll.instance.infiniteTNTOnLevel) {
				if (!GameControll.instance.executeAreaPU) {
					GameControll.instance.executeAreaPU = true;
				}
			}
		}
	}

	public void onColorPU(){
		if (!GameControll.instance.stop && !GameControll.instance.towerControll.endSecuence) {
			if (GameControll.instance.colorPUCounter > 0 || GameControll.instance.infiniteUnicornOnLevel) {
				if (!GameControll.instance.executeColorPU) {
					GameControll.instance.executeColorPU = true;
				}
			}
		}
	}

	public void resetPU(){
		GameControll.instance.executeBlockPU = false;
		GameControll.instance.executeRowPU = false;
		GameControll.instance.executeColPU = false;
		GameControll.instance.executeAreaPU = false;
		GameControll.instance.executeColorPU = false;

	}

	public void onQuit(){
		quitScene = true;
	}

	/// <summary>
	/// In Conquer, skipping loads the Defend stage of the same level. In every other mode it
	/// behaves like quitting.
	/// </summary>
	public void onSkip(){
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer) {
			GameControll.instance.loadLevelAsync(GameControll.instance.level,"Defend");
		} else {
			onQuit();
		}
	}

	/// <summary>
	/// Restarting costs a life unless the unlimited flag is set or the level's end sequence has
	/// begun. It then reloads the same level in the same mode.
	/// </summary>
	public void onRepeat(){
		if(PlayerPrefs.GetInt("Unlimited") != 1 && !GameControll.instance.towerControll.endSecuence){
            Debug.Log("KILL");
			GameControll.instance.lifesDirector.kill();
            GameControll.instance.lifesDirector.startTime();
		}
		PlayerPrefs.GetInt ("Lifes");
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer) {
			GameControll.instance.loadLevel (GameControll.instance.level, "Conquer");
		} else {
			GameControll.instance.loadLevel (GameControll.instance.level, "Defend");
		}
	}

	/// <summary>
	/// exitReferences runs before level is incremented, because it writes results under the current
	/// level number.
	/// </summary>
	public void onNext(){
		exitReferences ();

		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer) {
			if (GameControll.instance.winSecuenceFire) {                
                GameControll.instance.level++;
				GameControll.instance.loadLevelAsync (GameControll.instance.level,"Conquer");
			} else {             
	        GameControll.instance.loadLevel (GameControll.instance.level,"Conquer");
			} 
		} else {
			if (GameControll.instance.winSecuenceFire) {
				GameControll.instance.recoverNotSpendedPowerUps();
				GameControll.instance.level++;
                
                GameControll.instance.loadLevelAsync(GameControll.instance.level, "Defend");
            } else {
				GameControll.instance.loadLevel (GameControll.instance.level, "Defend");
			}
		}
	}

	/// <summary>
	/// Runs only after the game has stopped. It saves results, then picks the end message,
	/// analytics and unspent power-up refund for a win or a loss.
	/// </summary>
	public void saveData(){

		if (GameControll.instance.stop) {
			exitReferences ();

			if (GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer) {

				if (GameControll.instance.winSecuenceFire) {
					gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("congratulationCon");
					GameControll.instance.stopTimer ();
					GameControll.instance.GA_levelFinished ();
					GameControll.instance.GA_reportStats ("WIN");
				} else {
					// A Conquer loss after more than 180 seconds of play reports the time limit.
					// Earlier losses report running out of troops.
					if (GameControll.instance.runTime > 180f) {
						gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("timeOver");
					} else {
						gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("noTroops");
					}
				}
			} else {

				if (GameControll.instance.winSecuenceFire) {
					gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("congratulationDef");
					GameControll.instance.stopTimer ();
					GameControll.instance.GA_levelFinished ();		
					GameControll.instance.GA_reportStats ("WIN");

					GameControll.instance.recoverNotSpendedPowerUps();

                } else {

					GameControll.instance.stopTimer ();

					GameControll.instance.GA_levelFinished ();
					GameControll.instance.GA_reportStats ("LOSE");

					GameControll.instance.recoverNotSpendedPowerUps();

					// The loss reason is the first condition met in this order: bombs at zero,
					// pool balls at zero, balloons at zero, moves at zero or below. If none
					// applies, the fallback is the invasion message.
					if ((int)GameControll.instance.dataBase.looseConditions ["bbombs"] == 0) {
						gameHuds.showBbomb ();
						gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("BBomb");
					} else if ((int)GameControll.instance.dataBase.looseConditions ["pool8s"] == 0) {
						gameHuds.showPool8 ();
						gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("pool8");
					} else if ((int)GameControll.instance.dataBase.looseConditions ["voodieBallons"] == 0) {
						gameHuds.showVoodieBallon ();
						gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("voodieBallons");
					} else if ((int)GameControll.instance.dataBase.looseConditions ["moves"] <= 0) {
						gameHuds.showBrokenHart ();
						gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("NoMoves");
					} else {
						gameHuds.showVoodies ();
						gameHuds.messageText.text = GameControll.instance.dataBase.getInGameText ("invasion");
					}

                    if (GameControll.instance.arcadeMode>0){
						gameHuds.endlessWindowSetUp();
					}
				}
			}

            Debug.Log("SaveChallenge");
            ContestController.UpdateContestScore(GameControll.instance.actualRunChallengeCounter);
        }
	}


	/// <summary>
	/// Runs every tenth of a second for the rest of the scene by starting a fresh copy of itself.
	/// Dragging drains stamina and not dragging refills it while it is below the maximum.
	/// </summary>
	IEnumerator staminaCoroutine(){
		yield return new WaitForSeconds(0.1f);

		if(cameraDrag && actualStamina>0){
			actualStamina -= GameControll.instance.staminaConsumByDeciSecond;
		}else{
			if(actualStamina<GameControll.instance.maxStamina){
				actualStamina+=GameControll.instance.staminaRegenByDeciSecond;
			}
		}

		StartCoroutine(staminaCoroutine());
	}

	/// <summary>
	/// Restarts itself once per second until the cooldown runs out. Only the first pass, when the
	/// camera is not already frozen and a charge exists, spends a charge and starts the frost
	/// effect. With a cooldown of 3, the camera unfreezes after about three seconds.
	/// </summary>
	IEnumerator freezeCameraCoruotine() {
		if (!freezeCamera && GameControll.instance.freezeCount > 0) {
			freezeCamera = true;
			tmpFreezeCoolDown = GameControll.instance.freezeCoolDown;
			GameControll.instance.freezeCount--;
			SQLiteQueriesClass.insertPower(GameControll.instance.freezeCount,"Freeze");
			freezeCameraFX();
		}
		yield return new WaitForSeconds(1f);
		tmpFreezeCoolDown--;
		// The frost effect is only removed when the camera is still frozen, and the cooldown is
		// reset to 0 for the next use.
		if (tmpFreezeCoolDown <= 0) {
			if (freezeCamera) {
				unFreezeCameraFX ();
			}
			freezeCamera = false;
			tmpFreezeCoolDown = 0;
		} else {
			StartCoroutine (freezeCameraCoruotine ());
		}
	}

	/// <summary>
	/// Same one-second loop for slow motion. The first pass spends a charge, divides the spin speed
	/// and starts the halfway sound. The final pass multiplies the speed back, so changes to
	/// slowmoAmount in between would leave the speed off.
	/// </summary>
	IEnumerator slowmoCameraCoruotine() {
		if (!slowmoCamera && GameControll.instance.slowmoCounter > 0) {
			slowmoCamera = true;
			tmpSlowmoCoolDown = GameControll.instance.slowmoCoolDown;
			GameControll.instance.slowmoCounter--;
			SQLiteQueriesClass.insertPower(GameControll.instance.slowmoCounter,"Slow");
			rotationSpeed = rotationSpeed / slowmoAmount;
			slowIstance.gameObject.SetActive(true);
            AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.slowDownSound, GameControll.instance.soundControll.transform.position);
            StartCoroutine(speedUpCoroutine());
        }
		yield return new WaitForSeconds(1f);
		if(slowmoCamera)
			tmpSlowmoCoolDown--;
		
		if (tmpSlowmoCoolDown <= 0 && slowmoCamera) {
			rotationSpeed = rotationSpeed * slowmoAmount;
			slowIstance.gameObject.SetActive(false);
			slowmoCamera = false;
			tmpSlowmoCoolDown = 0;
		} else if (slowmoCamera) {
			StartCoroutine (slowmoCameraCoruotine ());
		}
	}

    /// <summary>
    /// Plays the speed-up cue halfway through slow motion. A cooldown of 6 plays it after 3
    /// seconds.
    /// </summary>
    IEnumerator speedUpCoroutine()
    {
        yield return new WaitForSeconds(tmpSlowmoCoolDown / 2f);

        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.speedUpSound, GameControll.instance.soundControll.transform.position);
        yield break;
      
    }

    /// <summary>
    /// While any tile action or push is still pending, it pins the freeze cooldown to 2 every tenth
    /// of a second. When they finish it sets 0, so the next freeze tick ends the freeze.
    /// </summary>
    IEnumerator keepFreezeCameraCoruotine() {
		yield return new WaitForSeconds(0.1f);
		if (GameControll.instance.executeAllTiles || GameControll.instance.executeOneTile || GameControll.instance.allowOnePush) {
			tmpFreezeCoolDown = 2;		
			StartCoroutine (keepFreezeCameraCoruotine ());
		}else{
			tmpFreezeCoolDown = 0; 
		}
	}

	public void freezeCameraFX(){
		AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.freezeSound, GameControll.instance.soundControll.transform.position);
		mainCam.GetComponent<FrostEffect>().enabled = true;
	}


	public void unFreezeCameraFX(){
		AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.unFreezeSound, GameControll.instance.soundControll.transform.position);
		mainCam.GetComponent<FrostEffect>().enabled = false;
	}

	public void disableKillBox(){
		killBox.gameObject.SetActive (false);
	}

	/// <summary>
	/// Delegates to a coroutine only while the game is running. The coroutine waits, then tweens
	/// the rig back to its start position.
	/// </summary>
	public void resetCamera(float timeToReset){
		if (!GameControll.instance.stop) {
			StartCoroutine(resetCameraCoroutine(timeToReset));
		}
	}

	/// <summary>
	/// Freezes manual and auto motion for the 1.5 s tween so the rotation methods don't fight
	/// iTween. Afterwards it only unfreezes if the camera was not already frozen.
	/// </summary>
	IEnumerator resetCameraCoroutine(float timeToReset){
		float timeOnReset = 1.5f;
		yield return new WaitForSeconds(timeToReset);
		bool wasFrozen = freezeCamera;
		freezeCamera = true;
		Hashtable ht  = new Hashtable();		
		ht.Add("easetype",iTween.EaseType.easeInOutCubic);
		ht.Add("time",timeOnReset);
		ht.Add("position",originalPosition);

		iTween.MoveTo(gameObject, ht);
		yield return new WaitForSeconds(timeOnReset);
		if (!wasFrozen)
			freezeCamera = false;	
		yield break;
	}

	public void resetCameraToHigestChar(float timeToReset){
		if (!GameControll.instance.stop) {
			StartCoroutine(resetCameraToHigestCharCoroutine(timeToReset));
		}
	}

	/// <summary>
	/// Moves the rig to the highest character's height, but never below its start height. It does
	/// nothing when that height is 0 or less.
	/// </summary>
	IEnumerator resetCameraToHigestCharCoroutine(float timeToReset){
		float timeOnReset = 1.5f;
		yield return new WaitForSeconds(timeToReset);
		float tmpPositon = GameControll.instance.towerControll.maxCharHeight();
		if (tmpPositon > 0) {
            if (tmpPositon < originalPosition.y) {
				tmpPositon = originalPosition.y;
			}
			bool wasFrozen = freezeCamera;
			freezeCamera = true;
			Hashtable ht  = new Hashtable();		
			ht.Add("easetype",iTween.EaseType.easeInOutCubic);
			ht.Add("time",timeOnReset);
			ht.Add("position",new Vector3 (originalPosition.x,tmpPositon,originalPosition.z));
			iTween.MoveTo(gameObject, ht);
			yield return new WaitForSeconds(timeOnReset);
			if (!wasFrozen)
				freezeCamera = false;	
		}
		yield break;
	}


	/// <summary>
	/// Unlike the other resets, this one runs even when the game is stopped, so it can move the
	/// camera during the end sequence.
	/// </summary>
	public void resetCameraToWinPosition(float timeToReset){
			StartCoroutine(resetCameraToWinPositionCoroutine(timeToReset));		
	}

	/// <summary>
	/// Tweens only the height, to the crown's win camera point, and keeps the original x and z.
	/// </summary>
	IEnumerator resetCameraToWinPositionCoroutine(float timeToReset){
		float timeOnReset = 1.5f;
		yield return new WaitForSeconds(timeToReset);

		bool wasFrozen = freezeCamera;
		freezeCamera = true;
		Hashtable ht  = new Hashtable();		
		ht.Add("easetype",iTween.EaseType.easeInOutCubic);
		ht.Add("time",timeOnReset);
		ht.Add("position",new Vector3 (originalPosition.x,GameControll.instance.towerControll.crownInstance.GetComponent<CrownControll>().winCameraPosition.position.y,originalPosition.z));
		iTween.MoveTo(gameObject, ht);
		yield return new WaitForSeconds(timeOnReset);
		if (!wasFrozen)
			freezeCamera = false;	
		
		yield break;
	}


	public void onZoom(){
		Screen.orientation = ScreenOrientation.Portrait;
	}


	/// <summary>
	/// Converts the pixel size to inches with the reported dpi. For example, 1080 by 1920 at 480
	/// dpi is 2.25 by 4 inches, a diagonal of about 4.59.
	/// </summary>
	public float DeviceDiagonalSizeInInches ()
	{
		float screenWidth = Screen.width / Screen.dpi;
		float screenHeight = Screen.height / Screen.dpi;

		float diagonalInches = Mathf.Sqrt (Mathf.Pow (screenWidth, 2) + Mathf.Pow (screenHeight, 2));


		return diagonalInches;
	}


	/// <summary>
	/// false pauses all audio and clears the game's sound flag. true resumes audio and sets the
	/// flag.
	/// </summary>
	public void onSound(bool desactiveAudio){
		if (!desactiveAudio) {			
			AudioListener.pause = true;
            GameControll.instance.gameSound = false;
        } else {
			AudioListener.pause = false;
            GameControll.instance.gameSound = true;
        }
	}

	/// <summary>
	/// Landscape uses a narrower field of view and pulls the camera closer on z. Portrait widens
	/// it, lifts and pulls back the camera, and shortens the far clip plane. The offsets differ for
	/// extra-large devices and are always applied to the position saved in Start.
	/// </summary>
	void MyOrientationChangeCode(ScreenOrientation orientation) {
		if (orientation == ScreenOrientation.LandscapeLeft || orientation == ScreenOrientation.LandscapeRight) {
			Camera.main.fieldOfView = 35;

			if (GameControll.instance.extraLargeDevice) {
				Camera.main.transform.localPosition = new Vector3 (camPosition.x + diagonalFix.x, camPosition.y + diagonalFix.y + 0.02f , camPosition.z + diagonalFix.z -1f);
			} else {				
				Camera.main.transform.localPosition = new Vector3 (camPosition.x + diagonalFix.x, camPosition.y + diagonalFix.y, camPosition.z + diagonalFix.z -0.93f);
			}

			tigerControl.MoveTigerHorizontal ();
		} else if (orientation == ScreenOrientation.Portrait || orientation == ScreenOrientation.PortraitUpsideDown) {
			Camera.main.fieldOfView = 45;

			if (GameControll.instance.extraLargeDevice) {				
				Camera.main.transform.localPosition = new Vector3 (camPosition.x + diagonalFix.x , camPosition.y + diagonalFix.y + 0.14f ,camPosition.z + diagonalFix.z -1.7f);
				// The background canvas plane sits just inside the far clip plane, so it is drawn
				// behind the scene without being clipped.
				Camera.main.farClipPlane = 5.62f;
				if (backgroundCanvas != null) {
					backgroundCanvas.planeDistance = 5.61f;
				}
			} else {				
				Camera.main.transform.localPosition = new Vector3 (camPosition.x + diagonalFix.x , camPosition.y + diagonalFix.y + 0.17f, camPosition.z + diagonalFix.z -1.3f);
				Camera.main.farClipPlane = 5.2f;
				if (backgroundCanvas != null) {
					backgroundCanvas.planeDistance = 5.19f;
				}
			}

			tigerControl.MoveTigerVertical ();
		}
	}

	/// <summary>
	/// Returns the first of the four hint slots ready to receive a particle, or the panel itself
	/// when none is ready.
	/// </summary>
	public Transform getHintTarget(){
		for (int x = 0; x < 4; x++) {
			if (gameHuds.mainContionManager.GetComponent<HintsManager>().m_hintsArray [x].GetComponent <Hint>().readyForParticle) {
				return gameHuds.mainContionManager.GetComponent<HintsManager>().m_hintsArray [x].transform;
			}
		}
		return GameControll.instance.cameraControll.gameHuds.mainContionManager.transform;
	}

	/// <summary>
	/// Scales the shake by strength. At 0.1, duration is 2.5 s, vibrato is 11, and the offset is
	/// 0.1 on x and z only.
	/// </summary>
	public void shakeCameraPosition(float streng){
		float duration = 1.5f + streng*10;
		int vibrato = 6 + (int)(streng * 50);
		Camera.main.DOShakePosition (duration, new Vector3 (1f, 0f, 1f) * streng, vibrato, 90, true);
	}

    void OnApplicationQuit(){
        
	}

	void OnApplicationFocus(bool pauseStatus){
	}

	/// <summary>
	/// Extra counts shown on top of each power-up's counter while it is unlimited, indexed 0 to 4
	/// like the HUD slots. Update zeroes each one once its free period ends.
	/// </summary>
	[HideInInspector]
    public int[] extraInfinitePowCounter = new int[5];
}
