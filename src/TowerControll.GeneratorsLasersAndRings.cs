/*
 * Adds and drives the special objects that sit on cells of the tower grid: balloon generators,
 * Voodie balloons and their generators, manual and auto lasers, ring swappers, trap balloons,
 * toasters, Voodie jails and a random-object spawner. Most add methods load their prefab from
 * Resources on first use and clear the block's power-up. They then instantiate the prefab at the
 * block mesh, record the row and column on its WinCondition and parent it to the block. Generators
 * and lasers are also appended to lazily created ArrayLists of grid GameObjects, which the
 * turn-time methods walk: generators inflate a balloon above themselves when their column has
 * none, lasers are charged and fired through forceFirePowerUp, and ring swappers rotate whole rows
 * of blockGrid. middleTurnProcess sequences the rings and lasers of one turn as a coroutine,
 * clearing touchCoolDown during its waits and setting it again afterwards. comeFromAutoLaserTurn
 * and isLaserReady carry state between calls.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public partial class TowerControll : MonoBehaviour
{
    #region one Condition Prefabs

    #region Lego Ballon

    /// <summary>
    /// Turns the block at row ro, column co into a balloon generator and registers it in
    /// ballonGeneratorList so inflateBallon can use it each turn. The prefab is loaded only the
    /// first time and cached in ballonGeneratorPrefab. Every later step re-reads blockGrid[ro, co]
    /// instead of keeping a Block reference, so when spawnBlock runs for a falling block the rest
    /// of the method acts on whatever block then sits in that cell.
    /// </summary>
    private void addBallonGenerator(int ro, int co)
    {

        // load prefab
        if (ballonGeneratorPrefab == null)
        {
            ballonGeneratorPrefab = Resources.Load("Conditions/BallonGenerator", typeof(Transform)) as Transform;
        }
        // if is in falling spawn a new one
        if (this.blockGrid[ro, co].GetComponent<Block>().isBussyFalling)
        {
            this.spawnBlock(ro, co);
        }
        // set win condition parametes
        this.blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        this.blockGrid[ro, co].GetComponent<Block>().setWinConditionBallonGenerator();
        // The instance is created at the block mesh's position and rotation and, a few lines
        // below, parented to the block's transform, so it moves with the block.
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(ballonGeneratorPrefab, this.blockGrid[ro, co].GetComponent<Block>().blockMesh.position, this.blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;
        // The WinCondition keeps its own copy of the cell it was created in.
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        // add the actual win condition to the list
        if (this.ballonGeneratorList == null)
        {
            // The list is created on first use; every reader checks it for null, so a level
            // without generators never allocates it.
            this.ballonGeneratorList = new ArrayList();
        }
        // The list holds the grid GameObject itself, so readers go through GetComponent<Block>()
        // each time they need the row or column.
        this.ballonGeneratorList.Add(blockGrid[ro, co]);
    }

    /// <summary>
    /// Called per turn for balloon generators. For each registered generator whose column holds no
    /// balloon at all, it asks validForBalloon about the row that upBlock gives for the generator's
    /// row and, if that is accepted, adds a balloon there. Nothing happens while the list is still
    /// null.
    /// </summary>
    private void inflateBallon()
    {
        if (this.ballonGeneratorList != null)
        {
            for (int i = 0; i < this.ballonGeneratorList.Count; i++)
            {
                // ArrayList stores entries as object, so each one is cast back to GameObject.
                Transform blockToLook = (this.ballonGeneratorList[i] as GameObject).transform;
                // check if, in the same column no balloons
                if (!this.ballonInThisColumn(blockToLook.GetComponent<Block>().col))
                {
                    // check if the block is not above the top or there is ann empty block
                    if (this.validForBalloon(this.upBlock(blockToLook.GetComponent<Block>().ren), blockToLook.GetComponent<Block>().col))
                    {
                        // The generator's Block ren and col are read at call time, so a generator
                        // moved by a ring swap inflates in its new column.
                        this.addBallon(this.upBlock(blockToLook.GetComponent<Block>().ren), blockToLook.GetComponent<Block>().col, true, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Scans every row of columnToLook, from 0 up to the controller's ren field used as the row
    /// count, and returns true at the first cell whose win condition reports isBallon; cells with
    /// no win condition are skipped. Example: with ren = 10 and a balloon in row 7, rows 0 to 7 are
    /// checked and the scan stops there.
    /// </summary>
    private bool ballonInThisColumn(int columnToLook)
    {
        for (int i = 0; i < ren; i++)
        {
            if (this.blockGrid[i, columnToLook].GetComponent<Block>().winConditionInstance != null)
            {
                if (this.blockGrid[i, columnToLook].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isBallon())
                {
                    return true;
                }
            }
        }

        return false;
    }
    #endregion

    #region Voodie Ballon

    /// <summary>
    /// Places a Voodie balloon on the cell and decrements voodieBallonCounter on every call,
    /// whether the call comes from the random placer, a Voodie generator or spawnRandObject. Unlike
    /// the generator and laser adders it does not check isBussyFalling. fx chooses between the
    /// animated inflate with sound and particles at the block's jumpPoint and the immediate
    /// inflate; spawnCoolDown is passed unchanged to the WinCondition and defaults to true.
    /// </summary>
    public void addVoodieBallon(int ro, int co, bool fx, bool spawnCoolDown =  true)
    {
        // load the prefab if this is null
        if (this.voodieBallonPrefab == null)
        {
            voodieBallonPrefab = Resources.Load("Conditions/VoodieBallon", typeof(Transform)) as Transform;
        }

        voodieBallonCounter--;

        this.blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        this.blockGrid[ro, co].GetComponent<Block>().setWinConditionVoodieBallon();
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(voodieBallonPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation);
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().spawnCoolDown = spawnCoolDown;

        if (fx)
        {
            // The clip plays at the sound controller's position rather than at the cell.
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.ballonInflate, GameControll.instance.soundControll.transform.position);
            Instantiate(GameControll.instance.vfxControll.particleOnBallonInflate, blockGrid[ro, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
            this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().inflateVoodieBallon();
        }
        else {
            this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().inflateVoodieBallonInmediate();
        }
    }

    /// <summary>
    /// Places Voodie balloons at random cells until voodieBallonCounter, lowered by each
    /// addVoodieBallon call, reaches zero. A cell qualifies only when it has no win condition, no
    /// power-up and is not static; rejected draws are simply retried, so the loop ends only once
    /// enough such cells have been found for the counter's starting value.
    /// </summary>
    private void addVoodieBallonRandom()
    {
        while (voodieBallonCounter > 0)
        {
            // roRan, drawn from 0 to col, is used as the column index, and coRan, drawn from 0 to
            // ren - 1, as the row index when blockGrid is indexed below; the cast to int truncates
            // each float draw.
            int roRan = (int)Random.Range(0f, col);
            int coRan = (int)Random.Range(0f, ren - 1);

            if (
                this.blockGrid[coRan, roRan].GetComponent<Block>().winConditionInstance == null &&
                this.blockGrid[coRan, roRan].GetComponent<Block>().powerUpInstance == null &&
                this.blockGrid[coRan, roRan].GetComponent<Block>().staticBlock == false
               )
            {
                this.addVoodieBallon(coRan, roRan, false);
            }
        }
    }
    #endregion

    #region Voodie Ballon Generator
    /// <summary>
    /// Same setup as addBallonGenerator, including the replacement of a falling block, but with the
    /// Voodie generator prefab and voodieBallonGeneratorList, which inflateVoodieBallon reads each
    /// turn.
    /// </summary>
    private void addVoodieBallonGenerator(int ro, int co)
    {
        // load the prefab if this is null
        if (this.voodieBallonGeneratorPrefab == null)
        {
            voodieBallonGeneratorPrefab = Resources.Load("Conditions/VoodieBallonGenerator", typeof(Transform)) as Transform;
        }
        // if is in falling spawn a new one
        if (this.blockGrid[ro, co].GetComponent<Block>().isBussyFalling)
        {
            this.spawnBlock(ro, co);
        }

        // create the generator block
        this.blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        this.blockGrid[ro, co].GetComponent<Block>().setWinConditionVoodieBallonGenerator();
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(voodieBallonGeneratorPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, this.blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        // add the actual win condition to the list
        if (this.voodieBallonGeneratorList == null)
        {
            this.voodieBallonGeneratorList = new ArrayList();
        }
        this.voodieBallonGeneratorList.Add(blockGrid[ro, co]);
    }

    /// <summary>
    /// Voodie counterpart of inflateBallon: a generator adds a Voodie balloon, with effects, at the
    /// upBlock row of its column only when voodieBallonInThisColumn finds none in that column and
    /// validForBalloon accepts the cell. Each balloon added this way also lowers
    /// voodieBallonCounter through addVoodieBallon.
    /// </summary>
    private void inflateVoodieBallon()
    {
        if (this.voodieBallonGeneratorList != null)
        {
            for (int i = 0; i < this.voodieBallonGeneratorList.Count; i++)
            {
                Transform blockToLook = (this.voodieBallonGeneratorList[i] as GameObject).transform;
                // check if, in the same column no balloons
                if (!this.voodieBallonInThisColumn(blockToLook.GetComponent<Block>().col))
                {
                    // check if the block is not above the top or there is ann empty block
                    if (this.validForBalloon(this.upBlock(blockToLook.GetComponent<Block>().ren), blockToLook.GetComponent<Block>().col))
                    {
                        // spawnCoolDown is left at its default of true here.
                        this.addVoodieBallon(this.upBlock(blockToLook.GetComponent<Block>().ren), blockToLook.GetComponent<Block>().col, true);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Same full-column scan as ballonInThisColumn, but matching isVoodieBallon instead.
    /// </summary>
    private bool voodieBallonInThisColumn(int columnToLook)
    {
        for (int i = 0; i < ren; i++)
        {
            if (this.blockGrid[i, columnToLook].GetComponent<Block>().winConditionInstance != null)
            {
                if (this.blockGrid[i, columnToLook].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isVoodieBallon())
                {
                    return true;
                }
            }
        }

        return false;
    }
    #endregion

    #region Lasers Manual

    /// <summary>
    /// Turns a cell into a manual laser launcher, horizontal when dirH is true and vertical
    /// otherwise. Both prefabs are loaded on first use even though only one is instantiated per
    /// call. dirH is stored on the WinCondition as directionIsH so fireManualLasers can pick the
    /// firing direction later.
    /// </summary>
    private void addLaserManual(int ro, int co, bool dirH)
    {
        // load the prefab if this is null
        if (this.laserManualPrefab == null)
        {
            laserManualPrefab = Resources.Load("Conditions/LaserManual", typeof(Transform)) as Transform;
        }
        if (this.laserManualPrefabV == null)
        {
            laserManualPrefabV = Resources.Load("Conditions/LaserManualV", typeof(Transform)) as Transform;
        }

        // if is in falling spawn a new one
        if (this.blockGrid[ro, co].GetComponent<Block>().isBussyFalling)
        {
            this.spawnBlock(ro, co);
        }

        // create the launcher
        this.blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        this.blockGrid[ro, co].GetComponent<Block>().setWinConditionLaserManual();
        if (dirH)
        {
            this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(laserManualPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;
        }
        else
        {
            this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(laserManualPrefabV, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;
        }
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().directionIsH = dirH;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        // add the actual win condition to the list
        if (this.laserManualList == null)
        {
            this.laserManualList = new ArrayList();
        }
        // laserManualList is walked by both fireManualLasers and safeFireManualLasers.
        this.laserManualList.Add(blockGrid[ro, co]);
    }

    /// <summary>
    /// For every manual laser whose WinCondition timerCounter has reached laserManualTimeLimit,
    /// records one on the laserManuals win condition, fires a row or column through
    /// forceFirePowerUp and resets the laser's timer with laserReset(0). A particle is spawned on
    /// the block only when updateWinCondition returns true. Lasers below the limit are left
    /// untouched. Every entry is expected to still carry a winConditionInstance, since nothing here
    /// checks it for null.
    /// </summary>
    public void fireManualLasers()
    {
        if (this.laserManualList != null)
        {
            foreach (GameObject listItem in this.laserManualList)
            {
                if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter >= laserManualTimeLimit)
                {
                    if (GameControll.instance.dataBase.updateWinCondition("laserManuals", 1))
                    {
                        listItem.GetComponent<Block>().spawnUpdateConditionParticle();
                    }

                    if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().directionIsH)
                    {
                        // Horizontal manual lasers pass 52 to forceFirePowerUp and vertical ones
                        // 62, while auto lasers use 51 and 61.
                        this.forceFirePowerUp(listItem.GetComponent<Block>().ren, listItem.GetComponent<Block>().col, 52, 0);
                    }
                    else
                    {
                        this.forceFirePowerUp(listItem.GetComponent<Block>().ren, listItem.GetComponent<Block>().col, 62, 0);
                    }
                    listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().fireLaserOnOpen();
                    listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserReset(0);
                }
            }
        }
    }

    /// <summary>
    /// Does the same counting and laserReset(0) as fireManualLasers for ready lasers, but without
    /// forceFirePowerUp or fireLaserOnOpen. The win-condition count advances and the timer is reset
    /// while the grid is left as it is.
    /// </summary>
    public void safeFireManualLasers()
    {
        if (this.laserManualList != null)
        {
            foreach (GameObject listItem in this.laserManualList)
            {
                if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter >= laserManualTimeLimit)
                {
                    if (GameControll.instance.dataBase.updateWinCondition("laserManuals", 1))
                    {
                        listItem.GetComponent<Block>().spawnUpdateConditionParticle();
                    }

                    listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserReset(0);
                }
            }
        }
    }

    #endregion

    #region Lasers Auto
    /// <summary>
    /// Creates an auto laser launcher the same way addLaserManual does, and additionally passes
    /// chargeAmount to laserCharge before parenting the instance and registering the block in
    /// laserAutoList.
    /// </summary>
    private void addLaserAuto(int ro, int co, int chargeAmount, bool dirH)
    {
        // load the prefab if this is null
        if (this.laserAutoPrefab == null)
        {
            laserAutoPrefab = Resources.Load("Conditions/LaserAuto", typeof(Transform)) as Transform;
        }
        if (this.laserAutoPrefabV == null)
        {
            laserAutoPrefabV = Resources.Load("Conditions/LaserAutoV", typeof(Transform)) as Transform;
        }

        // if is in falling spawn a new one
        if (this.blockGrid[ro, co].GetComponent<Block>().isBussyFalling)
        {
            this.spawnBlock(ro, co);
        }

        // create the launcher
        this.blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        this.blockGrid[ro, co].GetComponent<Block>().setWinConditionLaserAuto();
        if (dirH)
        {
            this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(laserAutoPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;
        }
        else
        {
            this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(laserAutoPrefabV, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;
        }
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().directionIsH = dirH;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserCharge(chargeAmount);
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        // add the actual win condition to the list
        if (this.laserAutoList == null)
        {
            this.laserAutoList = new ArrayList();
        }
        this.laserAutoList.Add(blockGrid[ro, co]);
    }

    /// <summary>
    /// Sets isLaserReady to true when any auto laser's timerCounter plus one reaches
    /// laserAutoTimeLimit; it never sets the flag back to false, which the coroutines do after
    /// firing. Example: with a limit of 3, a laser at timerCounter 2 makes the flag true, since 2 +
    /// 1 &gt;= 3.
    /// </summary>
    public void checkIfLaserReady()
    {
        if (this.laserAutoList != null)
        {
            foreach (GameObject listItem in this.laserAutoList)
            {
                if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter + 1 >= this.laserAutoTimeLimit)
                {
                    this.isLaserReady = true;
                }
            }
        }
    }

    /// <summary>
    /// Plays fireLaser on each auto laser that passes the same timerCounter + 1 test, without
    /// charging or resetting anything. The coroutines call it a fraction of a second before
    /// fireAutoLasers applies the actual shot.
    /// </summary>
    public void fireAutoLasersFX()
    {
        if (this.laserAutoList != null)
        {
            if (this.laserAutoList.Count > 0)
            {
                foreach (GameObject listItem in this.laserAutoList)
                {
                    // if the laser is ready then fire
                    if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter + 1 >= laserAutoTimeLimit)
                    {
                        listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().fireLaser();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs one auto-laser step. When isLaserReady is false every laser gets laserCharge(1); when
    /// it is true only lasers passing the timerCounter + 1 test are charged, and the moves loose
    /// condition is raised by one. Then any laser whose timerCounter has reached laserAutoTimeLimit
    /// fires through forceFirePowerUp and is reset with laserReset(-1). The number fired plus two
    /// is handed to touchCoolDownCoroutine, and nothing is started when none fire.
    /// </summary>
    public void fireAutoLasers()
    {
        int number = 0;
        // check every connected lasers and add another charge
        if (this.laserAutoList != null)
        {
            if (this.laserAutoList.Count > 0)
            {
                if (isLaserReady)
                {
                    // looseConditions holds boxed values, so moves is cast to int, increased by
                    // one and written back.
                    GameControll.instance.dataBase.looseConditions["moves"] = ((int)GameControll.instance.dataBase.looseConditions["moves"]) +1;
                }
                foreach (GameObject listItem in this.laserAutoList)
                {
                    if (isLaserReady == false)
                    {
                        listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserCharge(1);
                    }
                    else if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter + 1 >= laserAutoTimeLimit)
                    {
                        listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserCharge(1);
                    }

                    // if the laser is ready then fire
                    if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().timerCounter >= laserAutoTimeLimit)
                    {
                        if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().directionIsH)
                        {
                            this.forceFirePowerUp(listItem.GetComponent<Block>().ren, listItem.GetComponent<Block>().col, 51, 0);
                        }
                        else
                        {
                            this.forceFirePowerUp(listItem.GetComponent<Block>().ren, listItem.GetComponent<Block>().col, 61, 0);
                        }
                        listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().laserReset(-1);
                        number++;
                    }
                }
            }
        }
        if (number > 0)
        {
            // Example: two lasers fired give touchCoolDownCoroutine(4).
            StartCoroutine(touchCoolDownCoroutine(number+2));
        }
    }

    /// <summary>
    /// Runs one auto-laser turn outside middleTurnProcess. If checkIfLaserReady finds a ready
    /// laser, touchCoolDown is cleared and fireAutoLasersFX plays after 0.3 s. After another 0.7 s
    /// touchCoolDown is set again, fireAutoLasers applies the shots, fireActualChain runs and
    /// isLaserReady is cleared. Otherwise fireAutoLasers runs at once, and since the flag is false
    /// it charges every laser by one.
    /// </summary>
    IEnumerator fireAutoLasersCoroutine()
    {
        this.checkIfLaserReady();

        if (this.isLaserReady && this.laserAutoList != null && this.laserAutoList.Count > 0)
        {
            touchCoolDown = false;
            yield return new WaitForSeconds(.3f);
            this.fireAutoLasersFX();
            yield return new WaitForSeconds(.7f);

            {
                touchCoolDown = true;
                this.fireAutoLasers();
                this.fireActualChain();

                // The flag has to be cleared here because checkIfLaserReady only ever sets it.
                this.isLaserReady = false;
            }
        }
        else
        {
            this.fireAutoLasers();
        }
    }

    #endregion

    #region Ring Swapper
    /// <summary>
    /// When ring swappers exist, clears touchCoolDown and waits 0.3 s. It then rotates each
    /// swapper's row left or right according to its right flag. After waiting 0.7 s, longer than
    /// the 0.33 s DORotate tweens, it sets touchCoolDown again and calls startDecalReplasement.
    /// </summary>
    IEnumerator swappRingsCoroutine()
    {
        if (this.ringSwapperList != null && this.ringSwapperList.Count > 0)
        {
            touchCoolDown = false;
            yield return new WaitForSeconds(.3f);
            for (int i = 0; i < ringSwapperList.Count; i++)
            {
                // ringSwapperList holds Transforms carrying a RingSwapper, unlike the other lists
                // here, which hold grid GameObjects.
                if (((Transform)this.ringSwapperList[i]).GetComponent<RingSwapper>().right)
                {
                    this.ringSwappRight(((Transform)this.ringSwapperList[i]).GetComponent<RingSwapper>().row);
                }
                else
                {
                    this.ringSwappLeft(((Transform)this.ringSwapperList[i]).GetComponent<RingSwapper>().row);
                }
            }
            yield return new WaitForSeconds(.7f);
            {
                touchCoolDown = true;
                startDecalReplasement();
            }
        }
    }

    /// <summary>
    /// Middle of a turn as a coroutine: first the ring swappers, then the auto lasers. Rings rotate
    /// only when comeFromAutoLaserTurn is false, and that flag becomes true when lasers fire in
    /// this call and false when they do not. Example: lasers fire on one call, so the next call
    /// skips the rings; if no laser is ready then, the flag drops and the call after rotates the
    /// rings again.
    /// </summary>
    IEnumerator middleTurnProcess()
    {
        // rings routine
        if (this.ringSwapperList != null && this.ringSwapperList.Count > 0)
        {
            if (comeFromAutoLaserTurn == false)
            {
                touchCoolDown = false;
                yield return new WaitForSeconds(.4f);
                AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.ringSwapperSwapps, GameControll.instance.soundControll.transform.position, 1f);
                for (int i = 0; i < ringSwapperList.Count; i++)
                {
                    if (((Transform)this.ringSwapperList[i]).GetComponent<RingSwapper>().right)
                    {
                        this.ringSwappRight(((Transform)this.ringSwapperList[i]).GetComponent<RingSwapper>().row);
                    }
                    else
                    {
                        this.ringSwappLeft(((Transform)this.ringSwapperList[i]).GetComponent<RingSwapper>().row);
                    }
                }

                yield return new WaitForSeconds(.2f);

                // After the rows rotate, detachColumn(0, i, 0) runs for every column, and
                // occlusion culling is then redone because the swaps called showBlock and cleared
                // ocluded on every moved block.
                for (int i = 0; i < col; i++)
                {
                    this.detachColumn(0, i, 0);
                }

                yield return new WaitForSeconds(.2f);
                touchCoolDown = true;
                startDecalReplasement();
                GetComponent<TowerOclusionCulling>().doOclusionCulling(true);

            }
        }

        // check lasers
        this.checkIfLaserReady();

        // lasers routine
        if (this.isLaserReady && this.laserAutoList != null && this.laserAutoList.Count > 0)
        {
            this.comeFromAutoLaserTurn = true;  // no one change this bool unless this function's flow
            touchCoolDown = false;
            // Same fire sequence as fireAutoLasersCoroutine, with shorter waits of 0.2 s and 0.5
            // s.
            yield return new WaitForSeconds(.2f);
            this.fireAutoLasersFX();
            yield return new WaitForSeconds(.5f);

            {
                touchCoolDown = true;
                this.fireAutoLasers();
                this.fireActualChain();
                this.isLaserReady = false;

            }
        }
        else
        {
            // With no ready laser, fireAutoLasers only charges, and clearing the flag lets the
            // next call swap rings.
            this.fireAutoLasers();
            this.comeFromAutoLaserTurn = false;
        }
    }

    /// <summary>
    /// Rotates one row of blockGrid by one step toward higher column indices, wrapping the last
    /// column to 0, and tweens each block to its new angle. first always holds the next block, read
    /// from the grid before its slot is overwritten, so every block ends up in exactly one slot.
    /// Example with col = 4: the blocks at columns 0, 1, 2, 3 end up at 1, 2, 3, 0.
    /// </summary>
    public void ringSwappLeft(int rowToSwap)
    {
        GameObject first = blockGrid[rowToSwap, 0];

        // save the firs block to pass the values to the last
        GameObject lastTemp = first;

        for (int i = 0; i < col - 1; i++)
        {
            lastTemp = first;
            first = blockGrid[rowToSwap, i + 1];

            lastTemp.GetComponent<Block>().col = i + 1;
            // The angle per column is 360 / col in integer division, for example 45 degrees each
            // for col = 8, and the tween takes 0.33 s.
            lastTemp.transform.DORotate(Quaternion.Euler(0f, lastTemp.GetComponent<Block>().col * (360 / col), 0f).eulerAngles, .33f);
            lastTemp.GetComponent<Block>().showBlock();
            // Every moved block is shown and marked not occluded, so culling has to be recomputed
            // afterwards, as middleTurnProcess does.
            lastTemp.GetComponent<Block>().ocluded = false;
            blockGrid[rowToSwap, i + 1] = lastTemp;
        }
        // last element, the first element placed now in last
        first.GetComponent<Block>().col = 0;
        // Column 0 always sits at angle zero.
        first.transform.DORotate(Quaternion.Euler(0f, 0f, 0f).eulerAngles, .33f);
        first.GetComponent<Block>().showBlock();
        first.GetComponent<Block>().ocluded = false;
        blockGrid[rowToSwap, 0] = first;
    }

    /// <summary>
    /// Mirror of ringSwappLeft: each block moves one column toward lower indices and the block at
    /// column 0 wraps to col - 1. Example with col = 4: the blocks at 0, 1, 2, 3 end up at 3, 0, 1,
    /// 2.
    /// </summary>
    public void ringSwappRight(int rowToSwap)
    {
        GameObject first = blockGrid[rowToSwap, col - 1];

        // save the last block to pass the values to the first when cycling to > pos
        GameObject lastTemp = first;

        for (int i = col - 1; i > 0; i--)
        {
            lastTemp = first;
            first = blockGrid[rowToSwap, i - 1];

            lastTemp.GetComponent<Block>().col = i - 1;
            lastTemp.transform.DORotate(Quaternion.Euler(0f, lastTemp.GetComponent<Block>().col * (360 / col), 0f).eulerAngles, .33f);
            lastTemp.GetComponent<Block>().showBlock();
            lastTemp.GetComponent<Block>().ocluded = false;
            blockGrid[rowToSwap, i - 1] = lastTemp;
        }
        // last element, the first element placed now in last
        first.GetComponent<Block>().col = col - 1;
        first.transform.DORotate(Quaternion.Euler(0f, first.GetComponent<Block>().col * (360 / col), 0f).eulerAngles, .33f);
        first.GetComponent<Block>().showBlock();
        first.GetComponent<Block>().ocluded = false;
        blockGrid[rowToSwap, col - 1] = first;
    }
    #endregion

    #region Ballon Trap

    /// <summary>
    /// Frees every trap balloon placed by spawnRandObject. Traps marked colorLego become Voodie
    /// balloons, all others become plain balloons, and gravityOff is cleared on each. The list is
    /// emptied afterwards, so each trap is released only once.
    /// </summary>
    public void releaseTrapBallons()
    {
        if (this.trapBalloons != null)
        {
            foreach (GameObject listItem in this.trapBalloons)
            {
                if (listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().typeCondition == WinCondition.conditionType.colorLego)
                {
                    listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().typeCondition = WinCondition.conditionType.voodieBallon;
                    listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().gravityOff = false;
                }
                else {
                    listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().typeCondition = WinCondition.conditionType.ballon;
                    listItem.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().gravityOff = false;
                }
            }

            this.trapBalloons.Clear();
        }
    }
    #endregion

    #endregion
    #region Special Randoms



    /// <summary>
    /// Places a random or chosen object on cell r, c. ranObject 0 draws 1 to 8, and ranObject 10
    /// draws 11 to 18 plus a pRandom between 0 and 1. Any other value is used as given, and a value
    /// with no case falls to the default ball. Random.Range(1, 8.99f) uses the float overload, so
    /// the truncated result is 1 to 8.
    /// </summary>
    public void spawnRandObject(int r, int c, int ranObject)
    {
        // random object need another random to spawn most propably values instead just a full random,
        float pRandom = 0f;

        if (ranObject == 0)
        {
            ranObject = (int)Random.Range(1, 8.99f);
        }
        else if (ranObject == 10)
        {
            // The offset of 10 maps the same 1 to 8 draw onto cases 11 to 18.
            ranObject = (int)Random.Range(1, 8.99f) + 10;
            pRandom = Random.Range(0f, 1f);
        }

        switch (ranObject)
        {
            case 1:
                this.addBall(r, c, 1);
                break;
            case 2:
                this.addIce(r, c, false);
                break;
            case 3:
                this.addLego(r, c, 1);
                break;
            case 4:
                this.addColorLego(r, c, blockGrid[r, c].GetComponent<Block>().originalColor + 1);
                break;
            case 5:
                this.addMoneyBox(r, c, 1);
                break;
            case 6:
                this.addPup1(r, c, false);
                break;
            case 7:
                this.addPup2(r, c, false);
                break;
            case 8:
                this.addJail(r, c, 0);
                break;
            // Pool 8 is kept off row 0 and placed only when pRandom is below 0.5; otherwise a
            // fresh 11 to 18 draw is made. Example: r = 3 and pRandom = 0.2 give addPool8, while
            // pRandom = 0.7 rerolls.
            case 11:
                // lower the chance of a pool 8 to spawn
                if (r <= 0 || pRandom >= 0.5f)
                {
                    // The recursive call with 10 makes a new draw and a new pRandom, so each
                    // reroll is independent.
                    this.spawnRandObject(r, c, 10);
                }
                else {
                    this.addPool8(r, c);
                }
                break;
            case 12:
                this.addSandClock(r, c);
                break;
            case 13:
                this.addVoodieJail(r, c, 1);
                break;

            // A Voodie balloon trap is refused in the top two rows, r >= ren - 2, and rerolled.
            // Otherwise the balloon is added with effects and spawnCoolDown false. Its
            // typeCondition is changed to colorLego, the marker releaseTrapBallons uses to turn it
            // back into a Voodie balloon, and the cell is added to trapBalloons.
            case 14:
                // lower the chanse of a ballon trap to spawn
                if (r >= ren - 2)
                {
                    this.spawnRandObject(r, c, 10);
                }
                else {
                    this.addVoodieBallon(r, c, true, false);
                    this.blockGrid[r, c].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().typeCondition = WinCondition.conditionType.colorLego;
                    if (this.trapBalloons == null)
                    {
                        this.trapBalloons = new ArrayList();
                    }
                    this.trapBalloons.Add(blockGrid[r, c]);
                }
                break;
            // Plain balloon trap with the same row limit. It is marked lego, and
            // releaseTrapBallons turns any trap not marked colorLego back into a balloon.
            case 15:
                // lower the chanse of a ballon trap to spawn
                if (r >= ren - 2)
                {
                    this.spawnRandObject(r, c, 10);
                }
                else
                {
                    this.addBallon(r, c, true, false);
                    this.blockGrid[r, c].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().typeCondition = WinCondition.conditionType.lego;

                    if (this.trapBalloons == null)
                    {
                        this.trapBalloons = new ArrayList();
                    }
                    this.trapBalloons.Add(blockGrid[r, c]);
                }
                break;
            case 16:
                this.addPup1(r, c,false);
                break;
            // addBbomb runs only when pRandom is below 0.5, using the block's originalColor;
            // otherwise the draw is redone.
            case 17:
                // lower the chance of a pool 8 to spawn
                if (pRandom >= 0.5f)
                {
                    this.spawnRandObject(r, c, 10);
                }
                else
                {
                    this.addBbomb(r, c, blockGrid[r,c].GetComponent<Block>().originalColor);
                }
                break;
            case 18:
                this.addPoolColor(r, c, blockGrid[r, c].GetComponent<Block>().originalColor);
                break;
            default:
                this.addBall(r, c, 1);
                break;
        }
    }

    #endregion
    #region Victory Conditions

    #region Toasters

    /// <summary>
    /// Places a toaster on the cell and decrements toasterCounter. Unlike the generator adders, it
    /// neither calls resetPowerUp nor replaces a falling block. It sets hits to 1 and parents the
    /// instance to the block.
    /// </summary>
    private void addToaster(int ro, int co)
    {
        // load the prefab if this is null
        if (this.toasterPrefab == null)
        {
            toasterPrefab = Resources.Load("Conditions/Toaster", typeof(Transform)) as Transform;
        }

        toasterCounter--;

        // update the varaibles after setting the value
        
        this.blockGrid[ro, co].GetComponent<Block>().setWinConditionToaster();
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(toasterPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
    }

    /// <summary>
    /// Same random placement loop as addVoodieBallonRandom, with the same crossed index names,
    /// ending once addToaster has brought toasterCounter to zero.
    /// </summary>
    private void addToasterRandom()
    {
        while (toasterCounter > 0)
        {
            int roRan = (int)Random.Range(0f, col);
            int coRan = (int)Random.Range(0f, ren - 1);

            if (
                this.blockGrid[coRan, roRan].GetComponent<Block>().winConditionInstance == null &&
                this.blockGrid[coRan, roRan].GetComponent<Block>().powerUpInstance == null &&
                this.blockGrid[coRan, roRan].GetComponent<Block>().staticBlock == false
               )
            {
                this.addToaster(coRan, roRan);
            }
        }
    }

    #endregion

    #region Voodie Jails

    /// <summary>
    /// Places a Voodie jail the same way addToaster places a toaster, decrementing
    /// voodieJailCounter and setting hits to 1.
    /// </summary>
    private void addVoodieJail(int ro, int co, int color)
    {
        // load the prefab if this is null
        if (this.voodieJailPrefab == null)
        {
            voodieJailPrefab = Resources.Load("Conditions/VoodieJail", typeof(Transform)) as Transform;
        }

        voodieJailCounter--;

        // update the varaibles after setting the value
        this.blockGrid[ro, co].GetComponent<Block>().setWinConditionVoodieJail();
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(voodieJailPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;
        this.blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
    }

    /// <summary>
    /// Random placement loop for Voodie jails, ending once voodieJailCounter reaches zero. Case 13
    /// of spawnRandObject also goes through addVoodieJail and lowers the same counter.
    /// </summary>
    private void addVoodieJailRandom()
    {
        while (voodieJailCounter > 0)
        {
            int roRan = (int)Random.Range(0f, col);
            int coRan = (int)Random.Range(0f, ren - 1);

            if (
                this.blockGrid[coRan, roRan].GetComponent<Block>().winConditionInstance == null &&
                this.blockGrid[coRan, roRan].GetComponent<Block>().powerUpInstance == null &&
                this.blockGrid[coRan, roRan].GetComponent<Block>().staticBlock == false
               )
            {
                this.addVoodieJail(coRan, roRan, 1);
            }
        }
    }

    #endregion

    #endregion
}
