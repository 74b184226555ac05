/*
 * Builds and tracks the special pieces that attach to grid blocks: balls, clams, targets, lego,
 * moles, honeycombs, light series, colour lego, ice, ice generators and jelly. Most add methods
 * lazily load a prefab from Resources, decrement a per-kind counter, flag the Block, instantiate
 * the prefab at the block mesh's pose, write row, column and hits into its WinCondition, and
 * parent it to the block. Each Random method repeats its add method on random free cells until
 * that counter reaches zero. Clam, target, mole, ice and jelly blocks are also kept in ArrayLists,
 * so per-turn calls such as hideClam, switchTarget, hideMole and expandIce can reach all of them.
 * The destroy methods prune the clam, target, mole and ice lists, and removing ice also blocks the
 * next expandIce call from spreading.
 */
using System.Collections;
using UnityEngine;
using DG.Tweening;

public partial class TowerControll : MonoBehaviour {

    #region Methods

    /// <summary>
    /// Searches curtainList in order, matching the WinCondition's ren and col, and returns the
    /// first match. It returns null when the list is null or empty, or when no curtain sits at that
    /// cell. Every entry must carry a WinCondition component.
    /// </summary>
    public Transform getCurtain(int r,int c)
    {
        if (curtainList != null && curtainList.Count > 0)
        {
            foreach (Transform curtain in curtainList)
            {
                if (curtain.GetComponent<WinCondition>().col == c && curtain.GetComponent<WinCondition>().ren == r)
                {
                    return curtain;
                }
            }
        }

        return null;

    }

    /// <summary>
    /// Unlike getCurtain, this loop does not stop at a match, so if two curtains share a cell the
    /// last one in the list is scaled. Nothing happens when no curtain matches.
    /// </summary>
    public void scaleCurtainTutorial(int r, int c)
    {

        if (curtainList != null && curtainList.Count > 0)
        {
            Transform asd = null;

            foreach (Transform curtain in curtainList)
            {
                if (curtain.GetComponent<WinCondition>().col == c && curtain.GetComponent<WinCondition>().ren == r)
                {
                    asd = curtain;
                }
            }
            if (asd != null) {
                asd.localScale = new Vector3(1.15f, 1.45f, 1.4f);            
            }
        }      
                
    }

    /// <summary>
    /// blockGrid[ro, co] must hold an object with a Block component. ballCounter drops on every
    /// call, so direct calls also reduce how many balls addBallsRandom later places.
    /// </summary>
    void addBall(int ro, int co, int hits)
    {
        // The prefab is loaded once and cached in the field; later calls reuse it.
        if (ballPrefab == null) { ballPrefab = Resources.Load("Conditions/Ball", typeof(Transform)) as Transform; }
        // A hit count of zero is treated as one, so a ball always needs at least one hit.
        if (hits == 0) { hits = 1; }
        ballCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionBall();
        // The instance starts at the mesh's world position and rotation and is parented to the
        // block at the end, so it follows the block afterwards.
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(ballPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = hits;
        // setPins runs only after ren, col and hits are written, so it sees the final values.
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
    }
    /// <summary>
    /// Picks random cells until ballCounter, which addBall lowers, reaches zero. It skips cells
    /// with a win condition or a power-up and static blocks. The grid therefore needs at least
    /// ballCounter such free cells, or the loop never ends.
    /// </summary>
    void addBallsRandom()
    {
        while (ballCounter > 0)
        {
            // The float results are truncated to ints to index blockGrid. The same sampling
            // appears in every Random method below.
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addBall(r, c, 1);
            }
        }
    }
    void addClam(int ro, int co, int hits)
    {
        if (clamPrefab == null) { clamPrefab = Resources.Load("Conditions/Clam", typeof(Transform)) as Transform; }
        // The hits argument is ignored and overwritten, so every clam starts at two hits whatever
        // the caller passes.
        hits = 2;
        clamCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionClam();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(clamPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = hits;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        // The list is created on first use. It stores the block GameObject, not the clam instance,
        // which is what hideClam and destroyClam cast to and compare against.
        if (clamList == null) { clamList = new ArrayList(); }
        clamList.Add(blockGrid[ro, co]);
    }
    void addClamsRandom()
    {
        while (clamCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addClam(r, c, 1);
            }
        }
    }
    /// <summary>
    /// Forwards hideClam to the WinCondition of each listed block. Each listed block must still
    /// have its winConditionInstance for the chained GetComponent calls to work.
    /// </summary>
    void hideClam()
    {
        if (clamList != null)
        {
            foreach (GameObject clamBlock in clamList)
            {
                clamBlock.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hideClam();
            }
        }
    }
    /// <summary>
    /// Removes a block from clamList only after its hits have dropped below the starting 2, for
    /// example after one hit takes it from 2 to 1. A call on a clam at full hits, or on a block
    /// that is not a clam, leaves the list unchanged. The isClam check comes first, so non-clam
    /// blocks never have their win condition read.
    /// </summary>
    public void destroyClam(GameObject clam)
    {
        if (clamList != null && clamList.Count > 0)
        {
            if (clam.GetComponent<Block>().isClam() && clam.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits < 2)
            {
                if (clamList.Contains(clam))
                {
                    clamList.Remove(clam);
                }
            }
        }
    }

