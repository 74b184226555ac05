/*
 * Runs the in-game tutorial prompts. It locks power-up HUD buttons until their unlock levels,
 * shows a tiger dialog window, and animates a 2D hand, a 3D hand and a sliding avatar with a
 * speech bubble, using iTween. Progress is held in tutorialLevel and tutorialIndex. Each mark
 * method checks them before starting, and the clean methods advance tutorialIndex and often chain
 * straight into the next mark, so selection leads to drag, then stamina. The busy flag keeps the
 * timed prompts apart: the coin, time, portrait and power-up prompts will not start while it is
 * set. Dialog text comes from tutorialsDialogBase by string key, and some keys are built as
 * key+"1" or key+"2".
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;


public partial class GameTutorial : MonoBehaviour {

	/// <summary>
	/// Each power-up whose unlock level is above maxLevel is locked the same way. Its button is
	/// made non-interactable, its count text is blanked, its lock overlay is shown and its
	/// selection highlight is made transparent. The test is strict less-than, so a player whose
	/// maxLevel equals the unlock level keeps the button. For example, with maxLevel 3 and
	/// tutorialTNTOnLevel 5, the area button is locked. Nothing here re-enables a button.
	/// </summary>
	public void disablePowerUps() {

		// Special events and DLC maps skip all locking and leave every power-up as it is.
		if (!GameControll.instance.specialEvent && !GameControll.instance.dlcMap) {

			if (GameControll.instance.maxLevel < GameControll.instance.tutorialUnicornOnLevel) {
				
				// Lock slots map as follows: locks[4] is the color power-up, 3 is area, 2 is col,
				// 1 is row and 0 is block. Keep this order if a power-up is added or moved.
				GameControll.instance.cameraControll.gameHuds.colorPUButton.GetComponent<Button>().interactable = false;
				GameControll.instance.cameraControll.gameHuds.colorPUText.text = "";
				
				GameControll.instance.cameraControll.gameHuds.locks[4].gameObject.SetActive(true);
				// A colour with zero alpha hides the selection feedback without deactivating its
				// object.
				GameControll.instance.cameraControll.gameHuds.colorPUSeectionFB.color  = new Color(0,0,0,0);
				
			}
			
			if (GameControll.instance.maxLevel < GameControll.instance.tutorialTNTOnLevel) {
				
				GameControll.instance.cameraControll.gameHuds.areaPUButton.GetComponent<Button>().interactable = false;
				GameControll.instance.cameraControll.gameHuds.areaPUText.text = "";
				
				GameControll.instance.cameraControll.gameHuds.locks[3].gameObject.SetActive(true);
				GameControll.instance.cameraControll.gameHuds.areaPUSeectionFB.color  = new Color(0,0,0,0);
				
			}
			
			if (GameControll.instance.maxLevel < GameControll.instance.tutorialHammerOnLevel) {
				
				GameControll.instance.cameraControll.gameHuds.colPUButton.GetComponent<Button>().interactable = false;
				GameControll.instance.cameraControll.gameHuds.colPUText.text = "";

				GameControll.instance.cameraControll.gameHuds.locks[2].gameObject.SetActive(true);
				GameControll.instance.cameraControll.gameHuds.colPUSeectionFB.color  = new Color(0,0,0,0);
								
			}
			
			if (GameControll.instance.maxLevel < GameControll.instance.tutorialPlaneOnLevel) {
								
				GameControll.instance.cameraControll.gameHuds.rowPUButton.GetComponent<Button>().interactable = false;
				GameControll.instance.cameraControll.gameHuds.rowPUText.text = "";
				
				GameControll.instance.cameraControll.gameHuds.locks[1].gameObject.SetActive(true);

				GameControll.instance.cameraControll.gameHuds.rowPUSeectionFB.color  = new Color(0,0,0,0);
				
			}
			
			if (GameControll.instance.maxLevel < GameControll.instance.tutorialWandOnLevel) {
				
				GameControll.instance.cameraControll.gameHuds.blockPUButton.GetComponent<Button>().interactable = false;
				GameControll.instance.cameraControll.gameHuds.blockPUText.text = "";
				
				GameControll.instance.cameraControll.gameHuds.locks[0].gameObject.SetActive(true);

				GameControll.instance.cameraControll.gameHuds.blockPUSeectionFB.color  = new Color(0,0,0,0);

			}
						
		}
		
	}

	public void disableTutorialDragDefend() {
						
		// && binds tighter than ||, so these are three separate level/index pairs: level 1 at
		// index 3, level 3 at index 4 and level 7 at index 3. Any other combination does nothing.
		if (GameControll.instance.level == 1 && tutorialIndex==3 || GameControll.instance.level == 3 && tutorialIndex==4 || GameControll.instance.level == 7 && tutorialIndex==3) {	
			showTutorialDefend();
		}
		
	}

	public void onDialogWindowOk() {

		// The OK button takes the same path as a qualifying drag: it moves the defend tutorial on
		// through showTutorialDefend.
		showTutorialDefend();

	}
	

	/// <summary>
	/// Places and shows the tiger dialog. Extra-large devices get scale 0.85 and a base y of -150,
	/// other devices scale 1 and a base y of -200, and centered windows use a base of 0.
	/// displacement is added in every case, so a normal device with displacement 50 that is not
	/// centered ends at y -150. The x and z positions are kept.
	/// </summary>
	public void showDialogWindow(bool buttonOK, string textToShow, string dir, bool center = false, float displacement=0f) {
	
		GameControll.instance.cameraControll.tigerControl.tigerTutorialSound();

		if (GameControll.instance.extraLargeDevice) {

			dialogWindow.localScale = new Vector3 (0.85f,0.85f,0.85f);

			if (!center) {
				dialogWindow.localPosition = new Vector3(dialogWindow.localPosition.x, -150f + displacement, dialogWindow.localPosition.z);
			} else {
				dialogWindow.localPosition = new Vector3(dialogWindow.localPosition.x, 0 + displacement, dialogWindow.localPosition.z);
			}		

		} else {

			if (!center) {
				dialogWindow.localPosition = new Vector3(dialogWindow.localPosition.x, -200f + displacement, dialogWindow.localPosition.z);
			} else {
				dialogWindow.localPosition = new Vector3(dialogWindow.localPosition.x, 0 + displacement, dialogWindow.localPosition.z);
			}		

			dialogWindow.localScale = new Vector3 (1f,1f,1f);

		}

		dialogWindow.gameObject.SetActive(true);

		chooseTigerDirection(dir);

		// The OK button is shown only when the caller wants the player to confirm; otherwise the
		// window is dismissed by code.
		if (buttonOK) {
			dialogOkButton.gameObject.SetActive(true);
		} else {
			dialogOkButton.gameObject.SetActive(false);
		}
		
		dialogText.text = textToShow;
	}

	public void hideDialogWindow() {

		dialogWindow.gameObject.SetActive(false);
		dialogOkButton.gameObject.SetActive(false);
		// The text is cleared so old text cannot flash the next time the window opens.
		dialogText.text = "";

	}

	/// <summary>
	/// Removes every defend-tutorial prompt at once: the tap text, the dialog, the tower mask
	/// together with its camera freeze, and both hands.
	/// </summary>
	public void cleanTutorialDefend() {
				
		GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(false); 

		hideDialogWindow ();
		unMasckTower ();
				
		stopHand3d ();
		stopHand ();

	}
	
	public void masckTower() {
		
		// Freezing the camera is tied to showing the mask, and unMasckTower releases it under the
		// same null check. Freeze and release therefore always come in pairs.
		if (towerMask != null) {
			towerMask.gameObject.SetActive (true);
			GameControll.instance.cameraControll.doFreezeCamera ();
		}
		
	}
	
	public void unMasckTower() {
		
		if (towerMask != null) {
			towerMask.gameObject.SetActive (false);		
			GameControll.instance.cameraControll.doReleaseCamera();
		}

	}

	public void tutorialMarkBlock(Vector3 positionB) {

		GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(true); 
		// worldToUISpace turns the world point into a UI position so the tap label sits over the
		// 3D block the hand points at.
		GameControll.instance.cameraControll.gameHuds.textTap.position = worldToUISpace(positionB);

		hand3d.transform.position = positionB;
		// Starts a looping pulse; it keeps running until stopHand3d stops iTween on hand3d.
		beatCoroutine3d();
		
	}
	
	public void tutorialUnMarkBlock(Vector3 position) {

		// The position argument is not used; this only hides the label and parks the 3D hand.
		GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(false); 

		stopHand3d ();
			
	}
	
	public void tutorialMarkSelectionPath(Vector3[] pathToFollow) {

		// Path hints exist only for tutorial levels 1 and 6, and only while a 3D hand object
		// exists.
		if (tutorialLevel == 1 || tutorialLevel == 6) {

			if (hand3d != null) {

				StartCoroutine(markSelectionPathCoroutine(pathToFollow));

				if (GameControll.instance.typeGameplay == GameControll.gamplayType.FreeAttack) {

					if (tutorialLevel==1){
						showAvatarOnRight ("select1", 1.5f);	
					}

					// On level 6 the hint turns into a pointer at the push button. hand3d is
					// hidden here, although its path tween still runs, and tutorialCleanPowerUp
					// turns it back on.
					if (GameControll.instance.level == 6 && tutorialLevel==6)	{				
						
						showAvatarOnRight("push1", 1.5f);
						pointToLeft(pushButton);
						hand3d.gameObject.SetActive(false);
							
					}

				} else {

					// Gameplay types other than FreeAttack get the "select2" text instead.
					showAvatarOnRight ("select2", 1.5f);

				}
				
			}

		}
		
	}

	public void tutorialCleanSelectionPath() {

		// The FreeAttack branch covers two cases: tutorial 1 at its first step, and level 6.
		if ((tutorialLevel==1 && tutorialIndex==0) || (GameControll.instance.level==6 && tutorialLevel==6)) {
			
			if (GameControll.instance.typeGameplay == GameControll.gamplayType.FreeAttack) {

				stopHand3d ();
				
				// On tutorial 1 this moves from 0 to 1, the index tutorialCleanDragTower waits
				// for. tutorialMarkDragTower then shows the next hint right away.
				tutorialIndex = tutorialIndex+1;
				
				if (tutorialLevel==1){
					tutorialMarkDragTower();
				} else {
					// Level 6 jumps to index 3, the value tutorialMarkPowerUp needs before it will
					// run.
					tutorialIndex = 3;
				}

				hideAvatarOnRight();

			}
			
		}

		// In Defend mode, tutorial 1 skips the drag and stamina steps and goes straight to index
		// 4, which tutorialMarkHealth requires.
		if (tutorialLevel==1 && tutorialIndex==0 && GameControll.instance.typeGameplay == GameControll.gamplayType.Defend) {
		
			stopHand3d ();

			tutorialIndex = 4;

			hideAvatarOnRight();

		}

	}

	IEnumerator markSelectionPathCoroutine(Vector3[] pathToFollow) {

		// The 2-second wait gives the avatar, which appears after 1.5 seconds, time to show before
		// the hand moves.
		yield return new WaitForSeconds(2);
		
		// Loops hand3d along the given path every 1.5 seconds at constant speed, always facing the
		// main camera, until stopHand3d calls iTween.Stop.
		iTween.MoveTo (hand3d	,	iTween.Hash(	"path",			pathToFollow,
		                                "time",		 	1.5f,
		                                "movetopath",	false,
		                                "easetype",		iTween.EaseType.linear,
		                                "looptype",		iTween.LoopType.loop,
		                                "looktarget",	Camera.main.transform));

	}
	
	public void stopHand3d() {
		
		if (hand3d != null) {
			// iTween.Stop ends both the path loop and the pulse on hand3d. The hand is then parked
			// at the world origin and the tap label is hidden.
			iTween.Stop (hand3d);
			hand3d.transform.position = new Vector3(0,0,0);
			GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(false);
		}

	}

	public void stopHand() {

		if (hand3d != null) {
			// Stops the 2D hand's tweens, parks it, hides all three pointer sprites and clears
			// helpDrag. This undoes both markDragTowerCoroutine and the pointTo methods.
			iTween.Stop (hand);
			hand.transform.position = new Vector3(0,0,0);

			handPointLeft.gameObject.SetActive (false);
			handPointRight.gameObject.SetActive (false);
			handPointDown.gameObject.SetActive (false);
			helpDrag = false;
			GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(false);
		}

	}
	
	/// <summary>
	/// Not a coroutine. It starts a looping iTween punch scale on the 2D hand, growing x and y by
	/// 0.2 for 0.5 seconds after a 0.75-second delay, and returns at once.
	/// </summary>
	public void beatCoroutine() {
		
		Hashtable args = new Hashtable();
		
		args.Add("amount", new Vector3(0.2f, 0.2f, 0));
		args.Add("delay", 0.75f);
		args.Add("looptype", iTween.LoopType.loop);
		args.Add("time", 0.5f);
		
		iTween.PunchScale (hand.gameObject, args);
		
	}
	

	/// <summary>
	/// Same pulse as beatCoroutine, applied to the 3D hand.
	/// </summary>
	public void beatCoroutine3d() {
		
		Hashtable args = new Hashtable();
		
		args.Add("amount", new Vector3(0.2f, 0.2f, 0));
		args.Add("delay", 0.75f);
		args.Add("looptype", iTween.LoopType.loop);
		args.Add("time", 0.5f);
		
		iTween.PunchScale (hand3d.gameObject, args);

	}						

	// 1 - dragTutorial
	public void tutorialMarkDragTower () {

		// Only tutorial 1 has the drag hint. The avatar appears on the left after 1.5 seconds and
		// the hand starts moving after 2.
		if (tutorialLevel == 1) {

			StartCoroutine(markDragTowerCoroutine(2f));
			showAvatarOnLeft("drag1",1.5f);
			
		}

	}

	public void tutorialCleanDragTower() {

		// markDrag is set only once the drag animation has actually started. A drag made before
		// the hint appears therefore does not move the tutorial on.
		if (tutorialLevel==1 && tutorialIndex==1 && markDrag) {

			tutorialIndex = tutorialIndex+1;

			stopHand();

			// Called straight after the index becomes 2, which is exactly what tutorialMarkStamina
			// checks for.
			tutorialMarkStamina();
			
		}

	}

	public void markDragTower() {

		// Replays the drag hint with a shorter 1-second lead-in and no avatar.
		StartCoroutine(markDragTowerCoroutine(1f));
		
	}

	IEnumerator markDragTowerCoroutine(float waitTime) {
	
		yield return new WaitForSeconds(waitTime);

		helpDrag = true;
				
		// Moves the hand from dragLeft to dragRight in 2 seconds per leg and back again
		// (ping-pong). The two points are read once, so later HUD movement is not followed.
		iTween.MoveTo (	hand,	iTween.Hash(	"path",			new Vector3[] {GameControll.instance.cameraControll.gameHuds.dragLeft.transform.position, GameControll.instance.cameraControll.gameHuds.dragRight.transform.position},
                         "time",		 	2f,
                         "movetopath",	false,
                        "easetype",		iTween.EaseType.easeInOutCubic,
                        "looptype",		iTween.LoopType.pingPong));
		
		yield return new WaitForSeconds(0.1f);
				
		handPointLeft.gameObject.SetActive (true);
		handPointRight.gameObject.SetActive (false);
		handPointDown.gameObject.SetActive (false);

		// Set last, about 0.1 seconds after the tween starts, so tutorialCleanDragTower and
		// tutorialMarkStamina accept a drag only once the hint is visible.
		markDrag = true;
						
	}

	/// <summary>
	/// Compares only the key sets of two Hashtables; values are ignored. It returns true only when
	/// the counts match and every key of A is matched in B. Mismatches are logged. For example, A
	/// {x,y} and B {x,z} have equal counts, y is not matched, it is logged and the result is false.
	/// </summary>
	public bool equalHash(Hashtable hashA, Hashtable hashB) {
		
		if (hashA.Count == hashB.Count) {
			
			foreach (DictionaryEntry pairA in hashA) {
				bool found = false;
				foreach (DictionaryEntry pairB in hashB) {
					if (pairA.Key == pairB.Key) {
						found = true;
					}
				}
				if (!found) {
					Debug.Log ("==>> Diferent name on keys (hash A is diferent from B) Not found in A: " + pairA.Key);
					return false; 
				}
			}
			
			Debug.Log ("==>> Hash is fine (hash A is equal to B)");
			return true;
			
		}

		// When A has fewer keys, every key of B without a match in A is logged before returning
		// false.
		if (hashA.Count < hashB.Count) {
			
			Debug.Log ("==>> Diferent number of keys (hash A is missing keys)");
			
			foreach (DictionaryEntry pairB in hashB) {
				bool found = false;
				foreach (DictionaryEntry pairA in hashA) {
					if (pairB.Key == pairA.Key) {
						found = true;
					}
				}
				if (!found) {
					Debug.Log ("====>>>> Diferent name on keys (hash A is diferent from B) Not found in A: " + pairB.Key);
				}
			}

			return false;
			
		}

		// Only reached when A has more keys than B: each unmatched key of A is logged and the
		// result is always false.
		foreach (DictionaryEntry pairA in hashA) {
			bool found2 = false;
			foreach (DictionaryEntry pairB in hashB) {
				if (pairA.Key == pairB.Key) {
					found2 = true;
				}
			}
			if (!found2) {
				Debug.Log ("====>>>> Diferent name on keys (hash A is diferent from B) Not found in B: " + pairA.Key);
			}
		}

		Debug.Log ("==>> Diferent number of keys (hash B is missing keys)");
		
		return false;
		
	}						

	// 2 - staminaTutorial
	public void tutorialMarkStamina() {
		
		// The avatar from the drag step is still on screen, so only the bubble text is swapped to
		// "drain1" rather than bringing in a new avatar.
		if (tutorialLevel==1 && tutorialIndex==2 && markDrag) {
			
			StartCoroutine(markStaminaCoroutine());	
			changeDialog("drain1");
			
		}	
		
	}
	
	IEnumerator markStaminaCoroutine() {
		
		yield return new WaitForSeconds(1f);

		pointToRight (staminaLevel);

		yield return new WaitForSeconds(5);

		// Index 3 opens the coin counter, time counter and portrait prompts, which all need an
		// index of at least 3.
		tutorialIndex = tutorialIndex+1;
		stopHand();
		hideAvatarOnLeft();
		
	}

	// 3 - healthTutorial
	public void tutorialMarkHealth() {
		
		// Index 4 is set only by the Defend branch of tutorialCleanSelectionPath, so this health
		// hint belongs to the Defend run of tutorial 1.
		if (tutorialLevel==1 && tutorialIndex==4) {
			
			StartCoroutine(markHealthCoroutine());	
			showAvatarOnLeft("health1",1.5f);
			
		}	
		
	}
	
	IEnumerator markHealthCoroutine() {	
		
		yield return new WaitForSeconds(1f);

		pointToRight (healthLevel);

		yield return new WaitForSeconds(5);

		// Moves the index from 4 to 5, which closes this prompt.
		tutorialIndex = tutorialIndex+1;
		stopHand();
		hideAvatarOnLeft();
		
	}

	public void tutorialMarkCoinCounter() {
		
		// StartCoroutine runs the coroutine until its first yield before returning.
		// showCoinCounter and busy are therefore already set if this is called again straight
		// away, and the prompt shows only once.
		if (!showCoinCounter && tutorialLevel == 1 && tutorialIndex==3 && !busy) {

			StartCoroutine(markCoinCounterCoroutine());	

		}	
		
	}
	
	IEnumerator markCoinCounterCoroutine() {	

		showCoinCounter = true;
		busy = true;

		showAvatarOnRight("coin1", 0.1f);

		yield return new WaitForSeconds(0.5f);

		pointToRight (coinCounter);

		yield return new WaitForSeconds(5);

		stopHand();
		hideAvatarOnRight();

		// Clearing busy after about 5.5 seconds lets the next gated prompt start.
		busy = false;

	}

	public void tutorialMarkTimeCounter() {

		// Unlike the coin prompt, this one runs on any tutorial level up to 5, once the index is 3
		// or more.
		if (!showTimeCounter && tutorialLevel <= 5 && tutorialIndex>=3 && !busy) {

			StartCoroutine(markTimeCounterCoroutine());	

		}	
		
	}
	
	IEnumerator markTimeCounterCoroutine() {	

		showTimeCounter = true;
		busy = true;

		showAvatarOnRight("time1", 0.1f);
		
		yield return new WaitForSeconds(0.5f);
		
		pointToRight (timeCounter);
		
		yield return new WaitForSeconds(5);
		
		stopHand();
		hideAvatarOnRight();
		
		busy = false;
		
	}
	
	public void tutorialMarkPortrait(Transform portrait, bool left) {

		// Shown only on tutorial levels 1 and 2, and only once, guarded by showPortrait.
		if (!showPortrait && tutorialLevel <= 2 && tutorialIndex>=3 && !busy) {

			StartCoroutine(markPortraitCoroutine(portrait, left));	

		}	
		
	}

	IEnumerator markPortraitCoroutine(Transform portrait, bool left) {	
		
		showPortrait = true;
		busy = true;
		
		// The avatar appears on the side opposite the portrait, so it does not cover it.
		if (!left) {
			showAvatarOnLeft("compass1", 0.25f);
		} else {
			showAvatarOnRight("compass1", 0.25f);
		}
		
		yield return new WaitForSeconds(0.5f);

		// Parenting the hand to the portrait makes it follow the portrait while the hint is
		// showing. The local offsets below are in the portrait's space.
		hand3d.transform.parent = portrait;
		hand3d.transform.rotation = portrait.rotation;

		if (left) {
			hand3d.transform.localPosition = new Vector3 (-0.3f, -0.3f, 0.1f);
		} else {
			hand3d.transform.localPosition = new Vector3 (0.3f, -0.3f, -0.1f);
			// For a right-side portrait the hand is mirrored in x and turned 90° so it points back
			// toward the portrait.
			hand3d.transform.Rotate (new Vector3 (0f, 0f, 90f));
		}
					
		yield return new WaitForSeconds(5);

		stopHand3d();

		if (!left) {
			hideAvatarOnLeft ();
		} else {
			hideAvatarOnRight ();
		}

		// Detached after stopHand3d has parked it, so later world placements of hand3d are not
		// moved by the portrait.
		hand3d.transform.parent = null;
		
		busy = false;
		
	}

	public void tutorialMarkPowerUp() {

		// Runs only on the level that is the current tutorial level, only for tutorial level 4 or
		// higher, only at index 3 and only when nothing else is busy.
		if (tutorialLevel >= 4 && tutorialLevel == GameControll.instance.level && tutorialIndex == 3 && !busy) {

			switch (tutorialLevel) {

			case 4:

				// The count is incremented once when it is at or below zero, so 0 becomes 1 and
				// the player has something to use. Counts above zero are left as they are.
				if (GameControll.instance.freezeCount <= 0) {
					GameControll.instance.freezeCount++;
				}

				StartCoroutine(markPowerUpCoroutine(freezeButton, "freeze"));	

				break;

			case 5:

				if (GameControll.instance.inverseCount <= 0) {
					GameControll.instance.inverseCount++;
				}

				StartCoroutine(markPowerUpCoroutine(reverseButton, "reverse"));	

				break;

			// Level 6 only grants the charge here. Its hint comes from tutorialMarkSelectionPath,
			// which shows "push1" and points at pushButton.
			case 6:

				if (GameControll.instance.oneTileCount <= 0) {
					GameControll.instance.oneTileCount++;
				}

				break;

			case 7:

				if (GameControll.instance.slowmoCounter <= 0) {
					GameControll.instance.slowmoCounter++;
				}

				StartCoroutine(markPowerUpCoroutine(slowButton, "slow"));

				break;

			case 8:

				if (GameControll.instance.allTilesCount <= 0) {
					GameControll.instance.allTilesCount++;
				}

				StartCoroutine(markPowerUpCoroutine(swapButton, "swap"));

				break;

			case 9:

				if (GameControll.instance.chainSelectionCounter <= 0) {
					GameControll.instance.chainSelectionCounter++;
				}

				StartCoroutine(markPowerUpCoroutine(chainButton, "chain"));

				break;

			}	
			
		} else {

			// Outside the tutorial step, a player whose maxLevel and current level are both 6
			// still gets a one-tile charge when they have none.
			if (GameControll.instance.maxLevel == 6 && GameControll.instance.level == 6  && GameControll.instance.oneTileCount <= 0) {
				GameControll.instance.oneTileCount++;
			}

		}

	}

	IEnumerator markPowerUpCoroutine(Transform target, string dialogKey) {	
		
		// busy is not cleared here. It stays set until tutorialCleanPowerUp's coroutine ends, so
		// the other gated prompts wait until the power-up has been used.
		busy = true;
				
		// For example, key "freeze" shows "freeze1" now, and tutorialCleanPowerUp later shows
		// "freeze2".
		showAvatarOnRight (dialogKey+"1", 1.5f);

		yield return new WaitForSeconds(2f);
		
		pointToLeft (target);
		
	}

	public void tutorialCleanPowerUp(string dialogKey) {

		StartCoroutine(tutorialCleanPowerUpCoroutine(dialogKey));

		// hand3d is turned back on because the level 6 push hint deactivated it.
		if (hand3d != null) {
			hand3d.gameObject.SetActive (true);
		}

	}

	IEnumerator tutorialCleanPowerUpCoroutine(string dialogKey) {	
		
		stopHand();

		changeDialog(dialogKey+"2");

		yield return new WaitForSeconds(5);

		// For "push" the avatar is left on screen after the follow-up text.
		if (dialogKey != "push") {
			hideAvatarOnRight ();
		}

		busy = false;

	}

	public void pointToRight(Transform target) {

		GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(false); 
		
		// Moves the 2D hand onto the target's world position, shows only the right-pointing sprite
		// and starts the pulse. pointToLeft and pointToDown differ only in which sprite is shown.
		hand.transform.position = target.position;
		
		handPointRight.gameObject.SetActive (true);
		handPointLeft.gameObject.SetActive (false);
		handPointDown.gameObject.SetActive	(false);

		beatCoroutine ();

	}

	public void pointToRightDisplacementY(Transform target, float dispY) {

		GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(false); 

		hand.transform.position = new Vector3(target.position.x, target.position.y, target.position.z);
		// Shifts the hand by half of dispY in local space after placing it, so a dispY of 40
		// raises it by 20 local units.
		hand.transform.localPosition = new Vector3(hand.transform.localPosition.x, hand.transform.localPosition.y + dispY/2, hand.transform.localPosition.z);
				
		handPointRight.gameObject.SetActive (true);
		handPointLeft.gameObject.SetActive (false);
		handPointDown.gameObject.SetActive	(false);

		beatCoroutine ();
		
	}

	public void pointToLeft(Transform target) {

		GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(false); 

		hand.transform.position = target.position;

		handPointLeft.gameObject.SetActive (true);
		handPointRight.gameObject.SetActive (false);
		handPointDown.gameObject.SetActive	(false);

		beatCoroutine ();

	}

	public void pointToDown(Transform target) {

		GameControll.instance.cameraControll.gameHuds.textTap.gameObject.SetActive(false); 
				
		hand.transform.position = target.position;
		
		handPointLeft.gameObject.SetActive (false);
		handPointRight.gameObject.SetActive (false);
		handPointDown.gameObject.SetActive	(true);
		
		beatCoroutine ();
		
	}

	public void showAvatarOnRight(string dialogKey, float delay) {

		// The text is set at once, before the avatar slides in. A missing key, or a value that is
		// not a string, gives null here.
		dialog.text =  GameControll.instance.dataBase.tutorialsDialogBase[dialogKey] as string; 

		StartCoroutine(showAvatarOnRightCoroutine(delay));	

	}

	IEnumerator showAvatarOnRightCoroutine(float delay) {

		yield return new WaitForSeconds(delay);

		avatar.gameObject.SetActive(true);

		avatar.localScale = new Vector3(1, 1, 1);
		// Starts off screen at 4/3 of the screen width and slides to 5/6 of it. With a width of
		// 1200, that is from 1600 to 1000 in 0.75 seconds. The avatar's y position is kept.
		avatar.position = new Vector3(Screen.width + Screen.width/3f, avatar.position.y, 0);

		iTween.MoveTo (	avatar.gameObject,	iTween.Hash(	"position",			new Vector3(Screen.width/2 + Screen.width/3f,avatar.position.y,0),
		                                 "time",		 		0.75f,
		                                 "movetopath",		false,
		                                 "easetype",		iTween.EaseType.easeInCubic));

		yield return new WaitForSeconds(1f);

		AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, GameControll.instance.soundControll.transform.position);

		Hashtable args = new Hashtable();

		// After the 1-second wait the bubble pops to full size with an elastic ease, so it appears
		// only after the avatar has stopped.
		args.Add("easetype", iTween.EaseType.easeOutElastic);
		args.Add("time", 1f);
		args.Add("scale", new Vector3(1, 1, 1));

		iTween.ScaleTo(dialogBack.gameObject, args);
		
	}

	public void hideAvatarOnRight() {

		StartCoroutine(hideAvatarOnRightCoroutine());

	}

	IEnumerator hideAvatarOnRightCoroutine() {
				
		AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, GameControll.instance.soundControll.transform.position);

		Hashtable args = new Hashtable();
		
		args.Add("easetype", iTween.EaseType.linear);
		args.Add("time", 0.25f);
		// The bubble shrinks to zero before the avatar leaves. A later show or changeDialog grows
		// it from this size.
		args.Add("scale", new Vector3(0, 0, 0));
		
		iTween.ScaleTo(dialogBack.gameObject, args);

		yield return new WaitForSeconds(0.5f);

		iTween.MoveTo (	avatar.gameObject,	iTween.Hash(	"position",			new Vector3(Screen.width + Screen.width/3f,avatar.position.y,0),
		                                 "time",		 		0.75f,
		                                 "movetopath",		false,
		                                 "easetype",		iTween.EaseType.easeInCubic));

		// Waiting 0.76 seconds, just longer than the 0.75-second slide, means the avatar is
		// deactivated only after it has fully left the screen.
		yield return new WaitForSeconds(0.76f);

		avatar.gameObject.SetActive(false);

	}

	public void showAvatarOnLeft(string dialogKey, float delay) {

		dialog.text =  GameControll.instance.dataBase.tutorialsDialogBase[dialogKey] as string; 

		StartCoroutine(showAvatarOnLeftCoroutine(delay));	

	}
	
	IEnumerator showAvatarOnLeftCoroutine(float delay) {

		yield return new WaitForSeconds(delay);

		avatar.gameObject.SetActive(true);

		// The left variant mirrors the avatar with an x scale of -1. It slides from -1/3 to about
		// 1/6 of the width, so with a width of 1200 that is from -400 to 200.
		avatar.localScale = new Vector3(-1, 1, 1);
		avatar.position = new Vector3(-Screen.width/3f, avatar.position.y, 0);

		iTween.MoveTo (	avatar.gameObject,	iTween.Hash(	"position",			new Vector3(Screen.width/2 - Screen.width/3f,avatar.position.y,0),
		                                 "time",		 		0.75f,
		                                 "movetopath",		false,
		                                 "easetype",		iTween.EaseType.easeInCubic));

		yield return new WaitForSeconds(1f);
		
		AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, GameControll.instance.soundControll.transform.position);
		
		Hashtable args = new Hashtable();
		
		args.Add("easetype", iTween.EaseType.easeOutElastic);
		args.Add("time", 1f);
		// The bubble is mirrored too, so its text and tail match the left-side avatar.
		args.Add("scale", new Vector3(-1, 1, 1));
		
		iTween.ScaleTo(dialogBack.gameObject, args);
		
	}

	public void hideAvatarOnLeft() {
		
		StartCoroutine(hideAvatarOnLeftCoroutine());
		
	}
	
	IEnumerator hideAvatarOnLeftCoroutine() {
		
		AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, GameControll.instance.soundControll.transform.position);
		
		Hashtable args = new Hashtable();
		
		args.Add("easetype", iTween.EaseType.linear);
		args.Add("time", 0.25f);
		args.Add("scale", new Vector3(0, 0, 0));
		
		iTween.ScaleTo(dialogBack.gameObject, args);
		
		yield return new WaitForSeconds(0.5f);
		
		// Slides back to the left starting point of -1/3 of the width before deactivating.
		iTween.MoveTo (	avatar.gameObject,	iTween.Hash(	"position",			new Vector3(-Screen.width/3f,avatar.position.y,0),
		                                 "time",		 		0.75f,
		                                 "movetopath",		false,
		                                 "easetype",		iTween.EaseType.easeInCubic));
		
		yield return new WaitForSeconds(0.76f);
		
		avatar.gameObject.SetActive(false);
		
	}


	public void changeDialog(string dialogKey) {
		
		StartCoroutine(changeDialogCoroutine(dialogKey));
		
	}
	
	IEnumerator changeDialogCoroutine(string dialogKey) {

		// Stores the bubble's current x scale, 1 on the right or -1 on the left, so the bubble
		// grows back with the same mirroring.
		float tmp = dialogBack.localScale.x;

		AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, GameControll.instance.soundControll.transform.position);

		Hashtable args = new Hashtable();
		
		args.Add("easetype", iTween.EaseType.linear);
		args.Add("time", 0.25f);
		args.Add("scale", new Vector3(0, 0, 0));
		
		iTween.ScaleTo(dialogBack.gameObject, args);

		yield return new WaitForSeconds(0.5f);

		// The text is swapped only after the bubble has been at zero scale for a while, so the
		// player never sees the text change.
		dialog.text =  GameControll.instance.dataBase.tutorialsDialogBase[dialogKey] as string; 

		AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, GameControll.instance.soundControll.transform.position);

		Hashtable args2 = new Hashtable();
		
		args2.Add("easetype", iTween.EaseType.easeOutElastic);
		args2.Add("time", 1f);
		args2.Add("scale", new Vector3(tmp, 1, 1));
		
		iTween.ScaleTo(dialogBack.gameObject, args2);
		
	}

	/* Explain new NPC on specific map */
	public void tutorialExplainNewNPC() {
		
		// In FreeAttack, levels 11, 21, 31 and 41 introduce archers, goblins, fauns and spiders.
		// Other gameplay types get second texts for fauns and spiders on levels 35 and 45. Unlike
		// the other prompts, this does not check busy.
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.FreeAttack && tutorialLevel == GameControll.instance.level) {		

			// archers
			if (tutorialLevel==11){
				StartCoroutine (explainNewNPCCoroutine("archer1"));
			}
			
			// goblin
			if (tutorialLevel==21){
				StartCoroutine (explainNewNPCCoroutine("goblin1"));
			}
			
			// faun
			if (tutorialLevel==31){
				StartCoroutine (explainNewNPCCoroutine("fauno1"));
			}
			
			// spider
			if (tutorialLevel==41){
				StartCoroutine (explainNewNPCCoroutine("spider1"));
			}
								
		} else {
	     
			if (tutorialLevel == GameControll.instance.level) {
		
				// faun
				if (tutorialLevel==35){
					StartCoroutine (explainNewNPCCoroutine("fauno2"));
				}

				// spider
				if (tutorialLevel==45){
					StartCoroutine (explainNewNPCCoroutine("spider2"));
				}

			}
		}
		
	}

	IEnumerator explainNewNPCCoroutine(string dialogKey) {

		// Holds busy for about 7 seconds so the gated prompts do not overlap the introduction.
		busy = true;

		stopHand ();
				
		showAvatarOnRight (dialogKey,1.5f);
		
		yield return new WaitForSeconds(7);
			
		hideAvatarOnRight();		
						
		busy = false;

	}

	public void tutorialExplainNoNPC() {

		StartCoroutine (explainNoNPCCoroutine());

	}

	IEnumerator explainNoNPCCoroutine() {
				
		busy = true;
		
		stopHand ();
		
		// The avatar enters after 3 seconds, and "nochar2" replaces the text after 7. The avatar
		// leaves after another 7, keeping busy set for about 14 seconds in total.
		showAvatarOnRight ("nochar1",3f);
		
		yield return new WaitForSeconds(7);
		
		changeDialog("nochar2");
		
		yield return new WaitForSeconds(7);
				
		hideAvatarOnRight ();

		busy = false;

	}

	
	public void tutorialExplainMapTutorial() {
		
		// Starts the map tutorial sequence in explainMapTutorialCoroutine, with no level or busy
		// check here.
		StartCoroutine (explainMapTutorialCoroutine());

	}
}
