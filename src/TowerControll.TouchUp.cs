/*
 * Handles the end of a touch on the block tower and fills new rows with spawned objects.
 * On_TouchUp chooses a path by gameplay type. In Invaders and Defend, a lone power-up block fires
 * a combo through calcPowerCombo and comboMixCoroutine. A large enough selection spawns a power-up
 * and fires the chain. An active manual power-up runs executePowerUP. In Match, matchState picks
 * the step. spawnObstacleConditions places objects in one grid row by frequency checks on
 * totalBlocksDestroyed, and selectPowArea turns a combo code into a selection shape. All of these
 * share selectedBlocks, targetColor, the forceMatcher flags and the touchCoolDown gate.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;

public partial class TowerControll : MonoBehaviour
{
	/// <summary>
	/// Works on grid row ren - displacement, which must be a valid row index. Each object kind is
	/// tried in a fixed order: balls, prisoners, money boxes, and so on down to targets. A kind is
	/// placed only when matchFrecuencyForCondition accepts it for the current totalBlocksDestroyed
	/// and the current cell holds no win condition and no power-up. After a placement, column moves
	/// by leftBlock. If that cell is taken, rightBlock is applied twice from there. So several
	/// kinds can land in one call, each in a different cell.
	/// </summary>
	public void spawnObstacleConditions(int column, int displacement)
	{
		// Outer guard on the starting cell. If the starting cell is taken, no kind is placed at
		// all, even a forced matcher.
		if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
		{
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("balls", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addBall(ren - displacement, column, 1);
				// The fallback cell reached by the double rightBlock is not checked here. If it is
				// also taken, every later kind fails its own free-cell test, so nothing more
				// spawns in this call.
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("prisoners", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addPrisoner(ren - displacement, column);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("moneyBoxs", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addMoneyBox(ren - displacement, column, 1);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("bbombs", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addBbomb(ren - displacement, column, 1);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("bchameleons", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addBchameleon(ren - displacement, column, 1);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("randBlocks", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addRandBlock(ren - displacement, column, 1);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("randObjects", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				// Some add calls pass 1 and some pass 0 as their last argument. The value is
				// forwarded unchanged and is not interpreted here.
				addRandObject(ren - displacement, column, 0);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("voodieJails", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addVoodieJail(ren - displacement, column, 0);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("sewingMachines", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addSewingMachine(ren - displacement, column);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("sandClocks", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addSandClock(ren - displacement, column);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("secuencers", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addSecuencer(ren - displacement, column, 0);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("randomSecuencers", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addRandomSecuencer(ren - displacement, column, 0);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("magnets", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addMagnet(ren - displacement, column);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			// Matchers can be forced by forceMatcher2 even when the frequency check fails. For
			// that reason the free-cell test is nested inside instead of joined to the condition.
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("matchers", totalBlocksDestroyed) || forceMatcher2)
			{
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
				{
					addMatcher(ren - displacement, column, 0);
					column = leftBlock(column);
					if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
					{
						column = rightBlock(rightBlock(column));
					}
					// The handoff between the two flags depends on this order. forceMatcher2 is
					// cleared first, then a pending forceMatcher is turned into forceMatcher2. A
					// forced request therefore produces one more forced matcher on the next call.
					// If the order were swapped, the new forceMatcher2 would be cleared at once.
					if (forceMatcher2)
					{
						forceMatcher2 = false;
					}
					if (forceMatcher)
					{
						forceMatcher = false;
						forceMatcher2 = true;
					}
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("poolColors", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addPoolColor(ren - displacement, column, 0);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("pool8s", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addPool8(ren - displacement, column);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("randBObjects", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addRandBObject(ren - displacement, column, 0);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			// The three pup kinds are skipped while GameControll.instance.winSecuenceFire is set.
			// The other kinds still spawn.
			if (!GameControll.instance.winSecuenceFire && GameControll.instance.dataBase.matchFrecuencyForCondition("pup1", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addPup1(ren - displacement, column, false);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (!GameControll.instance.winSecuenceFire && GameControll.instance.dataBase.matchFrecuencyForCondition("pup2", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addPup2(ren - displacement, column, false);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (!GameControll.instance.winSecuenceFire && GameControll.instance.dataBase.matchFrecuencyForCondition("pup3", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addPup3(ren - displacement, column, false);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("rewards", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addReward(ren - displacement, column, 1);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("ufos", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addUfo(ren - displacement, column);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("clams", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addClam(ren - displacement, column, 1);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
			if (GameControll.instance.dataBase.matchFrecuencyForCondition("targets", totalBlocksDestroyed) && blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance == null && blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance == null)
			{
				addTarget(ren - displacement, column, 1);
				column = leftBlock(column);
				if (blockGrid[ren - displacement, column].GetComponent<Block>().winConditionInstance != null || blockGrid[ren - displacement, column].GetComponent<Block>().powerUpInstance != null)
				{
					column = rightBlock(rightBlock(column));
				}
			}
		}
	}

	/// <summary>
	/// silence mutes only one combo sound. It is reset to false after every call, whether or not
	/// the sound played, so the caller must set it again before each call it wants muted.
	/// </summary>
	public void triggerCombo(int maxGemValue)
	{
		if (!silence)
		{
			GameControll.instance.soundControll.playComboSound(maxGemValue);
		}
		silence = false;
	}

	/// <summary>
	/// Invaders uses npcPathCoroutine, while Defend and Match both use invaderPathCoroutine.
	/// typeGameplay holds one value at a time, so at most one coroutine starts per call, and other
	/// gameplay types start none.
	/// </summary>
	public void recalculateNPCPaths()
	{
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Invaders)
		{
			StartCoroutine(npcPathCoroutine());
		}
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Defend)
		{
			StartCoroutine(invaderPathCoroutine());
		}
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Match)
		{
			StartCoroutine(invaderPathCoroutine());
		}
	}

	/// <summary>
	/// Sorts each block in conditionList by its win condition. Matchers fire match() and manual
	/// lasers get one laser charge. Every other block is appended to selectedBlocks so the chain
	/// handles it with the selection. Each entry must carry a Block whose winConditionInstance has
	/// a WinCondition. An empty or null list does nothing.
	/// </summary>
	private void addConditionsToSelectedBlocks()
	{
		if (conditionList != null && conditionList.Count > 0)
		{
			foreach (GameObject condition in conditionList)
			{
				if (condition.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isMatcher())
				{
					condition.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().match();
				}
				else if (condition.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isLaserManual())
				{
					condition.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserCharge(1);
				}
				else
				{
					selectedBlocks.Add(condition);
				}
			}
		}
	}

	/// <summary>
	/// Picks the combo code for a preview. The flag checks are separate ifs, so a later active flag
	/// overrides an earlier one; for example, Color set together with Row gives 4. The area
	/// power-up maps to 33 (triple area), not 3. The color power-up takes its target color from
	/// lastSelectedBlock instead of targetColor. With no flag set, calcPowerCombo decides the code
	/// from the grid around (rAux, cAux).
	/// </summary>
	private void showPowArea(int rAux, int cAux)
	{
		int pType = -1;
		int tcAux = targetColor;
		if (GameControll.instance.executeBlockPU)
		{
			pType = 0;
		}
		if (GameControll.instance.executeRowPU)
		{
			pType = 1;
		}
		if (GameControll.instance.executeColPU)
		{
			pType = 2;
		}
		if (GameControll.instance.executeAreaPU)
		{
			pType = 33;
		}
		if (GameControll.instance.executeColorPU)
		{
			pType = 4;
			tcAux = lastSelectedBlock.GetComponent<Block>().originalColor;
		}
		if (pType < 0)
		{
			pType = calcPowerCombo(rAux, cAux);
		}
		// firePowUp is held false only while selectPowArea runs. It is then set to true
		// unconditionally, so a prior false value is not restored.
		firePowUp = false;
		selectPowArea(rAux, cAux, pType, tcAux);
		firePowUp = true;
	}

	/// <summary>
	/// Maps a combo code to one or more selection shapes around (pRen, pCol). Codes with no case
	/// select nothing, including 0, which showPowArea produces for the block power-up. The codes
	/// 41, 42, 43 and 44 add a color selection to a cross, triple-area or triple-cross shape. They
	/// call it with signal false, while the plain color code 4 uses signal true.
	/// </summary>
	public void selectPowArea(int pRen, int pCol, int pType, int tColor)
	{
		switch (pType)
		{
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
			selectColorBlockPowerUp(pRen, pCol, tColor, signal: true);
			break;
		case 11:
		case 21:
		case 22:
			selectCrossBlockPowerUp(pRen, pCol);
			break;
		case 31:
			selectHorizontalTripleBlockPowerUp(pRen, pCol);
			break;
		case 32:
			selectVerticalTripleBlockPowerUp(pRen, pCol);
			break;
		case 33:
			selectTripleAreaBlockPowerUp(pRen, pCol);
			break;
		case 41:
		case 42:
			selectCrossBlockPowerUp(pRen, pCol);
			selectColorBlockPowerUp(pRen, pCol, tColor, signal: false);
			break;
		case 43:
			selectTripleAreaBlockPowerUp(pRen, pCol);
			selectColorBlockPowerUp(pRen, pCol, tColor, signal: false);
			break;
		case 44:
			selectTripleCrossBlockPowerUp(pRen, pCol);
			selectColorBlockPowerUp(pRen, pCol, tColor, signal: false);
			break;
		}
	}

	/// <summary>
	/// Ignored while the game is stopped or touchCoolDown is false. Each firing branch below starts
	/// a cooldown coroutine first, and a bare release only resets the selection.
	/// </summary>
	private void On_TouchUp(Gesture gesture)
	{
		if (GameControll.instance.stop || !touchCoolDown)
		{
			return;
		}
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Invaders || GameControll.instance.typeGameplay == GameControll.gamplayType.Defend)
		{
			// First branch: the first selected block holds a power-up and no manual power-up is
			// active. The release then fires that block's combo instead of a chain. targetColor is
			// set to -1 before the combo is computed.
			if (selectedBlocks.Count >= 1 && (selectedBlocks[0] as GameObject).GetComponent<Block>().powerUpInstance != null && !GameControll.instance.powerUps())
			{
				targetColor = -1;
				int ro = (selectedBlocks[0] as GameObject).GetComponent<Block>().ren;
				int co = (selectedBlocks[0] as GameObject).GetComponent<Block>().col;
				// The cooldown length depends on the combo code num. Specific codes come first: 2
				// gives 22, 4 gives 30, 12, 21 and 22 give 40, 23 and 32 give 45, and 33 gives 31.
				// Any other code falls through to ranges: below 10 gives 17 (for example 1 or 3),
				// 10 to 29 gives 65 (for example 11), 30 to 39 gives 77, 40 to 42 gives 65, 43
				// gives 77, and 44 or more gives 85.
				int num = calcPowerCombo(ro, co);
				if (num == 2)
				{
					StartCoroutine(touchCoolDownCoroutine(22));
				}
				else if (num == 4)
				{
					StartCoroutine(touchCoolDownCoroutine(30));
				}
				else
				{
					switch (num)
					{
					case 12:
					case 21:
					case 22:
						StartCoroutine(touchCoolDownCoroutine(40));
						break;
					default:
						switch (num)
						{
						case 23:
						case 32:
							StartCoroutine(touchCoolDownCoroutine(45));
							break;
						case 33:
							StartCoroutine(touchCoolDownCoroutine(31));
							break;
						default:
							if (num < 10)
							{
								StartCoroutine(touchCoolDownCoroutine(17));
							}
							else if (num < 30)
							{
								StartCoroutine(touchCoolDownCoroutine(65));
							}
							else if (num < 40)
							{
								StartCoroutine(touchCoolDownCoroutine(77));
							}
							else if (num < 43)
							{
								StartCoroutine(touchCoolDownCoroutine(65));
							}
							else if (num < 44)
							{
								StartCoroutine(touchCoolDownCoroutine(77));
							}
							else
							{
								StartCoroutine(touchCoolDownCoroutine(85));
							}
							break;
						}
						break;
					}
				}
				// Anything before the coroutine's first yield runs inside StartCoroutine. For num
				// of 10 or less, the combo fires and the selection is reset before
				// fireManualLasers runs. For larger codes, the lasers fire first and the combo
				// follows after the coroutine's waits.
				StartCoroutine(comboMixCoroutine(ro, co, num));
				fireManualLasers();
			}
			else if (selectedBlocks.Count >= minimunNumBlockSelection && !GameControll.instance.powerUps())
			{
				// Second branch: an ordinary selection of at least minimunNumBlockSelection
				// blocks. The cooldown argument grows with the allowed selection span; for
				// example, maxSelectSize 8 and minSelectSize 3 give 8 - 3 + 2 = 7. spawnPowerUp
				// reads the count before addConditionsToSelectedBlocks appends condition blocks,
				// so those blocks do not enlarge the power-up.
				StartCoroutine(touchCoolDownCoroutine(maxSelectSize - minSelectSize + 2));
				spawnPowerUp(selectedBlocks[0] as GameObject, selectedBlocks.Count);
				addConditionsToSelectedBlocks();
				fireManualLasers();
				fireActualChain();
				// resetSelection must come last, because every step above reads selectedBlocks.
				resetSelection();
			}
			else if (selectedBlocks.Count >= 1 && GameControll.instance.powerUps())
			{
				// Third branch: a manual power-up is active. This is an else-if chain, so the
				// first active flag sets the cooldown. That differs from showPowArea, where the
				// last active flag wins. Block, row, column and area use seconds-based cooldowns;
				// color and other modes use touchCoolDownCoroutine.
				if (GameControll.instance.executeBlockPU)
				{
					StartCoroutine(touchCoolDownBySecondsCoroutine(2.5f));
				}
				else if (GameControll.instance.executeRowPU)
				{
					StartCoroutine(touchCoolDownBySecondsCoroutine(3.5f));
				}
				else if (GameControll.instance.executeColPU)
				{
					StartCoroutine(touchCoolDownBySecondsCoroutine(2.5f));
				}
				else if (GameControll.instance.executeAreaPU)
				{
					StartCoroutine(touchCoolDownBySecondsCoroutine(2f));
				}
				else if (GameControll.instance.executeColorPU)
				{
					StartCoroutine(touchCoolDownCoroutine(22));
				}
				else
				{
					StartCoroutine(touchCoolDownCoroutine(10));
				}
				// The one-tile power-up marks the block detachable. A non-static block opens and
				// closes with a delay. A static block is first made non-static and then detached
				// directly.
				if (GameControll.instance.executeOneTile)
				{
					(selectedBlocks[0] as GameObject).GetComponent<Block>().isDetachable = true;
					if (!(selectedBlocks[0] as GameObject).GetComponent<Block>().staticBlock)
					{
						(selectedBlocks[0] as GameObject).GetComponent<Block>().OpenCloseDelayed(1, 1);
					}
					else
					{
						(selectedBlocks[0] as GameObject).GetComponent<Block>().staticBlock = false;
						(selectedBlocks[0] as GameObject).GetComponent<Block>().detachBlock();
					}
					GameControll.instance.resetPowerUps();
				}
				// The all-tiles power-up plays a particle at the block's jumpPoint and the swap
				// sound. It then passes the selected block's original color to swapMaterial.
				if (GameControll.instance.executeAllTiles)
				{
					Object.Instantiate(swapParticle, (selectedBlocks[0] as GameObject).GetComponent<Block>().jumpPoint.position, Quaternion.Euler(new Vector3(-90f, 0f, 0f)));
					AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, GameControll.instance.soundControll.transform.position);
					swapMaterial((selectedBlocks[0] as GameObject).GetComponent<Block>().originalColor);
					GameControll.instance.resetPowerUps();
				}
				// Blocks that report isLaserAuto skip executePowerUP and only clear the selection.
				if (!(selectedBlocks[0] as GameObject).GetComponent<Block>().isLaserAuto())
				{
					executePowerUP(selectedBlocks[0] as GameObject);
				}
				else
				{
					resetSelection();
				}
			}
			else
			{
				// Any other release, such as a selection too short or with no blocks, just clears
				// the selection.
				resetSelection();
			}
		}
		else
		{
			// Only Match continues past this point; any other gameplay type returns without
			// changing anything.
			if (GameControll.instance.typeGameplay != GameControll.gamplayType.Match)
			{
				return;
			}
			// matchState 0 opens the match options. State 2 cancels the pending swap and clears
			// the options, the match and the selection.
			if (matchState == 0)
			{
				activateMatchOptions();
			}
			else if (matchState == 2)
			{
				cancelSwapMatchBlocks();
				disableMatchOptions();
				resetMatch();
				resetSelection();
			}
			else if (matchState == 1)
			{
				// State 1 commits the match. It takes a fixed 2-second cooldown and then spawns,
				// adds conditions, fires the chain and resets, in the same order as the Invaders
				// and Defend selection branch. Manual lasers are not fired here, and firstMatch is
				// cleared so the next match starts fresh.
				StartCoroutine(touchCoolDownBySecondsCoroutine(2f));
				spawnPowerUp(selectedBlocks[0] as GameObject, selectedBlocks.Count);
				addConditionsToSelectedBlocks();
				fireActualChain();
				resetSelection();
				firstMatch = null;
			}
		}
	}

	/// <summary>
	/// A code t above 10 marks a mixed combo. It shows a decal effect on every selected block and
	/// plays the chain sound, then after 0.33 s an effect at the origin block, then another 0.33 s
	/// wait. So a mixed combo fires about 0.66 s after release, while a code of 10 or less fires
	/// with no wait.
	/// </summary>
	private IEnumerator comboMixCoroutine(int ro, int co, int t)
	{
		if (t > 10)
		{
			foreach (GameObject b in selectedBlocks)
			{
				Object.Instantiate(GameControll.instance.vfxControll.achiveComboPrefab, b.GetComponent<Block>().decalPoint.position, Quaternion.Euler(new Vector3(-90f, 0f, 0f)));
			}
			AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.chainSound, GameControll.instance.soundControll.transform.position);
			yield return new WaitForSeconds(0.33f);
			Object.Instantiate(GameControll.instance.vfxControll.puComboMixPrefab, blockGrid[ro, co].GetComponent<Block>().jumpPoint.position, Quaternion.Euler(new Vector3(-90f, 0f, 0f)));
			yield return new WaitForSeconds(0.33f);
		}
		// The selection is reset only here, after the effect loop has finished reading
		// selectedBlocks. Then the power-up at (ro, co) fires with no extra delay, and
		// fireActualChainDelayed receives the same code t.
		resetContiguousPowerUps(ro, co);
		resetPath();
		resetSelection();
		fireBlockPowerUp(ro, co, t, 0f);
		StartCoroutine(fireActualChainDelayed(t));
	}
}
