/*
 * Places and updates the obstacle objects that sit on top of grid blocks, and drives their
 * per-turn behaviour. Each add method loads its prefab from Resources on first use and caches it
 * in a field. It then lowers that type's counter, marks the Block with its win-condition kind,
 * instantiates the prefab at the block mesh pose, stores the grid coordinates on the WinCondition
 * and parents the instance to the block. Each matching Random method keeps drawing cells until the
 * counter reaches zero. Per-turn helpers scan the grid to tick bomb timers, respawn chameleon
 * blocks and spread jelly, and destroyJelly suppresses the next spread.
 */
using System.Collections.Generic;
using UnityEngine;

public partial class TowerControll : MonoBehaviour
{
    /// <summary>
    /// Removes the jelly at grid cell (r, c) by looking up the GameObject stored in blockGrid. It
    /// does nothing if the list is null or empty, or if that block is not in it.
    /// </summary>
    public void destroyJelly( int r, int c)
    {
        if (jellyList != null && jellyList.Count > 0 && jellyList.Contains(blockGrid[r, c]))
        {
            jellyList.Remove(blockGrid[r, c]);
            // Clearing this flag makes the next expandJelly call skip spreading, so a turn in
            // which jelly was destroyed does not also grow it; expandJelly sets the flag back to
            // true when it ends.
            allowJellyExpansion = false;
        }
    }
    /// <summary>
    /// Overload that takes the jelly GameObject directly. expandJelly uses it to drop entries
    /// during its own scan.
    /// </summary>
    public void destroyJelly( GameObject jelly)
    {
        if (jellyList != null && jellyList.Count > 0 && jellyList.Contains(jelly))
        {
            jellyList.Remove(jelly);
            allowJellyExpansion = false;
        }
    }
    /// <summary>
    /// True only when the block at (r, c) carries no win-condition instance and is not a static
    /// block.
    /// </summary>
    private bool validForJelly(int r, int c)
    {
        if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Spreads jelly by at most one cell per call. The two loops stop as soon as done is set.
    /// </summary>
    private void expandJelly()
    {
        bool done = false;
        if(allowJellyExpansion && jellyList != null && jellyList.Count > 0)
        {
            Transform selected;
            // Random start index into the jelly list. The scan then wraps around with i % Count,
            // so every entry can be tried once regardless of where it starts.
            int i = UnityEngine.Random.Range(0, jellyList.Count);
            for (int e = 0; e < jellyList.Count && done == false; e++)
            {
                // Entries are cast back to GameObject, so the list holds the block GameObjects
                // that destroyJelly also removes.
                selected = (jellyList[i%jellyList.Count] as GameObject).transform;
                // Only an entry whose block still has a win-condition instance can spread. Any
                // other entry is removed in the else branch.
                if (selected.GetComponent<Block>().winConditionInstance != null)
                {
                    // Random starting direction. The inner loop then tries all four in turn by
                    // incrementing dir, so 0=up, 1=down, 2=left, 3=right. For example, dir 2 tries
                    // left, right, up, down.
                    int dir = UnityEngine.Random.Range(0, 4);

                    for (int j = 0; j < 4 && done == false; j++)
                    {
                        switch (dir % 4)
                        {
                            case 0:
                                if (selected != null && validForIcing(upBlock(selected.GetComponent<Block>().ren), selected.GetComponent<Block>().col))
                                {
                                    addJelly(upBlock(selected.GetComponent<Block>().ren), selected.GetComponent<Block>().col, true);
                                    done = true;
                                }
                                break;
                            case 1:
                                if (selected != null && validForIcing(downBlock(selected.GetComponent<Block>().ren), selected.GetComponent<Block>().col))
                                {
                                    addJelly(downBlock(selected.GetComponent<Block>().ren), selected.GetComponent<Block>().col, true);
                                    done = true;
                                }
                                break;
                            case 2:
                                if (selected != null && validForIcing(selected.GetComponent<Block>().ren, leftBlock(selected.GetComponent<Block>().col)))
                                {
                                    addJelly(selected.GetComponent<Block>().ren, leftBlock(selected.GetComponent<Block>().col), true);
                                    done = true;
                                }
                                break;
                            case 3:
                                if (selected != null && validForIcing(selected.GetComponent<Block>().ren, rightBlock(selected.GetComponent<Block>().col)))
                                {
                                    addJelly(selected.GetComponent<Block>().ren, rightBlock(selected.GetComponent<Block>().col), true);
                                    done = true;
                                }
                                break;
                        }

                        // On success the source block's win condition plays its fan effect. On
                        // failure the next direction (modulo 4) is tried.
                        if (done)
                        {
                            selected.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().startFan();
                        }
                        else {
                            dir++;
                        }

                    }
                }
                else
                {
                    // Decrementing e cancels the loop's e++ while the entry is removed, so the
                    // bound e < Count is tested against the shrunken list. An empty list ends the
                    // loop before the modulo runs.
                    e--;
                    destroyJelly(selected.gameObject);
                }
                i++; //jell es iterada en forma circular a partir de la posision random original
            }
        }
        // Re-enables spreading for the next call, whether or not this call was skipped.
        allowJellyExpansion = true;
    }

    /// <summary>
    /// Puts a jail on block (ro, co) with a single hit. A positive color becomes the required hit
    /// color. A value of zero or less falls back to the block's own color.
    /// </summary>
    private void addJail(int ro, int co, int color)
    {
        if (jailPrefab == null)
        {
            jailPrefab = Resources.Load("Conditions/Jail", typeof(Transform)) as Transform;
        }
        // Every placement lowers jailCounter, including direct calls. The counter is the loop
        // bound of addJailRandom.
        jailCounter--;
        blockGrid[ro, co].GetComponent<Block>().setWinConditionJail();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(jailPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        // The coordinates and hit count are written before setPins, which runs after these fields
        // are set.
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;


        if (color > 0)
        {
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().forceColorHit = color;
        }
        else
        {
            // Colors are offset by one here (originalColor + 1). addJailRandom passes the same
            // value, so random jails match their block's color. For example, originalColor 2 gives
            // forceColorHit 3.
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().forceColorHit = blockGrid[ro, co].GetComponent<Block>().originalColor + 1;
        }
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        // Parenting to the block transform makes the jail move with the block.
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

    }
    /// <summary>
    /// Places jails until jailCounter is used up. The loop only ends through addJail's decrement,
    /// so enough cells must exist with no win condition, no power-up and no static flag.
    /// </summary>
    private void addJailRandom()
    {
        while (jailCounter > 0)
        {
            // The column comes from a float draw truncated to int. The row is drawn up to ren - 1,
            // the same bound the scanning loops below stop before.
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(0f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addJail(j, i, blockGrid[j, i].GetComponent<Block>().originalColor + 1);
            }
        }

    }
    /// <summary>
    /// Puts a prisoner on block (ro, co). Unlike a jail, it sets no hit count or color, and it is
    /// parented before setPins is called.
    /// </summary>
    private void addPrisoner(int ro, int co)
    {
        if (prisonerPrefab == null)
        {
            prisonerPrefab = Resources.Load("Conditions/Prisoner_v2", typeof(Transform)) as Transform;
        }
        prisonerCounter--;
        blockGrid[ro, co].GetComponent<Block>().setWinConditionPrisoner();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(prisonerPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();

    }
    /// <summary>
    /// Same placement loop as jails, except the row draw starts at 1, so the first grid row is left
    /// out.
    /// </summary>
    private void addPrisonerRandom()
    {
        while (prisonerCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(1f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addPrisoner(j, i);
            }
        }

    }

    /// <summary>
    /// Puts a UFO on block (ro, co), with the same setup order as the prisoner: coordinates, then
    /// parent, then setPins.
    /// </summary>
    private void addUfo(int ro, int co)
    {
        if (ufoPrefab == null)
        {
            ufoPrefab = Resources.Load("Conditions/Ufo", typeof(Transform)) as Transform;
        }
        ufoCounter--;
        blockGrid[ro, co].GetComponent<Block>().setWinConditionUfo();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(ufoPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
    }
    /// <summary>
    /// Fills ufoCounter with random placements. Like the prisoner loop, it excludes row 0.
    /// </summary>
    private void addUfosRandom()
    {
        while (ufoCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(1f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addUfo(j, i);
            }
        }

    }

    /// <summary>
    /// Puts a money box on block (ro, co) with the given hit count. A count of 0 is raised to 1, so
    /// a box always needs at least one hit.
    /// </summary>
    private void addMoneyBox(int ro, int co, int hits)
    {
        if (moneyBoxPrefab == null)
        {
            moneyBoxPrefab = Resources.Load("Conditions/MoneyBoxes", typeof(Transform)) as Transform;
        }
        if (hits == 0)
        {
            hits = 1;
        }
        moneyBoxCounter--;
        blockGrid[ro, co].GetComponent<Block>().setWinConditionMoneyBox();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(moneyBoxPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = hits;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

    }
    /// <summary>
    /// The random placer always asks for one hit per money box.
    /// </summary>
    private void addMoneyBoxRandom()
    {
        while (moneyBoxCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(0f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addMoneyBox(j, i, 1);
            }
        }

    }

    /// <summary>
    /// Puts a timed bomb on block (ro, co). The timer length comes from the color.
    /// </summary>
    public void addBbomb(int ro, int co, int color)
    {
        if (bbombPrefab == null)
        {
            bbombPrefab = Resources.Load("Conditions/BBomb", typeof(Transform)) as Transform;
        }
        bbombCounter--;
        if (color == 0)
        {
            // A color of 0 means pick one: the float draw in [1, 6] is truncated, giving 1 to 5 in
            // practice.
            color = (int)Random.Range(1f, 6f);
        }
        blockGrid[ro, co].GetComponent<Block>().setWinConditionBbomb();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(bbombPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        // Timer = color * 2 + 12, so colors 1 to 5 give 14 to 22 turns. For example, color 3 gives
        // 18.
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter = (color * 2) + 12;
        // A zero step runs the freshly set counter through the same update call that
        // reduceBBombsTimer uses with -1.
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().updateTimer(0);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

    }
    /// <summary>
    /// Passes minVal to normalizeTimerBy on every bomb whose block is not open. For each such bomb
    /// it sets the "bbombs" lose-condition entry to 1.
    /// </summary>
    public void normalizeBombsBy(int minVal)
    {
        // Rows stop before ren - 1, matching the row range the random placers use.
        for (int j = 0; j < ren - 1; j++)
        {
            for (int i = 0; i < col; i++)
            {
                if (blockGrid[j, i].GetComponent<Block>().winConditionInstance != null && blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isBBomb() && !blockGrid[j, i].GetComponent<Block>().open)
                {
                    blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().normalizeTimerBy(minVal);
                    GameControll.instance.dataBase.setLooseCondition("bbombs", 1);
                }
            }
        }
    }
    /// <summary>
    /// Ticks every active bomb down by one. It explodes expired bombs, shakes bombs near zero, and
    /// afterwards sets the alarm sound and the HUD tiger animation from what it found.
    /// </summary>
    private void reduceBBombsTimer()
    {
        bool alarm = false;
        bool lastMove = false;
        for (int j = 0; j < ren - 1; j++)
        {
            for (int i = 0; i < col; i++)
            {
                if (blockGrid[j, i].GetComponent<Block>().winConditionInstance != null && blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isBBomb() && !blockGrid[j, i].GetComponent<Block>().open)
                {
                    // updateTimer(-1) returning false means the bomb has run out. The "bbombs"
                    // lose condition is updated before the block explodes.
                    if (!blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().updateTimer(-1))
                    {
                        GameControll.instance.dataBase.updateLooseCondition("bbombs", 1);
                        blockGrid[j, i].GetComponent<Block>().explode();
                    }
                    else if (blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter <= 5)
                    {
                        // A counter of exactly 5 marks a bomb that has just entered the warning
                        // zone (lastMove). Values below 5 mark one already deep in it (alarm).
                        // Both shake.
                        if (blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter == 5)
                        {
                            blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().startShake();
                            lastMove = true;
                        }
                        else
                        {
                            blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().startShake();
                            alarm = true;
                        }

                    }
                    // The tick sound plays once for each bomb processed, including ones that just
                    // exploded.
                    GameControll.instance.soundControll.execSound(GameControll.instance.soundControll.bbombTick);
                }
            }
        }
        // The alarm clip plays at most once per call, however many bombs are low.
        if (alarm || lastMove)
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.bbombAlarm, GameControll.instance.soundControll.transform.position);

        }
        // The last-moves animation plays only when some bomb hit exactly 5 and none is below 5.
        // For example, bombs at 5 and 8 trigger it, but bombs at 5 and 3 only sound the alarm.
        if (lastMove && !alarm)
        {
            GameControll.instance.cameraControll.gameHuds.tigerControl.playLastMoves();
        }
        else if (!lastMove && !alarm && (int)GameControll.instance.dataBase.looseConditions["moves"] > 5 && !danger)
        {
            GameControll.instance.cameraControll.gameHuds.tigerControl.lastMovesFlag = false;
            GameControll.instance.cameraControll.gameHuds.tigerControl.lastMovesAchived = false;
            GameControll.instance.cameraControll.gameHuds.tigerControl.playIdle();
        }
    }
    /// <summary>
    /// Random bomb placement passes color 0, so each bomb gets its own random timer.
    /// </summary>
    private void addBbombRandom()
    {
        while (bbombCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(0f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addBbomb(j, i, 0);
            }
        }

    }

    /// <summary>
    /// Puts a chameleon marker on block (ro, co) with one hit. The color argument is not read.
    /// </summary>
    public void addBchameleon(int ro, int co, int color)
    {
        if (bchameleonPrefab == null)
        {
            bchameleonPrefab = Resources.Load("Conditions/ChameleonBlock", typeof(Transform)) as Transform;
        }
        bchameleonCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionBchameleon();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(bchameleonPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

    }
    /// <summary>
    /// Replaces the block under each chameleon marker with a newly spawned one and moves the same
    /// marker onto it. Blocks that are falling or open are skipped.
    /// </summary>
    private void changeChameleonsColor()
    {
        for (int j = 0; j < ren - 1; j++)
        {
            for (int i = 0; i < col; i++)
            {
                if (!blockGrid[j, i].GetComponent<Block>().isBussyFalling && blockGrid[j, i].GetComponent<Block>().winConditionInstance != null && blockGrid[j, i].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isBChameleon() && !blockGrid[j, i].GetComponent<Block>().open)
                {
                    Transform t = blockGrid[j, i].GetComponent<Block>().winConditionInstance;
                    // The marker is unparented and unlinked before destroyBlock, so it is no
                    // longer a child or a reference of the block being removed.
                    t.parent = null;
                    blockGrid[j, i].GetComponent<Block>().winConditionInstance = null;
                    blockGrid[j, i].GetComponent<Block>().destroyBlock();
                    // spawnBlock refills blockGrid[j, i], so the reads that follow refer to the
                    // new block.
                    spawnBlock(j, i);
                    t.localScale = blockGrid[j, i].transform.localScale;
                    blockGrid[j, i].GetComponent<Block>().winConditionInstance = t;
                    t.parent = blockGrid[j, i].transform;
                    // After reparenting, the scale is reset to one and the position aligned with
                    // the new block's mesh, so the marker sits on the replacement like a fresh
                    // placement.
                    t.localScale = new Vector3(1, 1, 1);
                    t.localPosition = blockGrid[j, i].GetComponent<Block>().blockMesh.localPosition;
                    blockGrid[j, i].GetComponent<Block>().swap();
                }
            }
        }
    }
    /// <summary>
    /// Fills bchameleonCounter with random placements, using the same cell checks as the other
    /// placers.
    /// </summary>
    private void addBchameleonRandom()
    {
        while (bchameleonCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(0f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addBchameleon(j, i, 1);
            }
        }

    }

    /// <summary>
    /// Puts a random-block marker with one hit on block (ro, co). The color argument is not read.
    /// </summary>
    private void addRandBlock(int ro, int co, int color)
    {
        if (randBlockPrefab == null)
        {
            randBlockPrefab = Resources.Load("Conditions/RandBlock", typeof(Transform)) as Transform;
        }
        randBlockCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionRandBlock();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(randBlockPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

    }
    /// <summary>
    /// Fills randBlockCounter with random placements.
    /// </summary>
    private void addRandBlockRandom()
    {
        while (randBlockCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(0f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addRandBlock(j, i, 1);
            }
        }

    }

    /// <summary>
    /// Puts a random-object marker on block (ro, co). spawnObject receives color unchanged, and the
    /// hit color is always the block's originalColor + 1.
    /// </summary>
    public void addRandObject(int ro, int co, int color)
    {
        if (randObjectPrefab == null)
        {
            randObjectPrefab = Resources.Load("Conditions/RandObject", typeof(Transform)) as Transform;
        }
        randObjectCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionRandObject();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(randObjectPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().spawnObject = color;
        if (color > 0)
        {
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().forceColorHit = blockGrid[ro, co].GetComponent<Block>().originalColor + 1;
        }
        else
        {
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().forceColorHit = blockGrid[ro, co].GetComponent<Block>().originalColor + 1;
        }
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

    }
    /// <summary>
    /// The random placer passes color 0, so spawnObject is 0 for these placements.
    /// </summary>
    private void addRandObjectRandom()
    {
        while (randObjectCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(0f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addRandObject(j, i, 0);
            }
        }

    }

    /// <summary>
    /// Same as addRandObject except that spawnObject is color + 10. For example, color 0 from the
    /// random placer stores 10.
    /// </summary>
    public void addRandBObject(int ro, int co, int color)
    {
        if (randBObjectPrefab == null)
        {
            randBObjectPrefab = Resources.Load("Conditions/RandBObject", typeof(Transform)) as Transform;
        }
        randBObjectCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionRandBObject();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(randBObjectPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().spawnObject = color + 10;
        if (color > 0)
        {
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().forceColorHit = blockGrid[ro, co].GetComponent<Block>().originalColor + 1;
        }
        else
        {
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().forceColorHit = blockGrid[ro, co].GetComponent<Block>().originalColor + 1;
        }
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

    }
    /// <summary>
    /// Fills randBObjectCounter with random placements using color 0.
    /// </summary>
    private void addRandBObjectRandom()
    {
        while (randBObjectCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(0f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addRandBObject(j, i, 0);
            }
        }

    }

    /// <summary>
    /// Turns block (ro, co) into a balloon. fx chooses between an animated inflate with sound and
    /// particles, or an immediate one. spawnCoolDown is copied onto the WinCondition.
    /// </summary>
    public void addBallon(int ro, int co, bool fx, bool spawnCoolDown = true)
    {
        if (ballonPrefab == null)
        {
            ballonPrefab = Resources.Load("Conditions/Ballon", typeof(Transform)) as Transform;
        }
        ballonCounter--;
        // Any power-up on the block is reset first. Direct callers may target a cell with a
        // power-up, which the random placer would have rejected.
        blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        blockGrid[ro, co].GetComponent<Block>().setWinConditionBallon();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance =
            (Transform)Instantiate(ballonPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().spawnCoolDown = spawnCoolDown;
        if (fx)
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.ballonInflate, GameControll.instance.soundControll.transform.position);
            // The inflate particles spawn at the block's jumpPoint with no rotation, separate from
            // the balloon's own transform.
            Instantiate(GameControll.instance.vfxControll.particleOnBallonInflate, blockGrid[ro, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().inflateBallon();
        }
        else
        {
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().inflateBallonInmediate();
        }


    }
    /// <summary>
    /// Random balloons are always inflated immediately with no effects (fx false), and keep the
    /// default spawnCoolDown of true.
    /// </summary>
    private void addBallonRandom()
    {
        while (ballonCounter > 0)
        {
            int i = (int)Random.Range(0f, col);
            int j = (int)Random.Range(0f, ren - 1);
            if (blockGrid[j, i].GetComponent<Block>().winConditionInstance == null && blockGrid[j, i].GetComponent<Block>().powerUpInstance == null && !blockGrid[j, i].GetComponent<Block>().staticBlock)
            {
                addBallon(j, i, false);
            }
        }

    }


}