    void addTarget(int ro, int co, int hits)
    {
        if (targetPrefab == null) { targetPrefab = Resources.Load("Conditions/Target", typeof(Transform)) as Transform; }
        // As with clams, every target starts at two hits regardless of the argument.
        hits = 2;
        targetCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionTarget();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(targetPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = hits;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        // Target blocks are listed so switchTarget and destroyTarget can reach them later.
        if (targetList == null) { targetList = new ArrayList(); }
        targetList.Add(blockGrid[ro, co]);
    }
    void addTargetsRandom()
    {
        while (targetCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addTarget(r, c, 1);
            }
        }
    }
    /// <summary>
    /// Forwards switchTarget to each listed block's WinCondition. Blocks removed by destroyTarget
    /// are no longer switched.
    /// </summary>
    void switchTarget()
    {
        if (targetList != null)
        {
            foreach (GameObject targetBlock in targetList)
            {
                targetBlock.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().switchTarget();
            }
        }
    }
    /// <summary>
    /// Same rule as destroyClam: the block leaves targetList only once it is a target and its hits
    /// are below 2.
    /// </summary>
    public void destroyTarget(GameObject target)
    {
        if (targetList != null && targetList.Count > 0)
        {
            if (target.GetComponent<Block>().isTarget() && target.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits < 2)
            {
                if (targetList.Contains(target))
                {
                    targetList.Remove(target);
                }
            }
        }
    }

    /// <summary>
    /// Follows addBall, but with the lego prefab and legoCounter. Legos are not put in a list, so
    /// nothing here touches them after placement.
    /// </summary>
    void addLego(int ro, int co, int hits)
    {
        if (legoPrefab == null) { legoPrefab = Resources.Load("Conditions/Lego", typeof(Transform)) as Transform; }
        if (hits == 0) { hits = 1; }
        legoCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionLego();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(legoPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = hits;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
    }
    void addLegosRandom()
    {
        while (legoCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addLego(r, c, 1);
            }
        }
    }

    /// <summary>
    /// Mole version of the pattern. Hits are forced to 2, and the block goes into moleList for
    /// hideMole and destroyMole.
    /// </summary>
    void addMole(int ro, int co, int hits)
    {
        if (molePrefab == null) { molePrefab = Resources.Load("Conditions/Mole", typeof(Transform)) as Transform; }
        hits = 2;
        moleCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionMole();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(molePrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = hits;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        if (moleList == null) { moleList = new ArrayList(); }
        moleList.Add(blockGrid[ro, co]);
    }
    void addMolesRandom()
    {
        while (moleCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addMole(r, c, 1);
            }
        }
    }
    /// <summary>
    /// Forwards hideMole to each listed block's WinCondition. Each listed block must still have its
    /// winConditionInstance.
    /// </summary>
    void hideMole()
    {
        if (moleList != null)
        {
            foreach (GameObject moleBlock in moleList)
            {
                moleBlock.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hideMole();
            }
        }
    }
    /// <summary>
    /// The block leaves moleList only when it is a mole and its hits are below the starting 2.
    /// </summary>
    public void destroyMole(GameObject mole)
    {
        if (moleList != null && moleList.Count > 0)
        {
            if (mole.GetComponent<Block>().isMole() && mole.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits < 2)
            {
                if (moleList.Contains(mole))
                {
                    moleList.Remove(mole);
                }
            }
        }
    }

