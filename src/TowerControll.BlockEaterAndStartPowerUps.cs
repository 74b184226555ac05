/*
 * Runs the block-eater hazard, places power-ups at random or in a fixed order, plays the
 * end-of-level sequence that turns remaining moves into power-ups and fires them, and loads
 * booster state from PlayerPrefs at level start. Each turn blockEaterEat asks blockToEat for a
 * neighbour to consume, then calls addBlockEater to move the head there and leave a body segment
 * in the old cell. addEndingPup picks the arrow or bomb coroutine from the move count. That
 * coroutine places power-ups column by column and then starts destroyPupInOrderCoroutine, which
 * fires them and ends in the win sequence. All of these share blockGrid, the pup counters and
 * skipEndingSecuenceFlag.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public partial class TowerControll : MonoBehaviour
{
    // Evil end destroyer

    private void addBlockEater(int ro, int co, Transform head = null, int oldDir = 0)
    {
        // The same method both spawns a new head (head null) and advances an existing one. The
        // lists and prefabs are created or loaded lazily on first use and then cached in fields.
        if (blockEaterList == null)
        {
            blockEaterList = new ArrayList();
        }
        Transform newBlockEaterInstance;
        // Without a head, a fresh eater is placed on the block mesh at (ro, co) and only added to
        // blockEaterList.
        if (head == null)
        {
            if (blockEaterPrefab == null)
            {
                blockEaterPrefab = Resources.Load("Conditions/BlockEater", typeof(Transform)) as Transform;
            }
            newBlockEaterInstance = Instantiate(blockEaterPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        } else
        {
            // chooseNextPiece picks which body prefab fills the cell the head is leaving: 1 to 4
            // map to bodies A to D, and any other value falls back to A.
            switch (head.GetComponent<BlockEater>().chooseNextPiece())
            {
                case 1:
                    if (blockEaterPrefabBodyA == null)
                    {
                        blockEaterPrefabBodyA = Resources.Load("Conditions/BlockEaterBodyA", typeof(Transform)) as Transform;
                    }
                    newBlockEaterInstance = Instantiate(blockEaterPrefabBodyA, head.transform.position, head.transform.rotation);
                    break;
                case 2:
                    if (blockEaterPrefabBodyB == null)
                    {
                        blockEaterPrefabBodyB = Resources.Load("Conditions/BlockEaterBodyB", typeof(Transform)) as Transform;
                    }
                    newBlockEaterInstance = Instantiate(blockEaterPrefabBodyB, head.transform.position, head.transform.rotation);
                    break;
                case 3:
                    if (blockEaterPrefabBodyC == null)
                    {
                        blockEaterPrefabBodyC = Resources.Load("Conditions/BlockEaterBodyC", typeof(Transform)) as Transform;
                    }
                    newBlockEaterInstance = Instantiate(blockEaterPrefabBodyC, head.transform.position, head.transform.rotation);
                    break;
                case 4:
                    if (blockEaterPrefabBodyD == null)
                    {
                        blockEaterPrefabBodyD = Resources.Load("Conditions/BlockEaterBodyD", typeof(Transform)) as Transform;
                    }
                    newBlockEaterInstance = Instantiate(blockEaterPrefabBodyD, head.transform.position, head.transform.rotation);
                    break;
                default:
                    if (blockEaterPrefabBodyA == null)
                    {
                        blockEaterPrefabBodyA = Resources.Load("Conditions/BlockEaterBodyA", typeof(Transform)) as Transform;
                    }
                    newBlockEaterInstance = Instantiate(blockEaterPrefabBodyA, head.transform.position, head.transform.rotation);
                    break;

            }
            // The new body segment is spawned at the head's old transform and takes the head's
            // current facing, so it matches the head's last pose.
            newBlockEaterInstance.GetComponent<BlockEater>().changedirection(head.GetComponent<BlockEater>().dir);
            if (blockEaterBodyList == null)
            {
                blockEaterBodyList = new ArrayList();
            }
            // The body keeps the head's old grid cell; its ren and col are needed later to find
            // and remove it.
            newBlockEaterInstance.GetComponent<BlockEater>().ren = head.GetComponent<BlockEater>().ren;
            newBlockEaterInstance.GetComponent<BlockEater>().col = head.GetComponent<BlockEater>().col;
            blockEaterBodyList.Add(newBlockEaterInstance);
            Transform tempTransformHead = head;
            // The head object is reused rather than replaced: it is teleported onto the eaten
            // block's mesh.
            tempTransformHead.position = blockGrid[ro, co].GetComponent<Block>().blockMesh.position;
            tempTransformHead.rotation = blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation;
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.snakeEatBlock, GameControll.instance.soundControll.transform.position);
            // From here on newBlockEaterInstance is the head again, so the code below writes the
            // new cell into the head, not the body.
            newBlockEaterInstance = head;
        }

        newBlockEaterInstance.GetComponent<BlockEater>().ren = ro;
        newBlockEaterInstance.GetComponent<BlockEater>().col = co;

        // Puts the head back into blockEaterList; blockEaterEat removed it before calling here, so
        // each live head appears once.
        blockEaterList.Add(newBlockEaterInstance);

        // Chek if there is a bodyPack on that spesific Ren & col and then remove it.

        if ( blockEaterBodyList != null)
        {
            // Verify if any body packs are come here while picking up a piece
            foreach (Transform tr in blockEaterBodyList)
            {
                // A body segment sitting on the head's new cell is the first to be removed; at
                // most one is destroyed per move.
                if (tr.GetComponent<BlockEater>().ren == ro && tr.GetComponent<BlockEater>().col == co)
                {
                    blockEaterBodyList.Remove(tr);
                    Destroy(tr.gameObject);
                    Debug.Log("DESTROY");
                    // Leaving the foreach right after Remove is required, because continuing to
                    // enumerate an ArrayList after changing it throws.
                    break;

                }
            }
        }
    }

    /// <summary>
    /// Advances every block-eater head by one cell, if it can find one.
    /// </summary>
    public void blockEaterEat()
    {
        if (blockEaterList != null)
        {
            if (blockEaterList.Count > 0)
            {
                // The loop runs backwards because each successful head is removed and then
                // appended again by addBlockEater; heads appended past index i are not visited
                // twice in the same pass.
                for (int i = blockEaterList.Count - 1; i >= 0; i--)
                {
                    Transform tempBlockInstance = blockEaterList[i] as Transform;

                    // Get the block to eat ref
                    Block _blockToEat = blockToEat(tempBlockInstance);

                    if (_blockToEat != null)
                    {
                        // Removes the head from blockEaterList before addBlockEater appends it
                        // again at the end.
                        blockEaterList.Remove(tempBlockInstance);
                        _blockToEat.GetComponent<Block>().spawnEatParticles();
                        // The eaten block gets particles and a setStatic call before the head
                        // moves onto it.
                        _blockToEat.setStatic(false, false, true);
                        addBlockEater(_blockToEat.ren, _blockToEat.col, tempBlockInstance, tempBlockInstance.GetComponent<BlockEater>().LastDir);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Scans the four neighbours of the eater, starting from a random side and going round in order
    /// 0 left, 1 up, 2 right, 3 down. The first neighbour that isValidFood accepts is returned at
    /// once. If none qualifies, it falls back to the last static neighbour seen, or null.
    /// </summary>
    public Block blockToEat(Transform bEater)
    {
        // Random.Range with int arguments excludes the maximum, so the start side is 0 to 3.
        // Example: a start of 2 checks right, down, left, up.
        int dirToLook = UnityEngine.Random.Range(0, 4);
        // Holds the last static neighbour found; a later static neighbour overwrites an earlier
        // one.
        Block discardedValidBlock = null;
        // backupDir runs before the loop, ahead of any changedirection call below.
        bEater.GetComponent<BlockEater>().backupDir();
        for (int i = 0; i < 4; i++)
        {

            // dirToLook keeps growing, so % 4 wraps it around; each case increments it, so four
            // passes visit each side once.
            switch (dirToLook % 4)
            {
                case 0:
                    // Side 0 is the block at leftBlock(col) in the same row.
                    if (isValidFood(blockGrid[bEater.GetComponent<BlockEater>().ren, leftBlock(bEater.GetComponent<BlockEater>().col)].GetComponent<Block>()))
                    {
                        bEater.GetComponent<BlockEater>().changedirection(0);
                        return blockGrid[bEater.GetComponent<BlockEater>().ren, leftBlock(bEater.GetComponent<BlockEater>().col)].GetComponent<Block>();
                    }
                    else if (blockGrid[bEater.GetComponent<BlockEater>().ren, leftBlock(bEater.GetComponent<BlockEater>().col)].GetComponent<Block>().staticBlock)
                    {
                        // A static neighbour still turns the eater towards it and is kept as a
                        // fallback, but the scan goes on in search of real food.
                        bEater.GetComponent<BlockEater>().changedirection(0);
                        discardedValidBlock = blockGrid[bEater.GetComponent<BlockEater>().ren, leftBlock(bEater.GetComponent<BlockEater>().col)].GetComponent<Block>();
                    }
                    dirToLook++;
                    break;
                case 1:
                    // Side 1 is the block at upBlock(ren) in the same column.
                    if (isValidFood(blockGrid[upBlock(bEater.GetComponent<BlockEater>().ren), bEater.GetComponent<BlockEater>().col].GetComponent<Block>()))
                    {
                        bEater.GetComponent<BlockEater>().changedirection(1);
                        return blockGrid[upBlock(bEater.GetComponent<BlockEater>().ren), bEater.GetComponent<BlockEater>().col].GetComponent<Block>();
                    }
                    else if (blockGrid[upBlock(bEater.GetComponent<BlockEater>().ren), bEater.GetComponent<BlockEater>().col].GetComponent<Block>().staticBlock)
                    {
                        bEater.GetComponent<BlockEater>().changedirection(1);
                        discardedValidBlock = blockGrid[upBlock(bEater.GetComponent<BlockEater>().ren), bEater.GetComponent<BlockEater>().col].GetComponent<Block>();
                    }
                    dirToLook++;
                    break;
                case 2:
                    // Side 2 is the block at rightBlock(col) in the same row.
                    if (isValidFood(blockGrid[bEater.GetComponent<BlockEater>().ren, rightBlock(bEater.GetComponent<BlockEater>().col)].GetComponent<Block>()))
                    {
                        bEater.GetComponent<BlockEater>().changedirection(2);
                        return blockGrid[bEater.GetComponent<BlockEater>().ren, rightBlock(bEater.GetComponent<BlockEater>().col)].GetComponent<Block>();
                    }
                    else if (blockGrid[bEater.GetComponent<BlockEater>().ren, rightBlock(bEater.GetComponent<BlockEater>().col)].GetComponent<Block>().staticBlock)
                    {
                        bEater.GetComponent<BlockEater>().changedirection(2);
                        discardedValidBlock = blockGrid[bEater.GetComponent<BlockEater>().ren, rightBlock(bEater.GetComponent<BlockEater>().col)].GetComponent<Block>();
                    }
                    dirToLook++;
                    break;
                case 3:
                        // Side 3 is the block at downBlock(ren) in the same column.
                        if (isValidFood(blockGrid[downBlock(bEater.GetComponent<BlockEater>().ren), bEater.GetComponent<BlockEater>().col].GetComponent<Block>()))
                    {
                        bEater.GetComponent<BlockEater>().changedirection(3);
                        return blockGrid[downBlock(bEater.GetComponent<BlockEater>().ren), bEater.GetComponent<BlockEater>().col].GetComponent<Block>();
                    }
                    else if (blockGrid[downBlock(bEater.GetComponent<BlockEater>().ren), bEater.GetComponent<BlockEater>().col].GetComponent<Block>().staticBlock)
                    {
                        bEater.GetComponent<BlockEater>().changedirection(3);
                        discardedValidBlock = blockGrid[downBlock(bEater.GetComponent<BlockEater>().ren), bEater.GetComponent<BlockEater>().col].GetComponent<Block>();
                    }
                    dirToLook++;
                    break;

                default:
                    if (discardedValidBlock != null)
                    {
                        return discardedValidBlock;
                    } else
                    {
                        return null;
                    }
            }
        }

        // Reached only when no neighbour was valid food: the eater's facing is then that of the
        // last static neighbour, if there was one.
        if (discardedValidBlock != null)
        {
            return discardedValidBlock;
        }
        else
        {
            return null;
        }
    }

    /// <summary>
    /// Decides whether a block may be eaten by a block eater.
    /// </summary>
    public bool isValidFood(Block blockToEat)
    {
        // Food must be a non-null block in rows 1 to 8 (ren strictly between 0 and 9). It must
        // carry no win condition and no power-up, must not be static, and must not be in the
        // middle of falling.
        if (blockToEat != null && blockToEat.ren < 9 && blockToEat.ren > 0 && blockToEat.winConditionInstance == null && blockToEat.powerUpInstance == null && !blockToEat.staticBlock && !blockToEat.isBussyFalling)
        {
            return true;
        }
        return false;
    }

    // ADDERS AND TEST VALUES OF PUS

    private void addPup1(int ro, int co, bool fx)
    {
        // Truncating a float in [0, 2.99] gives 0, 1 or 2, so about one draw in three takes the
        // first branch below.
        int tempRand = (int)UnityEngine.Random.Range(0, 2.99f);

        // Each call uses up one pending arrow power-up; the random-placement loops depend on this
        // decrement to end.
        pup1Counter--;
        if (tempRand == 0)
        {
            // The branches differ only in the select sizes stored before setPowerUp: 10
            // horizontally and 0 vertically here, the reverse in the other branch.
            hSelectSize = 10;
            vSelectSize = 0;

            blockGrid[ro, co].GetComponent<Block>().setPowerUp(translatePowerUpType(minCombinationForArrows), blockGrid[ro, co].GetComponent<Block>().color);
        }
        else {
            hSelectSize = 0;
            vSelectSize = 10;
            blockGrid[ro, co].GetComponent<Block>().setPowerUp(translatePowerUpType(minCombinationForArrows), blockGrid[ro, co].GetComponent<Block>().color);
        }

        // fx adds the punch animation, the combo effect at the decal point and the combo sound;
        // silent placements pass false.
        if (fx)
        {
            blockGrid[ro, co].GetComponent<Block>().punchBlockScale();
            Instantiate(GameControll.instance.vfxControll.achiveComboPrefab, blockGrid[ro, co].GetComponent<Block>().decalPoint.position, Quaternion.Euler(new Vector3(-90, 0, 0)));
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.achiveCombo, GameControll.instance.soundControll.transform.position, 0.8f);
        }
    }
    /// <summary>
    /// Same as addPup1, but the caller picks the orientation instead of a random draw.
    /// </summary>
    private void addPup1Forced(int ro, int co, bool dir, bool fx)
    {
        pup1Counter--;
        // dir false gives the horizontal select sizes (h 10, v 0), true the vertical ones (h 0, v
        // 10).
        if (dir == false)
        {
            hSelectSize = 10;
            vSelectSize = 0;
            blockGrid[ro, co].GetComponent<Block>().setPowerUp(translatePowerUpType(minCombinationForArrows), blockGrid[ro, co].GetComponent<Block>().color);
        }
        else
        {
            hSelectSize = 0;
            vSelectSize = 10;

            blockGrid[ro, co].GetComponent<Block>().setPowerUp(translatePowerUpType(minCombinationForArrows), blockGrid[ro, co].GetComponent<Block>().color);
        }

        if (fx)
        {
            blockGrid[ro, co].GetComponent<Block>().punchBlockScale();
            Instantiate(GameControll.instance.vfxControll.achiveComboPrefab, blockGrid[ro, co].GetComponent<Block>().decalPoint.position, Quaternion.Euler(new Vector3(-90, 0, 0)));
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.achiveCombo, GameControll.instance.soundControll.transform.position, 0.8f);
        }
    }
    /// <summary>
    /// Places every pending arrow power-up on random free blocks without effects.
    /// </summary>
    private void addPup1Random()
    {
        // Loops until addPup1 has brought pup1Counter down to zero; a draw that lands on an
        // occupied or static block just tries again.
        while (pup1Counter > 0)
        {
            int randomCol = (int)UnityEngine.Random.Range(0f, col);
            // The row is drawn below ren - 1, so the top row is normally skipped.
            int randomRen = (int)UnityEngine.Random.Range(0f, ren - 1);

            // Step 1. check if Win Condition is instanciated here

            // Step 2. if not, check if it could be a PU
            if (blockGrid[randomRen, randomCol].GetComponent<Block>().winConditionInstance == null &&
               blockGrid[randomRen, randomCol].GetComponent<Block>().powerUpInstance == null &&
               !blockGrid[randomRen, randomCol].GetComponent<Block>().staticBlock)
            {
                addPup1(randomRen, randomCol, false);
            }
        }
    }
    /// <summary>
    /// Tries once to put an arrow power-up on a random block, with effects, and reports whether it
    /// did.
    /// </summary>
    private bool addOnePup1Random()
    {
        int randomCol = (int)UnityEngine.Random.Range(0f, col);
        int randomRen = (int)UnityEngine.Random.Range(0f, ren - 1);

        // Step 1. check if Win Condition is instanciated here

        // Step 2. Also if there is a winCondition, free it!!
        if (blockGrid[randomRen, randomCol].GetComponent<Block>().winConditionInstance != null)
        {
            // Unlike the loop placers, a win condition on the chosen block is freed at once
            // instead of ruling the block out.
            blockGrid[randomRen, randomCol].GetComponent<Block>().inmediateFreeWinCondition();
        }

        // Step 3. if not, check if it could be a PU
        if (blockGrid[randomRen, randomCol].GetComponent<Block>().powerUpInstance == null &&
           !blockGrid[randomRen, randomCol].GetComponent<Block>().staticBlock)
        {
            addPup1(randomRen, randomCol, true);
            // True only when a power-up was placed; a block that already has one or is static
            // gives false, and the win condition may still have been freed.
            return true;
        }
        return false;
    }


    /// <summary>
    /// Places a bomb power-up (type from minCombinationForBombs) and uses up one pending bomb.
    /// </summary>
    private void addPup2(int ro, int co, bool fx)
    {
        pup2Counter--;
        blockGrid[ro, co].GetComponent<Block>().setPowerUp(translatePowerUpType(minCombinationForBombs), blockGrid[ro, co].GetComponent<Block>().color);
        if (fx)
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.achiveCombo, GameControll.instance.soundControll.transform.position, 0.8f);
            blockGrid[ro, co].GetComponent<Block>().punchBlockScale();
            // The bomb effect spawns the block-hit particles at the jump point; arrows use the
            // combo effect instead.
            Instantiate(GameControll.instance.vfxControll.particleBlockHit, blockGrid[ro, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
        }
    }
    /// <summary>
    /// Same random retry loop as addPup1Random, but for bombs via addPup2.
    /// </summary>
    private void addPup2Random()
    {
        while (pup2Counter > 0)
        {
            int randomCol = (int)UnityEngine.Random.Range(0f, col);
            int randomRen = (int)UnityEngine.Random.Range(0f, ren - 1);

            // Step 1. check if Win Condition is instanciated here

            // Step 2. if not, check if it could be a PU
            if (blockGrid[randomRen, randomCol].GetComponent<Block>().winConditionInstance == null &&
               blockGrid[randomRen, randomCol].GetComponent<Block>().powerUpInstance == null &&
               !blockGrid[randomRen, randomCol].GetComponent<Block>().staticBlock)
            {
                addPup2(randomRen, randomCol, false);
            }
        }
    }

    /// <summary>
    /// Places a fireworks power-up (type from minCombinationForFireworks) and uses up one pending
    /// fireworks charge.
    /// </summary>
    private void addPup3(int ro, int co, bool fx)
    {
        pup3Counter--;
        blockGrid[ro, co].GetComponent<Block>().setPowerUp(translatePowerUpType(minCombinationForFireworks), blockGrid[ro, co].GetComponent<Block>().color);
        if (fx)
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.achiveCombo, GameControll.instance.soundControll.transform.position, 0.8f);
            blockGrid[ro, co].GetComponent<Block>().punchBlockScale();
            Instantiate(GameControll.instance.vfxControll.particleBlockHit, blockGrid[ro, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
        }

    }
    /// <summary>
    /// Same random retry loop, for fireworks via addPup3.
    /// </summary>
    private void addPup3Random()
    {
        while (pup3Counter > 0)
        {
            int randomCol = (int)UnityEngine.Random.Range(0f, col);
            int randomRen = (int)UnityEngine.Random.Range(0f, ren - 1);

            // Step 1. check if Win Condition is instanciated here

            // Step 2. if not, check if it could be a PU
            if (blockGrid[randomRen, randomCol].GetComponent<Block>().winConditionInstance == null &&
               blockGrid[randomRen, randomCol].GetComponent<Block>().powerUpInstance == null &&
               !blockGrid[randomRen, randomCol].GetComponent<Block>().staticBlock)
            {
                addPup3(randomRen, randomCol, false);
            }
        }
    }

    /// <summary>
    /// Turns the camera's yaw around the tower into the index of the column facing the player.
    /// </summary>
    public int calcActualCol(){
        // The yaw is shifted by 90 degrees and divided by the degrees per column, using integer
        // division. Example with col 12 (30 degrees each): yaw 200 gives 110 / 30 = 3.
        int actualCol = (int)(GameControll.instance.cameraControll.transform.rotation.eulerAngles.y - 90) / (360 / col);
        // Clamps a result equal to col back to the last valid column.
        if (actualCol == col)
        {
            actualCol--;
        }
        // Negative results come from yaws below 90 degrees. Example: yaw 45 gives -45 / 30 = -1,
        // which becomes column 1.
        if (actualCol < 0)
        {
            actualCol = actualCol * (-1);
        }
        return actualCol;
    }

    // ENDING
    public void addEndingPup()
    {
        // The ending starts by showing the tap-to-skip prompt; skipping sets
        // skipEndingSecuenceFlag, which the coroutines below check.
        GameControll.instance.cameraControll.gameHuds.showTapToSkipEnding();
        // Every move left becomes one ending power-up.
        pup1Counter = (int)GameControll.instance.dataBase.looseConditions["moves"];
        // Early levels outside special events and DLC maps always get 10 ending power-ups,
        // whatever moves remain.
        if (GameControll.instance.maxLevel <= 3 && !GameControll.instance.specialEvent && !GameControll.instance.dlcMap)
        {
            pup1Counter = 10;
        }
        // More than 10 moves become arrows; 1 to 10 become bombs; none go straight to firing what
        // is already on the board.
        if (pup1Counter > 10)
        {
            // Counts how many power-ups each row below the top has received; the coroutine uses it
            // to spread them out, at most two per row.
            int[] arrayMinCombination = new int[ren - 1];
            for (int i = 0; i < ren - 1; i++)
            {
                arrayMinCombination[i] = 0;
            }
            // The column step is col / count with integer division. Example: col 12 with 15 moves
            // gives 0, which the coroutine raises to 1; with 4 moves it gives 3.
            StartCoroutine(addEndingPupInOrderCoroutine2(calcActualCol(), arrayMinCombination, (col / (pup1Counter)), pup1Counter));

        }
        else
        {
            if (pup1Counter > 0 && pup1Counter <= 10)
            {
                // The count moves from the arrow counter to the bomb counter, so the bomb
                // coroutine loops on pup2Counter.
                pup2Counter = pup1Counter;
                pup1Counter = 0;

                int[] arrayMinCombination = new int[ren - 1];
                for (int i = 0; i < ren - 1; i++)
                {
                    arrayMinCombination[i] = 0;
                }
                StartCoroutine(addEndingPupInOrderCoroutine3(calcActualCol(), arrayMinCombination, (col / (pup2Counter)), pup2Counter));
            }

            else
            {
                // With no moves left, firing starts in the visible column at the top row and goes
                // round to the column on its left.
                int tempColDes = calcActualCol();
                StartCoroutine(destroyPupInOrderCoroutine(ren - 1, tempColDes, leftBlock(tempColDes), 1f));
            }
        }
    }

    /// <summary>
    /// Places the ending arrow power-ups one at a time as the tower turns. co is the current
    /// column, ro the per-row counts, displacement the columns to step after each placement, and
    /// puCount the total used to time the firing spin.
    /// </summary>
    private IEnumerator addEndingPupInOrderCoroutine2(int co, int[] ro, int displacement, int puCount)
    {
        // A zero step happens when there are more power-ups than columns; it is raised to 1 so the
        // column still moves.
        if (displacement == 0)
        {
            displacement = 1;
        }
        int randRen = 0;

        // The pause lets the ending prompt appear before placement starts.
        yield return new WaitForSeconds(1.5f);

        // One full turn lasts as long as the placements will, at endPUpSpawnRate each.
        GameControll.instance.cameraControll.autoRotateTower(360, pup1Counter * endPUpSpawnRate, 2);

        while (pup1Counter > 0)
        {

            // A row holding exactly one arrow is kept, so its second arrow (vertical) follows. Any
            // other count draws a fresh random row.
            if (ro[randRen] != 1)
            {
                randRen = (int)UnityEngine.Random.Range(0f, ren - 1);
            }

            // A row that already has two is replaced by the first row with fewer. Setting i to ren
            // ends that search early.
            if (ro[randRen] >= 2)
            {
                for (int i = 0; i < ren - 1; i++)
                {
                    if (ro[i] < 2)
                    {
                        randRen = i;
                        i = ren;
                    }
                }
            }

            if (pup1Counter > 0)
            {
                // Only a block that is not static, has no power-up and is not falling receives
                // one.
                if (!blockGrid[randRen, co].GetComponent<Block>().staticBlock && blockGrid[randRen, co].GetComponent<Block>().powerUpInstance == null && !blockGrid[randRen, co].GetComponent<Block>().isBussyFalling)
                {
                    // Counts the placement against the row before choosing the orientation: a
                    // count of 1 means the first arrow, which is horizontal.
                    ro[randRen]++;

                    // GIVE POINT !
                    GameControll.instance.actualPoints += 200;
                    GameControll.instance.cameraControll.gameHuds.actualPoints.text = "" + GameControll.instance.actualPoints;
                    // Each converted move is reported through updateLooseCondition("moves", 1) and
                    // the moves HUD, after 200 points are added.
                    GameControll.instance.dataBase.updateLooseCondition("moves", 1);
                    GameControll.instance.cameraControll.gameHuds.hitMoves();

                    if (ro[randRen] == 1)
                    {
                        addPup1Forced(randRen, co, false, (skipEndingSecuenceFlag ? false : true));
                    }
                    else
                    {
                        addPup1Forced(randRen, co, true, (skipEndingSecuenceFlag ? false : true));
                    }
                    // Steps displacement columns to the right. Example: displacement 3 calls
                    // rightBlock three times.
                    co = rightBlock(co);
                    for (int i = 1; i < displacement; i++)
                    {
                        co = rightBlock(co);
                    }

                    // Wait for the animation
                    if (!skipEndingSecuenceFlag)
                    {
                        yield return new WaitForSeconds(endPUpSpawnRate);
                    }
                }
                else
                {
                    // A static block also counts toward its row, so a row full of static blocks
                    // stops being picked. Either way the column moves one step right and the loop
                    // retries.
                    if (blockGrid[randRen, co].GetComponent<Block>().staticBlock)
                        ro[randRen]++;
                    co = rightBlock(co);
                }
            }

        }

        // The second turn is timed to the firing sequence: puCount times endPUpFireRate, scaled by
        // 0.75.
        if (!skipEndingSecuenceFlag)
        {
            GameControll.instance.cameraControll.autoRotateTower(360, (puCount * endPUpFireRate) * 0.75f, 3);
        }

        // Firing starts from whichever column the camera faces once placement is done.
        co = calcActualCol();
        StartCoroutine(destroyPupInOrderCoroutine(ren - 1, co, leftBlock(co), 1f));
    }

    /// <summary>
    /// Bomb version of the arrow coroutine: it loops on pup2Counter, places bombs through addPup2
    /// and scales the firing spin by 1.25.
    /// </summary>
    private IEnumerator addEndingPupInOrderCoroutine3(int co, int[] ro, int displacement, int puCount)
    {
        if (displacement == 0)
        {
            displacement = 1;
        }
        int randRen = 0;

        yield return new WaitForSeconds(1.5f);

        // The turn lasts as long as the bomb placements will, at endPUpSpawnRate each.
        GameControll.instance.cameraControll.autoRotateTower(360, pup2Counter * endPUpSpawnRate, 2);

        while (pup2Counter > 0)
        {

            if (ro[randRen] != 1)
            {
                randRen = (int)UnityEngine.Random.Range(0f, ren - 1);
            }

            if (ro[randRen] >= 2)
            {
                for (int i = 0; i < ren - 1; i++)
                {
                    if (ro[i] < 2)
                    {
                        randRen = i;
                        i = ren;
                    }
                }
            }

            // Uses the same row and column rules as the arrow coroutine, but both row-count
            // branches place the same bomb.
            if (pup2Counter > 0)
            {
                if (!blockGrid[randRen, co].GetComponent<Block>().staticBlock && blockGrid[randRen, co].GetComponent<Block>().powerUpInstance == null && !blockGrid[randRen, co].GetComponent<Block>().isBussyFalling)
                {
                    ro[randRen]++;
                    // GIVE POINT !
                    GameControll.instance.actualPoints += 200;
                    GameControll.instance.cameraControll.gameHuds.actualPoints.text = "" + GameControll.instance.actualPoints;
                    GameControll.instance.dataBase.updateLooseCondition("moves", 1);
                    GameControll.instance.cameraControll.gameHuds.hitMoves();
                    if (ro[randRen] == 1)
                    {
                        addPup2(randRen, co, (skipEndingSecuenceFlag ? false : true));

                    }
                    else
                    {
                        addPup2(randRen, co, (skipEndingSecuenceFlag ? false : true));
                    }
                    co = rightBlock(co);
                    for (int i = 1; i < displacement; i++)
                    {
                        co = rightBlock(co);
                    }

                    // Wait for the animation
                    if (!skipEndingSecuenceFlag)
                    {
                        yield return new WaitForSeconds(endPUpSpawnRate);
                    }
                }
                else
                {
                    if (blockGrid[randRen, co].GetComponent<Block>().staticBlock)
                        ro[randRen]++;
                    co = rightBlock(co);
                }
            }

        }

        if (!skipEndingSecuenceFlag)
        {
            // Bombs get a longer firing spin than arrows: a factor of 1.25 instead of 0.75.
            GameControll.instance.cameraControll.autoRotateTower(360, (puCount * endPUpFireRate) * 1.25f, 3);
        }

        co = calcActualCol();
        StartCoroutine(destroyPupInOrderCoroutine(ren - 1, co, leftBlock(co), 1f));
    }

    /// <summary>
    /// Reports whether row renToLook has at least one block that is not static, has no power-up and
    /// is not falling, so it could take a power-up.
    /// </summary>
    public bool findValidBlock(int renToLook)
    {
        for (int co = 0; co < col; co++)
        {
            if (!blockGrid[renToLook, co].GetComponent<Block>().staticBlock && blockGrid[renToLook, co].GetComponent<Block>().powerUpInstance == null
                    && !blockGrid[renToLook, co].GetComponent<Block>().isBussyFalling)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// Schedules every power-up on the board to fire in turn, without a coroutine.
    /// </summary>
    public void destroyPupInOrder()
    {
        int tempCounter = 0;
        for (int co = 0; co < col; co++)
        {
            for (int ro = ren - 1; ro >= 0; ro--)
            {
                if (blockGrid[ro, co].GetComponent<Block>().powerUpInstance != null)
                {
                    tempCounter++;
                    // Order runs left to right by column and top to bottom within each column.
                    // Each block's delay is its order times endPUpFireRate, so the third one found
                    // fires after 3 * endPUpFireRate.
                    blockGrid[ro, co].GetComponent<Block>().firePowerUpDelay(tempCounter * endPUpFireRate);
                }
            }
        }
    }

    /// <summary>
    /// Walks the board column by column to the right, starting at row re of column co and going
    /// down to row 0 in each column. When a column is done it moves right and starts again at the
    /// top row. It ends once column fcol has been walked down past row 0.
    /// </summary>
    private IEnumerator destroyPupInOrderCoroutine(int re, int co, int fcol, float speedMultiplier)
    {
        // The ending plays at 1.75 times the base time scale.
        Time.timeScale = baseTimeValue * 1.75f;
        // A column other than fcol always continues; in fcol the walk stops once re drops below 0.
        while (co != fcol || (co == fcol && re >= 0))
        {
            // Moves to the next column when the current one is done, restarting at the top row.
            if (re < 0 && co != fcol)
            {
                co = rightBlock(co);
                re = ren - 1;
            }
            if (co != fcol || (co == fcol && re >= 0))
            {
                if (blockGrid[re, co].GetComponent<Block>().powerUpInstance != null)
                {
                    if (!skipEndingSecuenceFlag)
                    {
                        // The type is read before firing so the delayed chain coroutine gets the
                        // same type that fireBlockPowerUp used.
                        int puType = blockGrid[re, co].GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType;
                        fireBlockPowerUp(blockGrid[re, co].GetComponent<Block>().ren, blockGrid[re, co].GetComponent<Block>().col, puType, 0);
                        StartCoroutine(fireActualChainDelayed(puType));
                    }
                    else
                    {
                        // When skipping, the power-up is cleared without firing, but the points
                        // below are still given.
                        blockGrid[re, co].GetComponent<Block>().resetPowerUp();
                    }
                    // Each power-up handled in the ending is worth 500 points.
                    GameControll.instance.actualPoints += 500;
                    GameControll.instance.cameraControll.gameHuds.actualPoints.text = "" + GameControll.instance.actualPoints;

                    // Whait for the animation
                    if (!skipEndingSecuenceFlag)
                    {
                        yield return new WaitForSeconds(endPUpFireRate * speedMultiplier);
                    }
                }
                re--;

            }
        }
        // After the last column, the out-of-board animation plays and the win sequence begins.
        GameControll.instance.cameraControll.gameHuds.tigerControl.playOutBoard();
        StartCoroutine(divideTimeForWinSecuence(2));
    }
    /// <summary>
    /// Applies the boosters selected before the level. For each active flag it sets the matching
    /// initialPU field to 1, clears the flag so it applies only once, and reports the booster to
    /// analytics.
    /// </summary>
    public void loadInitialPowerUps(){
        if (PlayerPrefs.GetInt("ArrowPowerActive") == 1)
        {
            // When the timed version of the item is available, its time is registered again with 0
            // through ItemsByTime.registerTimeForItem.
            if (ItemsByTime.isItemAvailable("NumberArrowPowers"))
            {
                ItemsByTime.registerTimeForItem("NumberArrowPowers", 0);
            }
            GameControll.instance.initialPU1 = 1;
            PlayerPrefs.SetInt("ArrowPowerActive", 0);
            PlayerPrefs.SetInt("NumberArrowPowers", PlayerPrefs.GetInt("NumberArrowPowers"));
            GameControll.instance.GA_boosterUsed("ARROW");
        }
        if (PlayerPrefs.GetInt("BombPowerActive") == 1)
        {
            if (ItemsByTime.isItemAvailable("NumberBombsPowers"))
            {
                ItemsByTime.registerTimeForItem("NumberBombsPowers", 0);
            }
            GameControll.instance.initialPU2 = 1;
            PlayerPrefs.SetInt("BombPowerActive", 0);
            PlayerPrefs.SetInt("NumberBombsPowers", PlayerPrefs.GetInt("NumberBombsPowers"));
            GameControll.instance.GA_boosterUsed("BOMB");
        }
		if (PlayerPrefs.GetInt("BoxPowerActive") == 1)
		{
			if (ItemsByTime.isItemAvailable("NumberBoxesPowers"))
			{
				ItemsByTime.registerTimeForItem("NumberBoxesPowers", 0);
			}
			// The box booster sets initialPU3 and is reported to analytics as "FIREWORK".
			GameControll.instance.initialPU3 = 1;
			PlayerPrefs.SetInt("BoxPowerActive", 0);
			PlayerPrefs.SetInt("NumberBoxesPowers", PlayerPrefs.GetInt("NumberBoxesPowers"));
			GameControll.instance.GA_boosterUsed("FIREWORK");
		}
	}

    /// <summary>
    /// Copies the five bought power-up counts from PlayerPrefs into GameControll;
    /// PlayerPrefs.GetInt returns 0 for a key that was never saved.
    /// </summary>
    public void loadInitialBuyPowerUps(){
        GameControll.instance.blockPUCounter = PlayerPrefs.GetInt("BlockPowerUp");
        GameControll.instance.rowPUCounter = PlayerPrefs.GetInt("RowPowerUp");
        GameControll.instance.colPUCounter = PlayerPrefs.GetInt("ColPowerUp");
        GameControll.instance.areaPUCounter = PlayerPrefs.GetInt("AreaPowerUp");
        GameControll.instance.colorPUCounter = PlayerPrefs.GetInt("ColorPowerUp");
    }

    /// <summary>
    /// Sets each infinite-use flag from whether its timed item is available: block to wand, row to
    /// plane, col to hammer, area to TNT, color to unicorn. Every flag is written on each call, so
    /// a flag left true from an earlier level is cleared when its item is no longer available.
    /// </summary>
    public void loadInfinitePowerUps(){
        if (ItemsByTime.isItemAvailable("BlockPowerUp"))
        {
            GameControll.instance.infiniteWandOnLevel = true;
        }
        else
        {
            GameControll.instance.infiniteWandOnLevel = false;
        }
        if (ItemsByTime.isItemAvailable("RowPowerUp"))
        {
            GameControll.instance.infinitePlaneOnLevel = true;
        }
        else
        {
            GameControll.instance.infinitePlaneOnLevel = false;
        }
        if (ItemsByTime.isItemAvailable("ColPowerUp"))
        {
            GameControll.instance.infiniteHammerOnLevel = true;
        }
        else
        {
            GameControll.instance.infiniteHammerOnLevel = false;
        }
        if (ItemsByTime.isItemAvailable("AreaPowerUp"))
        {
            GameControll.instance.infiniteTNTOnLevel = true;
        }
        else
        {
            GameControll.instance.infiniteTNTOnLevel = false;
        }
        if (ItemsByTime.isItemAvailable("ColorPowerUp"))
        {
            GameControll.instance.infiniteUnicornOnLevel = true;
        }
        else
        {
            GameControll.instance.infiniteUnicornOnLevel = false;
        }
    }
}
