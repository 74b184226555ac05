/*
 * Builds the set of blocks a power up clears and plays its effects. Each select method walks
 * blockGrid outward from a tapped cell in its own shape: a row, a column, a cross, three-wide
 * bands, a thirteen-cell area and its doubled and tripled stamps, or every block of one original
 * colour. Each cell it reaches goes to addBlockPowerUp. That call queues a plain block into
 * selectedBlocks, or hands a cell that already holds a power up to fireBlockPowerUp. The visited
 * flag it sets is what lets the shapes overlap and revisit cells. The shoot methods instantiate
 * effect prefabs at a block's anchor points and move them with DOTween tweens that destroy them on
 * completion.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public partial class TowerControll : MonoBehaviour
{
    // color power up call at place by row and color target int

    private IEnumerator waitForColorBlockPowerUp(float time_to_wait, int pRen, int pCol, int targetColor)
    {
        // The jump point is read before the wait, so the firework appears where the block was when
        // the coroutine began, even if the grid shifts during the wait.
        Vector3 pos  = new Vector3(blockGrid[pRen,pCol].GetComponent<Block>().jumpPoint.position.x, blockGrid[pRen,pCol].GetComponent<Block>().jumpPoint.position.y, blockGrid[pRen,pCol].GetComponent<Block>().jumpPoint.position.z);
        yield return new WaitForSeconds(time_to_wait);
        // Spends one move: the "moves" loose condition is updated by -1 only after the wait.
        GameControll.instance.dataBase.updateLooseCondition("moves",-1);
        // signal is true here, so the colour cooldown and the spawning-row replacement also run.
        selectColorBlockPowerUp(pRen,pCol,targetColor,true);
        shootFireWorkParticles(pos, targetColor);
        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.fireworkPU, GameControll.instance.soundControll.transform.position);
        // Called after the selection is filled, so the coroutine starts with selectedBlocks
        // already holding every matching block.
        StartCoroutine(fireActualChainDelayed(4));
    }

    /// <summary>
    /// Adds the tapped cell, then moves one column cursor right and one left, adding both cursors'
    /// cells each step. The loop stops only when both cursors land on the same column, which is
    /// added once after the loop.
    /// </summary>
    public void selectHorizontalBlockPowerUp(int pRen, int pCol)
    {
        addBlockPowerUp(blockGrid[pRen,pCol]);
        int rightB = rightBlock(pCol), leftB = leftBlock(pCol);
        // If rightBlock and leftBlock never bring the cursors onto the same column, this loop does
        // not end.
        while (rightB != leftB)
        {
            addBlockPowerUp(blockGrid[pRen,rightB]);
            addBlockPowerUp(blockGrid[pRen,leftB]);
            rightB = rightBlock(rightB);
            leftB = leftBlock(leftB);
        }
        addBlockPowerUp(blockGrid[pRen,leftB]);
    }

    /// <summary>
    /// Walks right from the column after pCol until the cursor comes back to pCol. Every cell gets
    /// the same open timings, and pCol itself is handled before the loop.
    /// </summary>
    public void selectPlanePowerUp(int pRen, int pCol)
    {
        addBlockPowerUp(blockGrid[pRen,pCol]);
        blockGrid[pRen,pCol].GetComponent<Block>().setTimeToOpen(0.1f,0.1f,0.06f);
        blockGrid[pRen,pCol].GetComponent<Block>().powHit = true;

        for (int i = rightBlock(pCol); i != pCol; i = rightBlock(i))
        {       
            blockGrid[pRen,i].GetComponent<Block>().setTimeToOpen(0.1f,0.1f,0.06f);
            // Only columns whose index is a multiple of 3 get powHit. For example, 9 gets it and
            // 10 does not, so a 30-column row has 10 such cells.
            if (i % 3 == 0)
                blockGrid[pRen, i].GetComponent<Block>().powHit = true; 
            addBlockPowerUp(blockGrid[pRen,i]);
        }
    }

    /// <summary>
    /// Both row cursors start at pRen, so the tapped row is passed twice on the first step. For a
    /// plain block, the visited flag and the Contains check keep the second add from queuing it
    /// again.
    /// </summary>
    public void selectVerticalBlockPowerUp(int pRen, int pCol)
    {
        int downB = pRen, upB = pRen;
        // Example: ren 8 and pRen 3. downB covers 3 to 6 and upB covers 3 to 0, so the loop runs 4
        // times and covers rows 0 to 6. Row 7, the spawning row, is left out by the ren - 1 bound.
        while (downB < ren - 1 || upB >= 0)
        {
            if (downB < ren - 1) addBlockPowerUp(blockGrid[downB,pCol]);
            if (upB >= 0) addBlockPowerUp(blockGrid[upB,pCol]);
            downB++;
            upB--;
        }
    }

    /// <summary>
    /// Covers column pCol from the top visible row (ren - 2) down to row 0, whatever the tapped row
    /// is.
    /// </summary>
    public void selectHammerPowerUp(int pRen, int pCol)
    {
        for (int down = ren - 2; down >= 0; down--)
        {
            addBlockPowerUp(blockGrid[down,pCol]);
            // With ren 8, the rows that get powHit are 6, 3 and 0.
            if (down % 3 == 0)
                blockGrid[down, pCol].GetComponent<Block>().powHit = true;
        }
    }

    /// <summary>
    /// Combines the row and column walks in one loop. The loop runs until the column cursors meet
    /// and both row cursors have left the visible rows.
    /// </summary>
    public void selectCrossBlockPowerUp(int pRen, int pCol)
    {
        addBlockPowerUp(blockGrid[pRen,pCol]);

        int rightB = rightBlock(pCol), leftB = leftBlock(pCol);
        int downB = pRen, upB = pRen;
        // One pair of cursors can keep stepping after its own part is done. The cells it passes
        // again are already visited, so plain blocks are not queued twice.
        while (rightB != leftB || (downB < ren - 1 || upB >= 0))
        {
            addBlockPowerUp(blockGrid[pRen,rightB]);
            addBlockPowerUp(blockGrid[pRen,leftB]);
            if (downB < ren - 1) addBlockPowerUp(blockGrid[downB,pCol]);
            if (upB >= 0) addBlockPowerUp(blockGrid[upB,pCol]);
            rightB = rightBlock(rightB);
            leftB = leftBlock(leftB);
            downB++;
            upB--;
        }
        addBlockPowerUp(blockGrid[pRen,leftB]);
    }

    /// <summary>
    /// Like the vertical walk, but each visited row adds pCol and the column on each side of it,
    /// giving a band three columns wide.
    /// </summary>
    public void selectVerticalTripleBlockPowerUp(int pRen, int pCol)
    {
        int downB = pRen, upB = pRen;
        while (downB < ren - 1 || upB >= 0)
        {
            if (downB < ren - 1)
            {
                addBlockPowerUp(blockGrid[downB,rightBlock(pCol)]);
                addBlockPowerUp(blockGrid[downB,pCol]);
                addBlockPowerUp(blockGrid[downB,leftBlock(pCol)]);
            }
            if (upB >= 0)
            {
                addBlockPowerUp(blockGrid[upB,rightBlock(pCol)]);
                addBlockPowerUp(blockGrid[upB,pCol]);
                addBlockPowerUp(blockGrid[upB,leftBlock(pCol)]);
            }
            downB++;
            upB--;
        }
    }

    /// <summary>
    /// Like the horizontal walk, but every column adds the rows from upBlock and downBlock around
    /// pRen, giving a band three rows high.
    /// </summary>
    public void selectHorizontalTripleBlockPowerUp(int pRen, int pCol)
    {
        addBlockPowerUp(blockGrid[upBlock(pRen),pCol]);
        addBlockPowerUp(blockGrid[pRen,pCol]);
        addBlockPowerUp(blockGrid[downBlock(pRen),pCol]);
        int rightB = rightBlock(pCol), leftB = leftBlock(pCol);
        while (rightB != leftB)
        {
            addBlockPowerUp(blockGrid[upBlock(pRen),rightB]);
            addBlockPowerUp(blockGrid[pRen,rightB]);
            addBlockPowerUp(blockGrid[downBlock(pRen),rightB]);
            addBlockPowerUp(blockGrid[upBlock(pRen),leftB]);
            addBlockPowerUp(blockGrid[pRen,leftB]);
            addBlockPowerUp(blockGrid[downBlock(pRen),leftB]);
            rightB = rightBlock(rightB);
            leftB = leftBlock(leftB);
        }
        addBlockPowerUp(blockGrid[upBlock(pRen),leftB]);
        addBlockPowerUp(blockGrid[pRen,leftB]);
        addBlockPowerUp(blockGrid[downBlock(pRen),leftB]);
    }
    
    /// <summary>
    /// Runs the three-row band and the three-column band in one loop with the combined stop test
    /// used by the cross. The tapped cell is reached by the column band on its first step.
    /// </summary>
    public void selectTripleCrossBlockPowerUp(int pRen, int pCol)
    {
        int rightB = rightBlock(pCol), leftB = leftBlock(pCol);
        int downB = pRen, upB = pRen;
        while (rightB != leftB || (downB < ren - 1 || upB >= 0))
        {
            addBlockPowerUp(blockGrid[upBlock(pRen),rightB]);
            addBlockPowerUp(blockGrid[pRen,rightB]);
            addBlockPowerUp(blockGrid[downBlock(pRen),rightB]);
            addBlockPowerUp(blockGrid[upBlock(pRen),leftB]);
            addBlockPowerUp(blockGrid[pRen,leftB]);
            addBlockPowerUp(blockGrid[downBlock(pRen),leftB]);
            if (downB < ren - 1)
            {
                addBlockPowerUp(blockGrid[downB,rightBlock(pCol)]);
                addBlockPowerUp(blockGrid[downB,pCol]);
                addBlockPowerUp(blockGrid[downB,leftBlock(pCol)]);
            }
            if (upB >= 0)
            {
                addBlockPowerUp(blockGrid[upB,rightBlock(pCol)]);
                addBlockPowerUp(blockGrid[upB,pCol]);
                addBlockPowerUp(blockGrid[upB,leftBlock(pCol)]);
            }
            rightB = rightBlock(rightB);
            leftB = leftBlock(leftB);
            downB++;
            upB--;
        }
        addBlockPowerUp(blockGrid[upBlock(pRen),leftB]);
        addBlockPowerUp(blockGrid[pRen,leftB]);
        addBlockPowerUp(blockGrid[downBlock(pRen),leftB]);
    }

    /// <summary>
    /// Adds 13 cells: the centre, the 8 cells around it, and the cells two steps away along the row
    /// and the column.
    /// </summary>
    public void selectAreaBlockPowerUp(int pRen, int pCol) 
    {
        addBlockPowerUp(blockGrid[pRen,pCol]);
        addBlockPowerUp(blockGrid[pRen,leftBlock(pCol)]);
        addBlockPowerUp(blockGrid[pRen,rightBlock(pCol)]);
        addBlockPowerUp(blockGrid[upBlock(pRen),pCol]);
        addBlockPowerUp(blockGrid[downBlock(pRen),pCol]);
        addBlockPowerUp(blockGrid[upBlock(pRen),leftBlock(pCol)]);
        addBlockPowerUp(blockGrid[upBlock(pRen),rightBlock(pCol)]);
        addBlockPowerUp(blockGrid[downBlock(pRen),leftBlock(pCol)]);
        addBlockPowerUp(blockGrid[downBlock(pRen),rightBlock(pCol)]);
        addBlockPowerUp(blockGrid[pRen,leftBlock(leftBlock(pCol))]);
        addBlockPowerUp(blockGrid[pRen,rightBlock(rightBlock(pCol))]);
        addBlockPowerUp(blockGrid[upBlock(upBlock(pRen)),pCol]);
        addBlockPowerUp(blockGrid[downBlock(downBlock(pRen)),pCol]);
    }

    /// <summary>
    /// Stamps four 13-cell areas centred one step left, right, up and down. The cells where the
    /// stamps overlap are added again, and visited absorbs those repeats.
    /// </summary>
    public void selectDoubleAreaBlockPowerUp(int pRen, int pCol)
    {
        selectAreaBlockPowerUp(pRen,leftBlock(pCol));
        selectAreaBlockPowerUp(pRen,rightBlock(pCol));
        selectAreaBlockPowerUp(upBlock(pRen),pCol);
        selectAreaBlockPowerUp(downBlock(pRen),pCol);
    }

    /// <summary>
    /// The same four stamps, but centred two steps away from the tapped cell.
    /// </summary>
    public void selectTripleAreaBlockPowerUp(int pRen, int pCol)
    {
        selectAreaBlockPowerUp(pRen,leftBlock(leftBlock(pCol)));
        selectAreaBlockPowerUp(pRen,rightBlock(rightBlock(pCol)));
        selectAreaBlockPowerUp(upBlock(upBlock(pRen)),pCol);
        selectAreaBlockPowerUp(downBlock(downBlock(pRen)),pCol);
    }

    // power up functions
    // color power up call at place by row and color target int
    public void selectColorBlockPowerUp(int pRen, int pCol, int sourceColor, bool signal = true)
    {
        // resetScale runs only when the tutorial's disableTutorial flag is set.
        if (GameControll.instance.cameraControll.gameHuds.gameTutorial.disableTutorial)
        {
            blockGrid[pRen,pCol].GetComponent<Block>().resetScale();
        }

        // A power up on the tapped cell overrides the sourceColor argument with its own
        // colorTarget. The passed colour only counts when the cell has no power up.
        if (blockGrid[pRen,pCol].GetComponent<Block>().powerUpInstance != null)
        {
            sourceColor = blockGrid[pRen,pCol].GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().colorTarget;
        }

        // Scans rows 0 to ren - 2 and every column.
        for (int _row = 0; _row < ren - 1; _row++) // excluding last spawning row
        {
            for (int _col = 0; _col < col; _col++)
            {
                // A block matches by originalColor, so it is taken even if its current colour
                // differs. It must also have a colour that is not -1, a colour below 98, and not
                // be falling.
                if (blockGrid[_row,_col].GetComponent<Block>().color != -1
                    && blockGrid[_row,_col].GetComponent<Block>().color < 98
                    && blockGrid[_row,_col].GetComponent<Block>().originalColor == sourceColor
                    && !blockGrid[_row,_col].GetComponent<Block>().isBussyFalling)
                {
                    addBlockPowerUp(blockGrid[_row,_col]);
                }
            }    
        }
        // With signal false, only the selection happens: no cooldown and no spawning-row change.
        if (signal)
        {
            StartCoroutine(colorCoolDownCoroutine(sourceColor));
            // also apply on spawning row without genetare anothe chain
            replaceColorOnSpawningRow(sourceColor);
        }
    }

    // color cool down
    private IEnumerator colorCoolDownCoroutine(int targetColorToCool)
    {
        // colorCoolDown holds the colour for 3 seconds and then goes back to -1.
        colorCoolDown = targetColorToCool;
        yield return new WaitForSeconds(3);
        colorCoolDown = -1;
    }

    /// <summary>
    /// Acts only on the top row, ren - 1, which the selection scan leaves out.
    /// </summary>
    public void replaceColorOnSpawningRow(int sourceColor)
    {
        for (int _col = 0; _col < col; _col++)
        {
            // This test admits colour 98, unlike the selection scan's below-98 test, and rejects
            // only -1 and 99.
            if (blockGrid[ren - 1, _col].GetComponent<Block>().color != -1
                && blockGrid[ren - 1, _col].GetComponent<Block>().color != 99
                && blockGrid[ren - 1, _col].GetComponent<Block>().originalColor == sourceColor)
            {
                // The old block is destroyed and spawnBlock fills the cell again.
                blockGrid[ren - 1, _col].GetComponent<Block>().destroyBlock();
                spawnBlock(ren - 1, _col);
                // SetActive(false) acts on whatever object spawnBlock left in the cell, so the new
                // block stays hidden in the spawning row.
                blockGrid[ren - 1, _col].gameObject.SetActive(false);
            }
        }
    }

    /// <summary>
    /// Scans every row, including the spawning row. It puts a type-5 power up on each block whose
    /// originalColor matches and queues that block through addBlockDummy.
    /// </summary>
    public void replaceColorBlockPowerUp(int pRen, int pCol, int sourceColor)
    {
        for (int _row = 0; _row < ren; _row++)
        {
            for (int _col = 0; _col < col; _col++)
            {
                if (blockGrid[_row,_col].GetComponent<Block>().color != -1
                    && blockGrid[_row,_col].GetComponent<Block>().color != 99
                    && blockGrid[_row,_col].GetComponent<Block>().originalColor == sourceColor)
                {
                    spawnPowerUp(blockGrid[_row,_col],5);
                    addBlockDummy(blockGrid[_row,_col]);
                }
            }    
        }
    }

    /// <summary>
    /// A cell that holds a power up and is neither falling nor static is fired rather than queued.
    /// Any other cell is queued only if unvisited, not falling, valid for power ups and not already
    /// listed.
    /// </summary>
    public void addBlockPowerUp(GameObject obj)
    {
        // if this is a power up already then call projectile
        if (obj.GetComponent<Block>().powerUpInstance != null && !obj.GetComponent<Block>().isBussyFalling && !obj.GetComponent<Block>().staticBlock)
        {
            if (firePowUp)
            {
                // The last argument grows with the number already queued. For example, 10 queued
                // blocks give (10 / 2) * 0.1 = 0.5.
                fireBlockPowerUp(obj.GetComponent<Block>().ren, obj.GetComponent<Block>().col, obj.GetComponent<Block>().powerUpInstance.GetComponent<blockPowerUp>().powerUpType, (selectedBlocks.Count / 2f) * 0.1f);
            }
        }
        else if (!obj.GetComponent<Block>().visited && !obj.GetComponent<Block>().isBussyFalling && obj.GetComponent<Block>().isValidForPU() && !selectedBlocks.Contains(obj))
        {
            selectedBlocks.Add(obj);
        }
        // visited is set in every case, including when firePowUp is false and nothing fires.
        obj.GetComponent<Block>().visited = true;
    }

    /// <summary>
    /// Unlike addBlockPowerUp, this skips the isValidForPU and Contains checks and never fires
    /// power ups. Static blocks are left out here.
    /// </summary>
    public void addBlockDummy(GameObject obj)
    {
        if (!obj.GetComponent<Block>().visited && !obj.GetComponent<Block>().staticBlock && !obj.GetComponent<Block>().isBussyFalling)
        {
            selectedBlocks.Add(obj);
        }
        obj.GetComponent<Block>().visited = true;
    }

    /// <summary>
    /// Sends one copy of the prefab up and one down from the block's particle point. The
    /// orientation is set only if the prefab has an ArrowParticleOrientation component.
    /// </summary>
    public void shootVerticalParticles(int re, int co, Transform particleToSpawn)
    {
        Transform topPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        if (topPart.GetComponent<ArrowParticleOrientation>() != null)
            topPart.GetComponent<ArrowParticleOrientation>().arrowTop();
        Transform downPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        if (downPart.GetComponent<ArrowParticleOrientation>() != null)
            downPart.GetComponent<ArrowParticleOrientation>().arrowDown();
        
        // The upward copy goes to world y = (ren + 2) * blockHeight. Its duration is proportional
        // to the rows above. Example: ren 8, re 3 and block height h give a target of 10h and a
        // duration of 5h * 0.25 = 1.25h seconds.
        topPart.DOMoveY((ren + 2) * blockGrid[re,co].GetComponent<Block>().blockHeight, blockGrid[re,co].GetComponent<Block>().blockHeight * (ren - re) * 0.25f).OnComplete(()=>destroyParticle(topPart)).SetEase(Ease.InQuart);
        // The downward copy goes to -2 * blockHeight, taking re * blockHeight * 0.25 seconds. At
        // row 0 that duration is 0.
        downPart.DOMoveY(-2 * blockGrid[re,co].GetComponent<Block>().blockHeight, blockGrid[re,co].GetComponent<Block>().blockHeight * re * 0.25f).OnComplete(()=>destroyParticle(downPart)).SetEase(Ease.InQuart);
    }

    /// <summary>
    /// A single upward copy only. It uses twice the vertical arrow's time per row (0.5 against
    /// 0.25) and a cubic ease.
    /// </summary>
    public void shootHammerParticles(int re, int co, Transform particleToSpawn)
    {
        Transform topPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        topPart.DOMoveY((ren + 2) * blockGrid[re,co].GetComponent<Block>().blockHeight, blockGrid[re,co].GetComponent<Block>().blockHeight * (ren - re) * 0.5f).OnComplete(()=>destroyParticle(topPart)).SetEase(Ease.InCubic);
    }

    public void shootHorizontalParticles(int re, int co, Transform particleToSpawn)
    {
        Transform leftPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        if (leftPart.GetComponent<ArrowParticleOrientation>() != null)
            leftPart.GetComponent<ArrowParticleOrientation>().arrowLeft();
        Transform rightPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        if (rightPart.GetComponent<ArrowParticleOrientation>() != null)
            rightPart.GetComponent<ArrowParticleOrientation>().arrowRight();

        // Each side gets col / 2 + 2 waypoints. With 30 columns that is 17, so each arrow passes
        // the far side of the tower by about two columns.
        Vector3[] LeftPos = new Vector3[(col/2) + 2];
        Vector3[] RightPos = new Vector3[(col/2) + 2];
        int currentLeft = co;
        int currentRight = co;
        for (int i = 0; i < (col / 2) + 2; i++)
        {
            currentLeft = leftBlock(currentLeft);
            currentRight = rightBlock(currentRight);
            // A falling block's point is not used; the previous waypoint is repeated in its place.
            if (!blockGrid[re,currentLeft].GetComponent<Block>().isBussyFalling)
            {
                LeftPos[i] = blockGrid[re,currentLeft].GetComponent<Block>().particleSpawnPoint.position;
            } else if (i > 0)
            {
                LeftPos[i] = LeftPos[i-1];
            }

            if (!blockGrid[re,currentRight].GetComponent<Block>().isBussyFalling)
            {
                RightPos[i] = blockGrid[re,currentRight].GetComponent<Block>().particleSpawnPoint.position;
            } else if (i > 0)
            {
                RightPos[i] = RightPos[i-1];
            }
        }

        // Both paths take blockHeight * 17 * 0.15 seconds for a 30-column tower, and each copy is
        // destroyed on arrival.
        leftPart.DOPath(LeftPos, blockGrid[re,co].GetComponent<Block>().blockHeight * ((col/2) + 2) * 0.15f, PathType.CatmullRom, PathMode.Full3D).OnComplete(()=>destroyParticle(leftPart)).SetEase(Ease.InQuart);
        rightPart.DOPath(RightPos, blockGrid[re,co].GetComponent<Block>().blockHeight * ((col/2) + 2) * 0.15f, PathType.CatmullRom, PathMode.Full3D).OnComplete(()=>destroyParticle(rightPart)).SetEase(Ease.InQuart);

    }

    /// <summary>
    /// A single copy starts at the block's jump point and follows col waypoints to the right. With
    /// wrapping columns, the last waypoint is the start cell again.
    /// </summary>
    public void shootPlaneParticles(int re, int co, Transform particleToSpawn)
    {
        Transform rightPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
        Vector3[] RightPos = new Vector3[col];
        int currentRight = co;
        for (int i = 0; i < col; i++)
        {
            currentRight = rightBlock(currentRight);
            if (!blockGrid[re,currentRight].GetComponent<Block>().isBussyFalling)
            {
                RightPos[i] = blockGrid[re,currentRight].GetComponent<Block>().jumpPoint.position;
            }
        }

        // On arrival, the plane is handed to destroyPlane instead of being removed.
        rightPart.DOPath(RightPos, blockGrid[re,co].GetComponent<Block>().blockHeight * col * 0.315f, PathType.CatmullRom, PathMode.Full3D).OnComplete(()=>destroyPlane(rightPart)).SetEase(Ease.Linear);
        // The camera rotation gets the same duration as the flight, blockHeight * col * 0.315.
        GameControll.instance.cameraControll.autoRotateTower(360,blockGrid[re,co].GetComponent<Block>().blockHeight * col * 0.315f,4);
    }

    /// <summary>
    /// Flies the plane from where it stands through estraPowPoint1 to estraPowPoint2 in 0.5
    /// seconds, then destroys it.
    /// </summary>
    public void destroyPlane(Transform plane)
    {
        Vector3[] PlaneDestination = new Vector3[3];
        PlaneDestination[0] = new Vector3(plane.position.x,
                                        plane.position.y,
                                        plane.position.z);
        PlaneDestination[1] = new Vector3(estraPowPoint1.position.x,
                                        estraPowPoint1.position.y,
                                        estraPowPoint1.position.z);
        PlaneDestination[2] = new Vector3(estraPowPoint2.position.x,
                                        estraPowPoint2.position.y,
                                        estraPowPoint2.position.z);
        // lookAtTower is disabled before the exit path starts.
        plane.GetComponent<lookAtTower>().disableLookAtTower(0.001f);
        plane.DOPath(PlaneDestination, 0.5f, PathType.CatmullRom, PathMode.Full3D).OnComplete(()=>destroyParticle(plane)).SetEase(Ease.Linear);
    }

    /// <summary>
    /// Combines the vertical and horizontal arrow effects, with the same targets, waypoints and
    /// durations, spawned together from one cell.
    /// </summary>
    public void shootCrossParticles(int re, int co, Transform particleToSpawn)
    {
        Transform topPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        if (topPart.GetComponent<ArrowParticleOrientation>() != null)
            topPart.GetComponent<ArrowParticleOrientation>().arrowTop();
        Transform downPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        if (downPart.GetComponent<ArrowParticleOrientation>() != null)
        downPart.GetComponent<ArrowParticleOrientation>().arrowDown();
        
        topPart.DOMoveY((ren + 2) * blockGrid[re,co].GetComponent<Block>().blockHeight, blockGrid[re,co].GetComponent<Block>().blockHeight * (ren - re) * 0.25f).OnComplete(()=>destroyParticle(topPart)).SetEase(Ease.InQuart);
        downPart.DOMoveY(-2 * blockGrid[re,co].GetComponent<Block>().blockHeight, blockGrid[re,co].GetComponent<Block>().blockHeight * re * 0.25f).OnComplete(()=>destroyParticle(downPart)).SetEase(Ease.InQuart);

        Transform leftPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        if (leftPart.GetComponent<ArrowParticleOrientation>() != null)
            leftPart.GetComponent<ArrowParticleOrientation>().arrowLeft();
        Transform rightPart = Instantiate(particleToSpawn, blockGrid[re,co].GetComponent<Block>().particleSpawnPoint.position, Quaternion.identity);
        if (rightPart.GetComponent<ArrowParticleOrientation>() != null)
            rightPart.GetComponent<ArrowParticleOrientation>().arrowRight();

        Vector3[] LeftPos = new Vector3[(col/2) + 2];
        Vector3[] RightPos = new Vector3[(col/2) + 2];
        int currentLeft = co;
        int currentRight = co;
        for (int i = 0; i < (col / 2) + 2; i++)
        {
            currentLeft = leftBlock(currentLeft);
            currentRight = rightBlock(currentRight);
            if (!blockGrid[re,currentLeft].GetComponent<Block>().isBussyFalling)
            {
                LeftPos[i] = blockGrid[re,currentLeft].GetComponent<Block>().particleSpawnPoint.position;
            } else if (i > 0)
            {
                LeftPos[i] = LeftPos[i-1];
            }

            if (!blockGrid[re,currentRight].GetComponent<Block>().isBussyFalling)
            {
                RightPos[i] = blockGrid[re,currentRight].GetComponent<Block>().particleSpawnPoint.position;
            } else if (i > 0)
            {
                RightPos[i] = RightPos[i-1];
            }
        }

        leftPart.DOPath(LeftPos, blockGrid[re,co].GetComponent<Block>().blockHeight * ((col/2) + 2) * 0.15f, PathType.CatmullRom, PathMode.Full3D).OnComplete(()=>destroyParticle(leftPart)).SetEase(Ease.InQuart);
        rightPart.DOPath(RightPos, blockGrid[re,co].GetComponent<Block>().blockHeight * ((col/2) + 2) * 0.15f, PathType.CatmullRom, PathMode.Full3D).OnComplete(()=>destroyParticle(rightPart)).SetEase(Ease.InQuart);

    }

    /// <summary>
    /// The bomb plane appears at once. The blast prefab comes 0.3 seconds later at the cell's jump
    /// point as read after the wait, so the blast follows any block that has moved into the cell.
    /// </summary>
    private IEnumerator shootBombParticles(int re, int co)
    {
        Transform plane = Instantiate(GameControll.instance.vfxControll.bombPlane, blockGrid[re,co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        Transform bomb = Instantiate(GameControll.instance.vfxControll.particleBomb, blockGrid[re,co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
    }

    /// <summary>
    /// Same sequence as the bomb, with the big-bomb prefabs.
    /// </summary>
    private IEnumerator shootBigBombParticles(int re, int co)
    {
        Transform plane = Instantiate(GameControll.instance.vfxControll.bigBombPlane, blockGrid[re,co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
        yield return new WaitForSeconds(0.3f);
        Transform bomb = Instantiate(GameControll.instance.vfxControll.particleBigBomb, blockGrid[re,co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
    }

}