    /// <summary>
    /// Same as addLego, using the honeycomb prefab and honeyCombCounter. It keeps no list.
    /// </summary>
    void addHoneyComb(int ro, int co, int hits)
    {
        if (honeyCombPrefab == null) { honeyCombPrefab = Resources.Load("Conditions/HoneyComb", typeof(Transform)) as Transform; }
        if (hits == 0) { hits = 1; }
        honeyCombCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionHoneyComb();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(honeyCombPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = hits;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
    }
    void addHoneyCombsRandom()
    {
        while (honeyCombCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addHoneyComb(r, c, 1);
            }
        }
    }

    /// <summary>
    /// Same as addLego, using the light-series prefab and lightSerieCounter. It keeps no list.
    /// </summary>
    void addLightSerie(int ro, int co, int hits)
    {
        if (lightSeriePrefab == null) { lightSeriePrefab = Resources.Load("Conditions/LightSerie", typeof(Transform)) as Transform; }
        if (hits == 0) { hits = 1; }
        lightSerieCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionLightSerie();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(lightSeriePrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = hits;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
    }
    void addLightSeriesRandom()
    {
        while (lightSerieCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addLightSerie(r, c, 1);
            }
        }
    }

    /// <summary>
    /// A colour lego always starts at one hit. Its colour is chosen by the color argument rather
    /// than by hits.
    /// </summary>
    void addColorLego(int ro, int co, int color)
    {
        if (colorLegoPrefab == null) { colorLegoPrefab = Resources.Load("Conditions/ColorLego", typeof(Transform)) as Transform; }
        colorLegoCounter--;

        blockGrid[ro, co].GetComponent<Block>().setWinConditionColorLego();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(colorLegoPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().hits = 1;

        // A positive color is used as given. Zero or a negative value falls back to the block's
        // own colour.
        if (color > 0)
        {
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().forceColorHit = color;
        }
        else
        {
            // The stored value is one above originalColor. For example, originalColor 2 with color
            // 0 gives forceColorHit 3.
            blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().forceColorHit = blockGrid[ro, co].GetComponent<Block>().originalColor + 1;
        }

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setPins();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;
    }
    void addColorLegosRandom()
    {
        while (colorLegoCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                // Passes originalColor + 1, the same value the fallback computes, so randomly
                // placed colour legos always match their own block's colour.
                addColorLego(r, c, blockGrid[r, c].GetComponent<Block>().originalColor + 1);
            }
        }
    }

