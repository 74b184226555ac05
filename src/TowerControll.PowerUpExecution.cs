/*
 * Carries out the power-ups the player arms and the block power-ups that fire inside chains on the
 * tower grid. executePowerUP is the entry point: it charges a move, then acts on the first set
 * executeXPU flag on GameControll.instance, either selecting blocks and starting a coroutine (air
 * drier, plane, hammer) or firing at once (TNT, color). Each path ends by resetting its HUD and
 * flag, then spending a stored charge saved to PlayerPrefs or using up a tutorial or infinite use,
 * and counting achievements. calcPowerCombo turns the selected power-ups into a two-digit code
 * that forceFirePowerUp maps to selection, particles, sound and win-condition credit.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class TowerControll : MonoBehaviour {
	#region powerups setup
	/// <summary>
	/// Air-drier power-up on one block b. After the shovel effect and two one-second waits in a
	/// row, the result depends on the block kind. Ordinary blocks fire the current chain. Matchers
	/// report a match and join the chain only when checkMatch() passes. Manual lasers gain one
	/// charge, leave selectedBlocks and fire. Balloon, voodie balloon and ice generators fire no
	/// chain here. The HUD and charge bookkeeping after that runs for every kind.
	/// </summary>
	IEnumerator executeBlockPUCoroutine(GameObject b) {
		Instantiate(GameControll.instance.vfxControll.shovel, b.GetComponent<Block>().jumpPoint.position, Quaternion.identity);	
		b.GetComponent<Block>().setSafeAction();
		yield return new WaitForSeconds(1f);
		yield return new WaitForSeconds(1f);	
		Instantiate(GameControll.instance.vfxControll.particleBlockHit, b.GetComponent<Block>().jumpPoint.position, Quaternion.identity);	
		AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.pinCushionPop, GameControll.instance.soundControll.transform.position, 1f);
		if (!b.GetComponent<Block>().isBallonGenerator() && !b.GetComponent<Block>().isVoodieBallonGenerator() && !b.GetComponent<Block>().isIceGenerator()) {
			if (!b.GetComponent<Block>().isMatcher() && !b.GetComponent<Block>().isLaserManual() && !b.GetComponent<Block>().isLaserAuto()) {
				fireActualChain();
			}
			else if (b.GetComponent<Block>().isMatcher()) {			
				// The match is reported to the block's WinCondition first. b is added to
				// selectedBlocks only if checkMatch() then succeeds, so a failed check leaves the
				// chain unfired.
				b.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().match();		
				if (checkMatch()) {
					selectedBlocks.Add (b);
					fireActualChain();
				}						
			}
			else if (b.GetComponent<Block>().isLaserManual()) {
				b.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserCharge(1);
				// b is removed before the lasers and the chain fire, so it is not in
				// selectedBlocks when fireManualLasers and fireActualChain run.
				selectedBlocks.Remove(b);
				fireManualLasers();
				fireActualChain();
			}
			else if (b.GetComponent<Block>().isLaserAuto()) {
			}
		}
		// HUD cleanup and the flag reset come after the two-second wait, so executeBlockPU stays
		// true until the effect lands.
		GameControll.instance.cameraControll.gameHuds.blockPUButton.GetComponent<Outline>().enabled = false;
		GameControll.instance.cameraControll.gameHuds.blockPUSeection.gameObject.SetActive(false);
		GameControll.instance.cameraControll.gameHuds.tigerControl.playIdle();
		GameControll.instance.executeBlockPU = false;
		// A charge is spent and written to PlayerPrefs under BlockPowerUp only when this is not
		// the wand tutorial level and no infinite wand is active. Otherwise the use is logged as
		// unlimited and infiniteWandOnLevel is cleared, so an infinite wand covers a single use.
		if (GameControll.instance.maxLevel != GameControll.instance.tutorialWandOnLevel && GameControll.instance.infiniteWandOnLevel == false) {
			GameControll.instance.blockPUCounter--;
			PlayerPrefs.SetInt("BlockPowerUp", GameControll.instance.blockPUCounter);			
			GameControll.instance.GA_powerUpUsed("AIRDRIER");
		} else {
			ItemsByTime.registerTimeForItem("BlockPowerUp", 0);
			GameControll.instance.infiniteWandOnLevel = false;
			GameControll.instance.GA_powerUpUsed("AIRDRIER_UNLIMITED");
		}
		// achivementPUCounter is shared by all five power-up paths. Once it reaches 4, the
		// four-power-ups achievement is reported again on every later use, since nothing here
		// resets the counter.
		achivementPUCounter++;
		if (achivementPUCounter >= 4) {
			GameControll.instance.dataBase.achivementFourPowerUps();
		}
		GameControll.instance.dataBase.achivementAddAirDrier();
	}
	/// <summary>
	/// Hammer power-up. As called from executePowerUP, the column was already selected starting at
	/// row 0, so re is 0. After setSafeAction on that block and a one-second wait, it fires the
	/// chain and runs the same HUD and charge bookkeeping as the air drier, under ColPowerUp.
	/// </summary>
	IEnumerator executeHammerPUCoroutine(int re, int co, Transform hammerPart) {
		blockGrid[re, co].GetComponent<Block>().setSafeAction();
		yield return new WaitForSeconds(1f);
		fireActualChain();
		GameControll.instance.cameraControll.gameHuds.colPUButton.GetComponent<Outline>().enabled = false;
		GameControll.instance.cameraControll.gameHuds.colPUSeection.gameObject.SetActive(false);
		GameControll.instance.cameraControll.gameHuds.tigerControl.playIdle();
		GameControll.instance.executeColPU = false;
		if (GameControll.instance.maxLevel != GameControll.instance.tutorialHammerOnLevel && GameControll.instance.infiniteHammerOnLevel == false) {
			GameControll.instance.colPUCounter--;
			PlayerPrefs.SetInt("ColPowerUp", GameControll.instance.colPUCounter);			
			GameControll.instance.GA_powerUpUsed("HAMMER");
		} else {
			ItemsByTime.registerTimeForItem("ColPowerUp", 0);
			GameControll.instance.infiniteHammerOnLevel = false;
			GameControll.instance.GA_powerUpUsed("HAMMER_UNLIMITED");
		}
		achivementPUCounter++;
		if (achivementPUCounter >= 4) {
			GameControll.instance.dataBase.achivementFourPowerUps();
		}
		GameControll.instance.dataBase.achivementAddHammer();
	}
	/// <summary>
	/// Plane power-up, one column per call. Each call clears selectedBlocks, adds the block at (re,
	/// co), or charges and fires it if it is a manual laser, and fires the chain with silence set.
	/// It then waits 0.1 s and starts a new call on rightBlock(co). oriCo stays the starting
	/// column; the walk stops at the call where co equals leftBlock(oriCo).
	/// </summary>
	IEnumerator executePlanePUCoroutine(int re, int co, int oriCo, Transform planePart) {
		selectedBlocks.Clear();
		blockGrid[re, co].GetComponent<Block>().setSafeAction();		
		if (blockGrid[re, co].GetComponent<Block>().isLaserManual()) {
			blockGrid[re, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserCharge(1);
			safeFireManualLasers();
		} else {
			addBlockPowerUp(blockGrid[re, co]);			
		}
		// Only every third column gets the hit effect: columns 0, 3, 6 and 9 get it, while 1, 2
		// and 4 do not.
		if (co % 3 == 0) {
			Instantiate(GameControll.instance.vfxControll.powHitBlock, blockGrid[re, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);				
		}
		silence = true;
		fireActualChain();			
		yield return new WaitForSeconds(0.1f);
		// The moves loose condition gets a -1 update for the next block only if that block is not
		// falling and isValidForPU() holds. The next step runs either way.
		if (co != leftBlock(oriCo)) {
			if (!blockGrid[re, rightBlock(co)].GetComponent<Block>().isBussyFalling && blockGrid[re, rightBlock(co)].GetComponent<Block>().isValidForPU()) {
				GameControll.instance.dataBase.updateLooseCondition("moves", -1);
			}
			// Each step is a new coroutine, so this one ends right after starting it. The flight
			// takes about 0.1 s per column.
			StartCoroutine(executePlanePUCoroutine(re, rightBlock(co), oriCo, planePart));
		} else {
			// Last column reached. The bookkeeping runs once for the whole flight, under
			// RowPowerUp, and then the plane effect is destroyed.
			GameControll.instance.cameraControll.gameHuds.rowPUButton.GetComponent<Outline>().enabled = false;
			GameControll.instance.cameraControll.gameHuds.rowPUSeection.gameObject.SetActive(false);
			GameControll.instance.cameraControll.gameHuds.tigerControl.playIdle();
			GameControll.instance.executeRowPU = false;
			if (GameControll.instance.maxLevel != GameControll.instance.tutorialPlaneOnLevel && GameControll.instance.infinitePlaneOnLevel == false) {
				GameControll.instance.rowPUCounter--;
				PlayerPrefs.SetInt("RowPowerUp", GameControll.instance.rowPUCounter);				
				GameControll.instance.GA_powerUpUsed("PLANE");
			} else {
				ItemsByTime.registerTimeForItem("RowPowerUp", 0);
				GameControll.instance.infinitePlaneOnLevel = false;
				GameControll.instance.GA_powerUpUsed("PLANE_UNLIMITED");
			}
			achivementPUCounter++;
			if (achivementPUCounter >= 4) {
				GameControll.instance.dataBase.achivementFourPowerUps();
			}
			GameControll.instance.dataBase.achivementAddAirplane();
			destroyPlane(planePart);
		}
	}
	/// <summary>
	/// Runs when the player taps block b with a power-up armed. A move is charged through
	/// updateLooseCondition before anything else. The flags are checked in the order block, row,
	/// column, area, color, so only the first true one acts.
	/// </summary>
	public void executePowerUP(GameObject b) {
		GameControll.instance.cameraControll.gameHuds.hidePowerUpDescriptionWindow();
		GameControll.instance.dataBase.updateLooseCondition("moves", -1);		
		if (GameControll.instance.executeBlockPU) {
			AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.airDrierPU, GameControll.instance.soundControll.transform.position, 1f);			
			StartCoroutine(executeBlockPUCoroutine(b));
		}
		else if (GameControll.instance.executeRowPU) {
			// In row (plane) mode the selection is set to 10 wide and 0 tall before
			// resetSelection, and the plane is parented to the main camera. Its local position is
			// set first, and then only its world y is moved to the tapped block's height, which
			// keeps the camera-relative x and z.
			hSelectSize = 10;
			vSelectSize = 0;		
			resetSelection();					
			Transform planePart = Instantiate(GameControll.instance.vfxControll.plane, new Vector3(0, 0, 3.7f), Quaternion.Euler(0, 0, 0), Camera.main.transform);
			planePart.localPosition = new Vector3(0, 0, 3.7f);
			planePart.position = new Vector3(planePart.position.x, b.GetComponent<Block>().jumpPoint.position.y, planePart.position.z);	
			planePart.localRotation = Quaternion.Euler(0, 0, 0);							
			AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.planePU, GameControll.instance.soundControll.transform.position, 1f);
			// The tower turns a full 360 degrees while the plane coroutine walks the columns,
			// starting from the tapped one.
			GameControll.instance.cameraControll.autoRotateTower(360, 3.25f, 4);			
			StartCoroutine(executePlanePUCoroutine(b.GetComponent<Block>().ren, b.GetComponent<Block>().col, b.GetComponent<Block>().col, planePart));
		}
		else if (GameControll.instance.executeColPU) {
			// Column (hammer) mode selects the tapped block's whole column starting at row 0, not
			// at the tapped row, and passes row 0 to the coroutine.
			hSelectSize = 0;
			vSelectSize = 10;
			selectVerticalBlockPowerUp(0, b.GetComponent<Block>().col);
			shootHammerParticles(0, b.GetComponent<Block>().col, GameControll.instance.vfxControll.hammer);
			GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.hammerPU, 0, 1);
			StartCoroutine(executeHammerPUCoroutine(0, b.GetComponent<Block>().col, null));
		}
		else if (GameControll.instance.executeAreaPU) {
			// Area (TNT) mode fires type 7 at once through forceFirePowerUp, using the block's
			// originalColor. It then fires manual lasers and schedules fireActualChainDelayed(7).
			// Unlike the coroutine paths, the HUD reset and charge spending below happen in this
			// same call.
			b.GetComponent<Block>().setSafeAction();			
			resetSelection();
			forceFirePowerUp(b.GetComponent<Block>().ren, b.GetComponent<Block>().col, 7, b.GetComponent<Block>().originalColor);
			fireManualLasers();
			StartCoroutine(fireActualChainDelayed(7));
			GameControll.instance.cameraControll.gameHuds.areaPUButton.GetComponent<Outline>().enabled = false;
			GameControll.instance.cameraControll.gameHuds.areaPUSeection.gameObject.SetActive(false);
			GameControll.instance.cameraControll.gameHuds.tigerControl.playIdle();
			GameControll.instance.executeAreaPU = false;			
			if (GameControll.instance.maxLevel != GameControll.instance.tutorialTNTOnLevel && GameControll.instance.infiniteTNTOnLevel == false) {
				GameControll.instance.areaPUCounter--;
				PlayerPrefs.SetInt("AreaPowerUp", GameControll.instance.areaPUCounter);
				GameControll.instance.GA_powerUpUsed("TNT");
			} else {
				ItemsByTime.registerTimeForItem("AreaPowerUp", 0);
				GameControll.instance.infiniteTNTOnLevel = false;
				GameControll.instance.GA_powerUpUsed("TNT_UNLIMITED");
			}
			GameControll.instance.cameraControll.shakeCameraPosition(0.01f);
			achivementPUCounter++;
			if (achivementPUCounter >= 4) {
				GameControll.instance.dataBase.achivementFourPowerUps();
			}
			GameControll.instance.dataBase.achivementAddTNT();
		}
		else if (GameControll.instance.executeColorPU) {
			// In color mode, matchers and manual lasers are removed from selectedBlocks before
			// their WinCondition update. A manual laser also fires its lasers and the chain right
			// away.
			b.GetComponent<Block>().setSafeAction();
			if (b.GetComponent<Block>().isMatcher()) {
				selectedBlocks.Remove(b);				
				b.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().match();
			}			
			if (b.GetComponent<Block>().isLaserManual()) {
				selectedBlocks.Remove(b);
				b.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserCharge(1);
				fireManualLasers();
				fireActualChain();
			}
			// Any block that is not an auto laser schedules fireActualChainDelayed(8), then runs
			// the HUD and charge bookkeeping under ColorPowerUp.
			if (b.GetComponent<Block>().isLaserAuto()) {
			} else {
				StartCoroutine(fireActualChainDelayed(8));
				GameControll.instance.cameraControll.gameHuds.colorPUButton.GetComponent<Outline>().enabled = false;
				GameControll.instance.cameraControll.gameHuds.colorPUSeection.gameObject.SetActive(false);
				GameControll.instance.cameraControll.gameHuds.tigerControl.playIdle();
				GameControll.instance.executeColorPU = false;
				if (GameControll.instance.maxLevel != GameControll.instance.tutorialUnicornOnLevel && GameControll.instance.infiniteUnicornOnLevel == false) {
					GameControll.instance.colorPUCounter--;
					PlayerPrefs.SetInt("ColorPowerUp", GameControll.instance.colorPUCounter);
					GameControll.instance.GA_powerUpUsed("MEGAPHONE");
				} else {
					ItemsByTime.registerTimeForItem("ColorPowerUp", 0);
					GameControll.instance.infiniteUnicornOnLevel = false;
					GameControll.instance.GA_powerUpUsed("MEGAPHONE_UNLIMITED");
				}
				achivementPUCounter++;
				if (achivementPUCounter >= 4) {
					GameControll.instance.dataBase.achivementFourPowerUps();
				}
				GameControll.instance.dataBase.achivementAddUnicorn();
			}
		}		
	}
	/// <summary>
	/// Reduces selectedBlocks to the code lightType*10 + thighType, built from each block's
	/// blockPowerUp.powerUpType, and sets targetColor along the way. With one selected block, the
	/// code is just its type and targetColor is its colorTarget. At least one selected block is
	/// required, since that path reads selectedBlocks[0], and every selected block must carry a
	/// powerUpInstance with a blockPowerUp.
	/// </summary>
	public int calcPowerCombo(int re, int co) {
		int thighType = 0;
		int lightType = 0;		
		if (selectedBlocks.Count > 1) {
			// lightType ends as the highest type seen; on ties it moves to the later block, whose
			// colorTarget becomes targetColor. Each time lightType moves, its old value drops into
			// thighType. A lower type fills thighType only while thighType is still 0.
			foreach (GameObject item in selectedBlocks) {				
				if (lightType <= item.GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType) {
					thighType = lightType;
					lightType = item.GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType;
					targetColor = item.GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().colorTarget;
				} else {
					if (thighType == 0) {
						thighType = item.GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType;						
					}
				}
			}
			// The first selected block's type replaces thighType in two cases: when both thighType
			// and that type are below 3, or when both found types are 3 and that type is below 3.
			// Traces: types [1,3] give code 31. [2,1] give light 2 and thigh 1, which becomes 2
			// from the first block, for code 22. [4,3] give 43, and [2,3] give 32.
			if (thighType < 3 && (selectedBlocks[0] as GameObject).GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType < 3) {
				thighType = (selectedBlocks[0] as GameObject).GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType;
			} else if (lightType == 3 && thighType == 3 && (selectedBlocks[0] as GameObject).GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType < 3) {
				thighType = (selectedBlocks[0] as GameObject).GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType;
			}				
		} else {
			lightType = 0;
			thighType = (selectedBlocks[0] as GameObject).GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType;
			targetColor = (selectedBlocks[0] as GameObject).GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().colorTarget;			
		}
		return (lightType * 10) + thighType;		
	}
	/// <summary>
	/// Fires the block power-up at (pRen, pCol) and applies the pattern for code pType: selection,
	/// particles, delayed sound, camera shake and win-condition credit. The ranges are checked from
	/// the top: above 44, then 41 to 44, then 31 to 40, then the rest. A code with no case, such as
	/// 5 or 45, only gets firePowerUp.
	/// </summary>
	public void forceFirePowerUp(int pRen, int pCol, int pType, int tColor) {
		blockGrid[pRen, pCol].GetComponent<Block>().firePowerUp();
		if (pType > 44) {
			switch (pType) {
				case 51:
					// Codes 51 and 61 clear visited on every cell of row pRen, across all col
					// columns, before selecting. Codes 52 and 62 select straight away.
					for (int i = 0; i < col; i++) {
						blockGrid[pRen, i].GetComponent<Block>().visited = false;						
					}
					selectHorizontalBlockPowerUp(pRen, pCol);
					break;
				case 52:
					selectHorizontalBlockPowerUp(pRen, pCol);
					break;
				case 61:
					for (int i = 0; i < col; i++) {
						blockGrid[pRen, i].GetComponent<Block>().visited = false;						
					}					
					selectVerticalBlockPowerUp(pRen, pCol);
					break;
				case 62:
					selectVerticalBlockPowerUp(pRen, pCol);
					break;			
				default:
					break;
			}			
		} else if (pType > 40) {
			switch (pType) {
				case 41:	
				case 42:					
					// Credit goes to a pup win condition only when
					// GameControll.instance.powerUps() is false; because of the && order,
					// updateWinCondition is not called at all otherwise. A true result spawns the
					// update particle on the fired block.
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup3", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					// challengeCounter runs whatever powerUps() returns.
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup1);
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup3);	
					selectCrossBlockPowerUp(pRen, pCol);
					shootCrossParticles(pRen, pCol, GameControll.instance.vfxControll.particleCross);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.crossComboPU, 0.05f, 1f);
					// Codes 41 and 42 pass 1.33f and tColor to waitForColorBlockPowerUp. Codes 43
					// and 44 pass 2f.
					StartCoroutine(waitForColorBlockPowerUp(1.33f, pRen, pCol, tColor));
					GameControll.instance.cameraControll.shakeCameraPosition(0.02f);
					break;	
				case 43:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup2", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup3", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup2);
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup3);
					selectTripleAreaBlockPowerUp(pRen, pCol);
					StartCoroutine(shootBigBombParticles(pRen, pCol));
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.bombBombComboPU, 0f, 1f);
					StartCoroutine(waitForColorBlockPowerUp(2f, pRen, pCol, tColor));
					GameControll.instance.cameraControll.shakeCameraPosition(0.03f);
					break;			
				case 44:					
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup3", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					// Code 44 credits pup3 twice and counts its challenge twice. Code 33 does the
					// same with pup2, and codes 11, 21 and 22 with pup1.
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup3", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup3);
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup3);	
					selectTripleCrossBlockPowerUp(pRen, pCol);
					shootCrossParticles(pRen, pCol, GameControll.instance.vfxControll.particleBigCross);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.doubleBigCrossComboPU, 0.025f, 1f);	
					StartCoroutine(waitForColorBlockPowerUp(2f, pRen, pCol, tColor));			
					GameControll.instance.cameraControll.shakeCameraPosition(0.03f);
					break;
				default:
					break;
			}			
		} else if (pType > 30) {				
			switch (pType) {
				case 31:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup2", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup1);
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup2);
					// Codes 31 and 32 differ only in direction: horizontal or vertical triple
					// selection and particles.
					selectHorizontalTripleBlockPowerUp(pRen, pCol);
					shootHorizontalParticles(pRen, pCol, GameControll.instance.vfxControll.particleBigCross);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.bigCrossComboPU, 0.025f, 1f);
					break;
				case 32:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup2", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup1);
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup2);		
					selectVerticalTripleBlockPowerUp(pRen, pCol);
					shootVerticalParticles(pRen, pCol, GameControll.instance.vfxControll.particleBigCross);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.bigCrossComboPU, 0.025f, 1f);
					break;
				case 33:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup2", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup2", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup2);
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup2);
					selectTripleAreaBlockPowerUp(pRen, pCol);
					StartCoroutine(shootBigBombParticles(pRen, pCol));
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.bombBombComboPU, 0f, 1f);
					GameControll.instance.cameraControll.shakeCameraPosition(0.03f);
					break;	
				default:
					break;
			}
		} else {
			switch (pType) {				
				case 1:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup1);
					selectHorizontalBlockPowerUp(pRen, pCol);
					shootHorizontalParticles(pRen, pCol, GameControll.instance.vfxControll.particleArrow);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.arrowPU, 0.1f, 1f);
					break;
				case 2:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup1);
					selectVerticalBlockPowerUp(pRen, pCol);
					shootVerticalParticles(pRen, pCol, GameControll.instance.vfxControll.particleOilLamp);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.oilLampPU, 0, 1);
					break;
				case 3:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup2", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}	
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup2);
					selectAreaBlockPowerUp(pRen, pCol);
					StartCoroutine(shootBombParticles(pRen, pCol));		
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.bombPU, 0.05f, 1f);			
					GameControll.instance.cameraControll.shakeCameraPosition(0.01f);
					break;
				case 4:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup3", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup3);
					selectColorBlockPowerUp(pRen, pCol, tColor, true);
					shootFireWorkParticles(blockGrid[pRen, pCol].GetComponent<Block>().jumpPoint.position, tColor);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.fireworkPU, 0.05f, 1f);
					GameControll.instance.cameraControll.shakeCameraPosition(0.02f);
					break;
				// Code 7, the TNT path from executePowerUP, and code 8 credit no win condition and
				// count no challenge. Code 7 selects a triple area. Code 8 selects by tColor like
				// code 4, but with unicorn particles.
				case 7:
					selectTripleAreaBlockPowerUp(pRen, pCol);
					StartCoroutine(shootTNTParticles(pRen, pCol));
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.tntPU, 0.05f, 1f);
					GameControll.instance.cameraControll.shakeCameraPosition(0.03f);
					break;
				case 8:
					selectColorBlockPowerUp(pRen, pCol, tColor, true);
					shootUnicornParticles(blockGrid[pRen, pCol].GetComponent<Block>().jumpPoint.position);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.fireworkPU, 0.05f, 1f);
					GameControll.instance.cameraControll.shakeCameraPosition(0.02f);
					break;
				// Codes 11, 21 and 22 all give the cross pattern and credit pup1 twice.
				case 11:
				case 21:
				case 22:
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}
					if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
						blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
					}	
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup1);
					GameControll.instance.challengeCounter(WinCondition.conditionType.pup1);	
					selectCrossBlockPowerUp(pRen, pCol);
					shootCrossParticles(pRen, pCol, GameControll.instance.vfxControll.particleCross);
					GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.crossComboPU, 0.05f, 1f);
					break;
				default:
					break;
			}			
		}
	}
	/// <summary>
	/// Stage one of a delayed single power-up. It calls firePowerUpStage1 and makes the selection
	/// for types 1 to 4: row, column, area, or color by tColor. Any other type, including combo
	/// codes, gets only firePowerUpStage1.
	/// </summary>
	public void forceFirePowerUpStage1(int pRen, int pCol, int pType, int tColor) {
		blockGrid[pRen, pCol].GetComponent<Block>().firePowerUpStage1();
		switch (pType) {
			case 1:
				selectHorizontalBlockPowerUp(pRen, pCol);
				break;
			case 2:
				selectVerticalBlockPowerUp(pRen, pCol);
				break;
			case 3:
				selectAreaBlockPowerUp(pRen, pCol);
				break;
			case 4:
				selectColorBlockPowerUp(pRen, pCol, tColor, true);
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Stage two for types 1 to 4. It calls firePowerUpStage2 and credits pup1 (types 1 and 2),
	/// pup2 (type 3) or pup3 (type 4) under the same powerUps() test. It plays particles, sound and
	/// shake without selecting anything. It takes no color, so type 4's fireworks use the block's
	/// own color.
	/// </summary>
	public void forceFirePowerUpStage2(int pRen, int pCol, int pType) {
		blockGrid[pRen, pCol].GetComponent<Block>().firePowerUpStage2();
		switch (pType) {
			case 1:
				if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
					blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
				}
				shootHorizontalParticles(pRen, pCol, GameControll.instance.vfxControll.particleArrow);
				GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.arrowPU, 0.1f, 1f);
				break;
			case 2:
				if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup1", 1)) {
					blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
				}	
				shootVerticalParticles(pRen, pCol, GameControll.instance.vfxControll.particleOilLamp);
				GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.oilLampPU, 0, 1);
				break;
			case 3:
				if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup2", 1)) {
					blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
				}
				StartCoroutine(shootBombParticles(pRen, pCol));
				GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.bombPU, 0.05f, 1f);
				GameControll.instance.cameraControll.shakeCameraPosition(0.01f);
				break;
			case 4:
				if (!GameControll.instance.powerUps() && GameControll.instance.dataBase.updateWinCondition("pup3", 1)) {
					blockGrid[pRen, pCol].GetComponent<Block>().spawnUpdateConditionParticle();
				}
				Block tempBlock = blockGrid[pRen, pCol].GetComponent<Block>();
				shootFireWorkParticles(tempBlock.jumpPoint.position, tempBlock.color);
				GameControll.instance.soundControll.playClipDelayed(GameControll.instance.soundControll.fireworkPU, 0.05f, 1f);
				GameControll.instance.cameraControll.shakeCameraPosition(0.02f);
				break;
			default:
				break;
		}
	}
	/// <summary>
	/// Acts only if the block at (pRen, pCol) still has a powerUpInstance. For codes below 40,
	/// targetColor is refreshed from that block's colorTarget; codes of 40 and up keep the
	/// targetColor already set, for example by calcPowerCombo. A delay of 0 or less fires fully at
	/// once, while a positive delay runs only stage one; only the sign of delay matters here.
	/// </summary>
	public void fireBlockPowerUp(int pRen, int pCol, int pType, float delay) {
		if (blockGrid[pRen, pCol].GetComponent<Block>().powerUpInstance != null) {
			if (pType < 40) {
				targetColor = blockGrid[pRen, pCol].GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().colorTarget;
			}
			if (delay <= 0) {
				forceFirePowerUp(pRen, pCol, pType, targetColor);
			} else {
				forceFirePowerUpStage1(pRen, pCol, pType, targetColor);
			}
		}	
	}
	#endregion
}