    /// <summary>
    /// Destroys the block in the cell if there is one, then clears the grid position.
    /// clearBlockPosition is called even when the cell was already null, and then receives null.
    /// </summary>
    void addFallingBlock(int ro, int co)
    {
        if (blockGrid[ro, co] != null)
        {
            blockGrid[ro, co].GetComponent<Block>().destroyBlock();
        }
        clearBlockPosition(ro, co, blockGrid[ro, co]);
    }
    /// <summary>
    /// Works like addIce, but it leaves iceCounter alone and does not set hits or call setIce. The
    /// block still goes into iceList, so expandIce can spread ice from it.
    /// </summary>
    void addIceGenerator(int ro, int co)
    {
        if (iceGeneratorPrefab == null) { iceGeneratorPrefab = Resources.Load("Conditions/IceGenerator", typeof(Transform)) as Transform; }

        // A block that is still falling is replaced through spawnBlock first. The lines below read
        // blockGrid[ro, co] again, so they act on whatever spawnBlock leaves in that cell.
        if (blockGrid[ro, co].GetComponent<Block>().isBussyFalling)
        {
            spawnBlock(ro, co);
        }
        // Any power-up on the block is reset before the ice goes on. This is why validForIcing,
        // unlike validForBalloon, accepts cells that hold a power-up.
        blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        blockGrid[ro, co].GetComponent<Block>().setWinConditionIce();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(iceGeneratorPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        if (iceList == null) { iceList = new ArrayList(); }
        iceList.Add(blockGrid[ro, co]);
    }
    /// <summary>
    /// iceCounter drops on every call, including calls from expandIce, so after setup it can go
    /// below zero. addIceRandom only loops while the counter is positive.
    /// </summary>
    void addIce(int ro, int co, bool fx)
    {
        if (icePrefab == null) { icePrefab = Resources.Load("Conditions/Ice", typeof(Transform)) as Transform; }
        iceCounter--;
        if (blockGrid[ro, co].GetComponent<Block>().isBussyFalling)
        {
            spawnBlock(ro, co);
        }
        blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        blockGrid[ro, co].GetComponent<Block>().setWinConditionIce();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(icePrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        // setIce receives originalColor as is, not the plus-one form that addColorLego stores.
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setIce(blockGrid[ro, co].GetComponent<Block>().originalColor);

        if (iceList == null) { iceList = new ArrayList(); }
        iceList.Add(blockGrid[ro, co]);
        // In this file expandIce passes true and addIceRandom passes false, so ice placed at setup
        // appears without sound, scale punch or particles.
        if (fx)
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.blockUnestiched, GameControll.instance.soundControll.transform.position);
            blockGrid[ro, co].GetComponent<Block>().punchBlockScale();
            Instantiate(GameControll.instance.vfxControll.particleOnIceMake, blockGrid[ro, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
        }

    }
    void addIceRandom()
    {
        while (iceCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addIce(r, c, false);
            }
        }
    }
    /// <summary>
    /// Both overloads remove the block from iceList and clear allowIceExpansion. expandIce sets the
    /// flag back to true when it finishes, so removing any ice makes the next expandIce call skip
    /// spreading. A block that is not listed changes nothing.
    /// </summary>
    public void destroyIce(int r, int c)
    {
        if (iceList != null && iceList.Count > 0)
        {
            if (iceList.Contains(blockGrid[r, c]))
            {
                iceList.Remove(blockGrid[r, c]);
                allowIceExpansion = false;
            }
        }

    }
    /// <summary>
    /// Same as the row/column overload, but it takes the block object directly, as expandIce does
    /// when pruning.
    /// </summary>
    public void destroyIce(GameObject ice)
    {
        if (iceList != null && iceList.Count > 0)
        {
            if (iceList.Contains(ice))
            {
                iceList.Remove(ice);
                allowIceExpansion = false;
            }
        }
    }
    /// <summary>
    /// Ice may go on any non-static cell with no win condition. A power-up there does not block it,
    /// because addIce resets the power-up.
    /// </summary>
    bool validForIcing(int r, int c)
    {
        if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
        {
            return true;
        }
        return false;
    }
    /// <summary>
    /// Stricter than validForIcing: the cell must also have no power-up.
    /// </summary>
    bool validForBalloon(int r, int c)
    {
        if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
        {
            return true;
        }
        return false;
    }   
    /// <summary>
    /// Adds ice to at most one neighbouring cell per call, taken from the first listed source block
    /// that has a valid neighbour.
    /// </summary>
    void expandIce()
    {
        // Once set, this flag ends both loops, which caps each call at one new ice.
        bool nextFound = false;
        if (allowIceExpansion)
        {
            if (iceList != null && iceList.Count > 0)
            {
                Transform target;
                // The start index is random and advances modulo Count, so the blocks are tried in
                // rotation. For example, with 3 entries and a start of 2, the visit order is 2, 0,
                // 1.
                int startIceTargetRandom = Random.Range(0, iceList.Count);

                for (int i = 0; i < iceList.Count && !nextFound; i++)
                {
                    target = (iceList[startIceTargetRandom % iceList.Count] as GameObject).transform;
                    // A listed block whose win condition has gone is pruned in the else branch
                    // instead of being used as a source.
                    if (target.GetComponent<Block>().winConditionInstance != null)
                    {
                        // Directions are tried in rotation from a random start. For example, a
                        // start of 3 tries case 3 (rightBlock), then 0 (upBlock), 1 (downBlock)
                        // and 2 (leftBlock).
                        int startIceExpandDirectionRandom = Random.Range(0,4);
                        for (int j = 0; j < 4 && !nextFound; j++)
                        {
                            switch (startIceExpandDirectionRandom % 4)
                            {
                                case 0:
                                    if (target != null && validForIcing(upBlock(target.GetComponent<Block>().ren), target.GetComponent<Block>().col))
                                    {
                                        addIce(upBlock(target.GetComponent<Block>().ren), target.GetComponent<Block>().col, true);
                                        nextFound = true;
                                    }
                                    break;
                                case 1:
                                    if (target != null && validForIcing(downBlock(target.GetComponent<Block>().ren), target.GetComponent<Block>().col))
                                    {
                                        addIce(downBlock(target.GetComponent<Block>().ren), target.GetComponent<Block>().col, true);
                                        nextFound = true;
                                    }
                                    break;
                                case 2:
                                    if (target != null && validForIcing(target.GetComponent<Block>().ren, leftBlock(target.GetComponent<Block>().col)))
                                    {
                                        addIce(target.GetComponent<Block>().ren, leftBlock(target.GetComponent<Block>().col), true);
                                        nextFound = true;
                                    }
                                    break;
                                case 3:
                                    if (target != null && validForIcing(target.GetComponent<Block>().ren, rightBlock(target.GetComponent<Block>().col)))
                                    {
                                        addIce(target.GetComponent<Block>().ren, rightBlock(target.GetComponent<Block>().col), true);
                                        nextFound = true;
                                    }
                                    break;
                            }
                            // Only the source block that just produced new ice runs startFan.
                            if (nextFound) {
                                target.GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().startFan();
                            }
                            startIceExpandDirectionRandom++;
                        }
                    }
                    else {
                        // i steps back because destroyIce shrinks the list, so the pruning does
                        // not use up one of the Count tries. destroyIce also clears
                        // allowIceExpansion here, but the flag is set true again after the loop.
                        i--;
                        destroyIce(target.gameObject);
                    }
                    startIceTargetRandom++;
                }
            }
        }
        // This runs whether or not ice spread, which re-arms expansion for the next call unless
        // destroyIce clears it first.
        allowIceExpansion = true;
    }

    /// <summary>
    /// Mirrors addIce, using the jelly prefab, jellyCounter, jellyList and setJelly, and the same
    /// ice-making sound and particle when fx is true. Nothing in this file removes entries from
    /// jellyList.
    /// </summary>
    void addJelly(int ro, int co, bool fx)
    {
        if (jellyPrefab == null) { jellyPrefab = Resources.Load("Conditions/Jelly", typeof(Transform)) as Transform; }
        jellyCounter--;
        if (blockGrid[ro, co].GetComponent<Block>().isBussyFalling)
        {
            spawnBlock(ro, co);
        }
        blockGrid[ro, co].GetComponent<Block>().resetPowerUp();
        blockGrid[ro, co].GetComponent<Block>().setWinConditionJelly();
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance = Instantiate(jellyPrefab, blockGrid[ro, co].GetComponent<Block>().blockMesh.position, blockGrid[ro, co].GetComponent<Block>().blockMesh.rotation) as Transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().ren = ro;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().col = co;
        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.parent = blockGrid[ro, co].transform;

        blockGrid[ro, co].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().setJelly(blockGrid[ro, co].GetComponent<Block>().originalColor);

        if (jellyList == null) { jellyList = new ArrayList(); }
        jellyList.Add(blockGrid[ro, co]);
        if (fx)
        {
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.blockUnestiched, GameControll.instance.soundControll.transform.position);
            blockGrid[ro, co].GetComponent<Block>().punchBlockScale();
            Instantiate(GameControll.instance.vfxControll.particleOnIceMake, blockGrid[ro, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
        }

    }
    /// <summary>
    /// Same rejection sampling as addIceRandom. It passes false so jelly placed at setup appears
    /// without effects.
    /// </summary>
    void addJellysRandom()
    {
        while (jellyCounter > 0)
        {
            int c = (int)Random.Range(0.0f, col);
            int r = (int)Random.Range(0.0f, ren - 1);
            if (blockGrid[r, c].GetComponent<Block>().winConditionInstance == null && blockGrid[r, c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r, c].GetComponent<Block>().staticBlock)
            {
                addJelly(r, c, false);
            }
        }
    }

    #endregion Methods
}
