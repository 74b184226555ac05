/*
 * Spawns the NPC characters onto the tower's block grid, builds each NPC's walking route through
 * that grid, and keeps related grid and HUD state up to date. A route is made in three passes.
 * npcGetShortestPath climbs greedily by the blocks' pathValue, markPath writes an action code and
 * a direction onto each block of that route, and correctPoint turns each pair of codes into a
 * tagged point transform that the NPC receives through newWalkPath. markPath and correctPoint read
 * the shared npcChar field for the NPC type, so npcChar must name the NPC being routed before a
 * path is built. Action codes and point tags are stored on the blocks themselves, so each new
 * route overwrites those an earlier route left.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public partial class TowerControll : MonoBehaviour {

    /// <summary>
    /// Takes one wave of NPCs: one per entry of the level's charSpawners, or else numChars / waves
    /// NPCs spread evenly over the columns. Either branch decrements leftWaves, replaces NpcChars
    /// with a fresh array sized for this wave and spawns through coroutines, and
    /// createNeddlesCoroutine then builds the needles half a second later.
    /// </summary>
    void spawnCharsFloor()
    {

        int charRow=0, charCol=0;
        // The prefab type cycles with the NPC index: with 3 prefabs, NPCs 0 to 4 get types 0, 1,
        // 2, 0, 1.
        int numTypeOfNpcs = NpcCharsPrefabs.Length;

		if (GameControll.instance.dataBase.charSpawners != null && GameControll.instance.dataBase.charSpawners.Length > 0) {
            GameControll.instance.leftWaves--;
			NpcChars = new Transform[GameControll.instance.dataBase.charSpawners.Length];
			for (int c=0; c < GameControll.instance.dataBase.charSpawners.Length; c++) {
                // Each spawner value goes in the same argument position that the evenly spaced
                // branch fills with its charRow counter.
                StartCoroutine(spawnNewCharCoroutine(c, 0, GameControll.instance.dataBase.charSpawners[c], c % numTypeOfNpcs, true));
			}
            StartCoroutine(createNeddlesCoroutine());
		} else {
            
            // With no spawners and zero waves, nothing is spawned and leftWaves is left unchanged.
            if (GameControll.instance.waves > 0)
            {
                GameControll.instance.leftWaves--;
                // The spacing is the column count divided by the wave size, both by integer
                // division. numChars must be at least waves, or the wave size is 0 and this
                // divides by zero. Example: col 12, numChars 8 and waves 2 give 4 NPCs spaced 3
                // apart.
                charCol = col / (GameControll.instance.numChars / GameControll.instance.waves);
                
                NpcChars = new Transform[GameControll.instance.numChars / GameControll.instance.waves];

                // The start offset is passed through rightBlock once for each wave still left
                // after this one, so later waves begin from a different offset.
                for (int w = GameControll.instance.leftWaves; w > 0; w--)
                {
                    charRow = rightBlock(charRow);
                }
                
                for (int c = 0; c < GameControll.instance.numChars / GameControll.instance.waves; c++)
                {
	                StartCoroutine(spawnNewCharCoroutine(c, 0, charRow, c % numTypeOfNpcs, true));
                    
                    // The offset is not wrapped here; with the example above and no waves left,
                    // the NPCs get 0, 3, 6 and 9.
                    charRow += charCol;
                }
                StartCoroutine(createNeddlesCoroutine());
            }
            
		}
       
    }

	/// <summary>
	/// Passes the whole NpcChars array to the navigation control after a 0.5 second wait.
	/// spawnCharsWall, by contrast, calls createNeddles straight after spawning.
	/// </summary>
	IEnumerator createNeddlesCoroutine () {
		yield return new WaitForSeconds (0.5f);
		GameControll.instance.cameraControll.navControll.createNeddles (NpcChars);
	}

    /// <summary>
    /// Spawns one wave synchronously with one hit point each, opens the block below each NPC after
    /// the first, then reorders NpcChars by type before the needles are created. Unlike
    /// spawnCharsFloor, it does not check that waves is above zero.
    /// </summary>
    void spawnCharsWall()
    {
        int charRow = 0, charCol = 0;
        int numTypeOfNpcs = NpcCharsPrefabs.Length;
        int offset = 1;
        int extraIndex = 0;

        GameControll.instance.leftWaves--;
        charCol = col / (GameControll.instance.numChars / GameControll.instance.waves);

        NpcChars = new Transform[GameControll.instance.numChars / GameControll.instance.waves];

        for (int c = 0; c < GameControll.instance.numChars / GameControll.instance.waves; c++)
        {
            // The row index is c * offset + extraIndex, and extraIndex becomes 1 after the first
            // pass, so rows run 0, 2, 3, 4 while the column steps by charCol. Example with 3 NPCs
            // and col 9: (0,0), (2,3), (3,6).
            spawnNewChar(c, c * offset + extraIndex, charRow, c % numTypeOfNpcs, 1);
			if (c > 0) {
				// Toggles the block one row index below the NPC just placed, in the same column:
				// (1,3) and (2,6) in the example above.
				blockGrid [c * offset + extraIndex - 1, charRow].GetComponent<Block> ().OpenClose ();
			}
            charRow += charCol;
			extraIndex = 1;
        }

        // Sorting runs before createNeddles so the needles are built from the reordered array and
        // the renumbered npcIDs.
        sortCharsByReachHabilitys ();
		GameControll.instance.cameraControll.navControll.createNeddles (NpcChars);
    }

	/// <summary>
	/// Rebuilds NpcChars grouped by NPC type, going through the prefab list from its last entry to
	/// its first and keeping spawn order within each group, and rewrites every npcID to the new
	/// index. Example: prefabs of types A and B with NPCs A, B, A give B, A, A with IDs 0, 1, 2.
	/// The array is filled exactly only when each NPC's type matches exactly one prefab's type.
	/// </summary>
	void sortCharsByReachHabilitys () {
		// The copy is needed because NpcChars is overwritten in place while the original order is
		// still being scanned.
		Transform[] tempNpcChars = new Transform[NpcChars.Length];
		for (int i = 0; i < NpcChars.Length; i++) {
			tempNpcChars [i] = NpcChars [i];
		}
		int sortIndex = 0;
		for (int j = NpcCharsPrefabs.Length; j > 0; j--) {
			for (int k = 0; k < tempNpcChars.Length; k++) {
				if (tempNpcChars [k].GetComponent<NPC>().typeNpc == NpcCharsPrefabs[j-1].GetComponent<NPC>().typeNpc) {
					NpcChars [sortIndex] = tempNpcChars [k];
					NpcChars [sortIndex].GetComponent<NPC> ().npcID = sortIndex;
					sortIndex += 1;
				}
			}
		}
	}

    /// <summary>
    /// Instantiates prefab typeChar at the walk point of block (renNC, colNC), stores it in
    /// NpcChars[idChar], and records its grid position, ID, current block and hit points on its NPC
    /// component. More than one hit makes it armoured: the ironClad piece is shown if the prefab
    /// has one, otherwise the model is scaled to 1.3.
    /// </summary>
    void spawnNewChar(int idChar, int renNC, int colNC, int typeChar, int hits)
    {
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Normal) {
            NpcChars[idChar] = Instantiate(NpcCharsPrefabs[typeChar],
				blockGrid [renNC, colNC].GetComponent<Block> ().walkPoint.position, Quaternion.identity);
		} else {
			// Outside Normal gameplay the NPC takes the inverse of the block's rotation, its model
			// is turned to face the block, and the spline mover's rotation is locked on X and Y.
			NpcChars[idChar] = Instantiate(NpcCharsPrefabs[typeChar],
				blockGrid [renNC, colNC].GetComponent<Block> ().walkPoint.position, Quaternion.Inverse(blockGrid[renNC, colNC].transform.rotation));
			NpcChars [idChar].GetComponent<NPC> ().npcModel.LookAt( blockGrid [renNC, colNC].transform);
			NpcChars [idChar].GetComponent<NPC> ().npcModel.GetComponent<SWS.splineMove> ().lockRotation = DG.Tweening.AxisConstraint.X | DG.Tweening.AxisConstraint.Y;
		}
        NpcChars[idChar].GetComponent<NPC>().ren = renNC;
        NpcChars[idChar].GetComponent<NPC>().col = colNC;
        NpcChars[idChar].GetComponent<NPC>().npcID = idChar;

        NpcChars[idChar].GetComponent<NPC>().actualBlock = blockGrid[renNC, colNC].GetComponent<Block>();

        NpcChars[idChar].GetComponent<NPC>().hitPoints = hits;

        if (hits > 1)
        {
            if(NpcChars[idChar].GetComponent<NPC>().ironCladPiece != null)
            {
                NpcChars[idChar].GetComponent<NPC>().ironCladPiece.gameObject.SetActive(true);
            }
            else
            {
                NpcChars[idChar].GetComponent<NPC>().npcModel.localScale = new Vector3(1.3f,1.3f,1.3f);
            }
        }

    }

    /// <summary>
    /// Acts on the NPC in the shared npcChar field. If its current block is closed or static, a
    /// fresh route from that block is built and the NPC is set moving. Otherwise the block holds
    /// the NPC for the block's opening delay.
    /// </summary>
    void npcFollowPath()
    {
        if (!blockGrid[npcChar.GetComponent<NPC>().ren, npcChar.GetComponent<NPC>().col].GetComponent<Block>().open
            || blockGrid[npcChar.GetComponent<NPC>().ren, npcChar.GetComponent<NPC>().col].GetComponent<Block>().staticBlock)
        {
            npcChar.GetComponent<NPC>().newWalkPath(npcGetShortestPath(npcChar.GetComponent<NPC>().ren, npcChar.GetComponent<NPC>().col));
            npcChar.GetComponent<NPC>().moveOnPath();
        }
        else
        {
            StartCoroutine(npcFollowPathCoroutine(blockGrid[npcChar.GetComponent<NPC>().ren, npcChar.GetComponent<NPC>().col].GetComponent<Block>().actualDelayToOpen));
        }

	}



    /// <summary>
    /// The grid position is read before the wait, so the NPC is released from the same block that
    /// captured it even if its ren and col change meanwhile. The extra 0.1 seconds makes the hold
    /// last slightly longer than the opening delay.
    /// </summary>
    IEnumerator npcFollowPathCoroutine(float timeToTriggerFollow)
    {
		int tmpRen = npcChar.GetComponent<NPC> ().ren;
		int tmpCol = npcChar.GetComponent<NPC> ().col;
        blockGrid[tmpRen, tmpCol].GetComponent<Block>().captureNPC();
        yield return new WaitForSeconds(timeToTriggerFollow+0.1f);
        blockGrid[tmpRen, tmpCol].GetComponent<Block>().releaseNPC();
    }


    /// <summary>
    /// Greedy climb from block (r, c). On each step the row moves by -1, 0 or +1 toward whichever
    /// of the downBlock, current and upBlock blocks has the largest pathValue, and the column moves
    /// the same way among leftBlock, current and rightBlock, so a step can be diagonal. The walk
    /// stops once a step stays on the same block. A route ending on the last row gets four
    /// finishing points.
    /// </summary>
    Transform[] npcGetShortestPath(int r, int c)
    {
        Transform[] tmpPath;
        ArrayList pathList = new ArrayList();

        bool v=false;
        int tmpR = r, tmpC=c;

        // An open start block is listed twice. markPath then starts its loop at index 2, and
        // correctPoint gives the first copy the walk point and the second the central climb point.
        pathList.Add(blockGrid[r, c]);

        if (blockGrid[r, c].GetComponent<Block>().open)
        {
            pathList.Add(blockGrid[r, c]);
        }

        while (!v)
        {
            int tmpV, deltaC;
            tmpV = tmpR + bigger(blockGrid[downBlock(tmpR), tmpC].GetComponent<Block>().pathValue, blockGrid[tmpR, tmpC].GetComponent<Block>().pathValue, blockGrid[upBlock(tmpR), tmpC].GetComponent<Block>().pathValue);
            deltaC = tmpC + bigger(blockGrid[tmpR, leftBlock(tmpC)].GetComponent<Block>().pathValue, blockGrid[tmpR, tmpC].GetComponent<Block>().pathValue, blockGrid[tmpR, rightBlock(tmpC)].GetComponent<Block>().pathValue);

            // Columns wrap: a result equal to col becomes 0 through the modulo, and -1 becomes col
            // - 1. Rows wrap the same way using ren.
            tmpC = (deltaC >= 0) ? deltaC % col : tmpC = col - 1;
            tmpR = (tmpV >= 0) ? tmpV  % ren : tmpR = ren - 1;

            pathList.Add(blockGrid[tmpR, tmpC]);

            // The walk ends when the newest block equals the one before it. The Count > 2 guard
            // keeps the duplicated open start from ending the walk before any step is taken.
            if (pathList.Count > 2 && pathList[pathList.Count - 1] == pathList[pathList.Count - 2])
            {
                v = true;
            }
        }

        // markPath can insert entries into pathList, so the array below must be sized after this
        // call.
        markPath(pathList);

        // Reaching row ren - 1 or higher adds two slots: the last two walk entries are replaced
        // and two more are appended for the finishing sequence.
        if (tmpR >= ren - 1)
        {
            tmpPath = new Transform[pathList.Count + 2];
        } else
        {
            tmpPath = new Transform[pathList.Count];
        }

        
        Block actualBlock = null, nextBlock = null;

        for (int i = 0; i < pathList.Count; i++)
        {
            actualBlock = (pathList[i] as GameObject).GetComponent<Block>();

            // On the last entry, nextBlock keeps the value from the previous pass, which is this
            // same last block, so correctPoint receives equal blocks there rather than null.
            if (pathList.Count > i + 1)
            {
                nextBlock = (pathList[i + 1] as GameObject).GetComponent<Block>();
            } 

            tmpPath[i] = correctPoint(actualBlock, nextBlock);
            // Each point transform is renamed after the tag correctPoint just gave it.
            tmpPath[i].name = tmpPath[i].tag;
        }

        // Finishing sequence on the final block. The last two route slots become its walk point
        // tagged Scale and its central climb point tagged Grab. Its central jump point tagged Walk
        // and its win point tagged Stand are then appended.
        if (tmpR >= ren - 1)
        {
            blockGrid[tmpR, tmpC].GetComponent<Block>().walkPoint.tag = "Scale";
            blockGrid[tmpR, tmpC].GetComponent<Block>().walkPoint.name = "Scale";
            tmpPath [pathList.Count - 2] = blockGrid [tmpR, tmpC].GetComponent<Block> ().walkPoint;
            blockGrid [tmpR, tmpC].GetComponent<Block> ().climbPointC.tag = "Grab";
            blockGrid [tmpR, tmpC].GetComponent<Block> ().climbPointC.name = "Grab";
            tmpPath [pathList.Count - 1] = blockGrid [tmpR, tmpC].GetComponent<Block> ().climbPointC;

            blockGrid [tmpR, tmpC].GetComponent<Block> ().jumpPointC.tag = "Walk";
            blockGrid [tmpR, tmpC].GetComponent<Block> ().jumpPointC.name = "Walk";
            tmpPath [pathList.Count] = blockGrid [tmpR, tmpC].GetComponent<Block> ().jumpPointC;

            blockGrid [tmpR, tmpC].GetComponent<Block> ().winPoint.tag = "Stand";
            blockGrid [tmpR, tmpC].GetComponent<Block> ().winPoint.name = "Stand";

            tmpPath [pathList.Count + 1] = blockGrid [tmpR, tmpC].GetComponent<Block> ().winPoint;
        }



        return tmpPath;
    }

    /// <summary>
    /// Writes an action code (S, W, G, J, P, F or C) and a direction (from directionBetweenBlock,
    /// or C) onto each block of the route, judged from the rows of the previous, current and next
    /// entries. The first block gets direction C and the last gets S; every block in between is
    /// decided in the loop. For invader NPCs, a block that needs crossing is listed three times so
    /// correctPoint can produce three points for it.
    /// </summary>
    void markPath(ArrayList pathList)
    {
        int index = 1;

        // A one-entry route is only a stop; npcGetShortestPath always passes at least three
        // entries.
        if (pathList.Count <= 1)
        {
            (pathList[0] as GameObject).GetComponent<Block>().actionToTriger = "S";
            (pathList[0] as GameObject).GetComponent<Block>().directionToTriger = "C";
        } else
        {
            if (!(pathList[0] as GameObject).GetComponent<Block>().open)
            {
                (pathList[0] as GameObject).GetComponent<Block>().actionToTriger = "W";
            } else
            {
                (pathList[0] as GameObject).GetComponent<Block>().actionToTriger = "G";
                // Index 2 skips the duplicated open start entry, which shares the block and
                // therefore its G code.
                index = 2;
            }
            (pathList[0] as GameObject).GetComponent<Block>().directionToTriger = "C";

            // The last entry is excluded because it is marked S after the loop. The bound is
            // re-read on each pass, so entries inserted below extend the loop.
            for (int i = index; i < pathList.Count - 1; i++)
            {

                if ((pathList[i-1] as GameObject).GetComponent<Block>().ren ==
                    (pathList[i] as GameObject).GetComponent<Block>().ren) // r = r
                {
                    // Same row as the previous block: a plain walk when on row 0, or when the
                    // block one row index lower in this column is open.
                    if ((pathList[i] as GameObject).GetComponent<Block>().ren == 0 ||                    
                        blockGrid[(pathList[i] as GameObject).GetComponent<Block>().ren-1, (pathList[i] as GameObject).GetComponent<Block>().col].GetComponent<Block>().open) {

                        (pathList[i] as GameObject).GetComponent<Block>().actionToTriger = "W";
                        (pathList[i] as GameObject).GetComponent<Block>().directionToTriger =
                            directionBetweenBlock((pathList[i - 1] as GameObject).GetComponent<Block>(),
                                                  (pathList[i] as GameObject).GetComponent<Block>());
                    }
                    else
                    {
                        // Otherwise the next block decides. If it is still on this row, the block
                        // is crossed (J, or P for invaders). If the row changes, the code is F,
                        // with the direction taken from the previous block to the next.
                        if ((pathList[i] as GameObject).GetComponent<Block>().ren == (pathList[i+1] as GameObject).GetComponent<Block>().ren)
                        {

                            string jDir = directionBetweenBlock((pathList[i - 1] as GameObject).GetComponent<Block>(),
                                                                (pathList[i] as GameObject).GetComponent<Block>());
                            if(npcChar.GetComponent<NPC>().typeNpc == NPC.npcType.invader)
                            {
                                
                                (pathList[i] as GameObject).GetComponent<Block>().actionToTriger = "P";
                                // The two inserts leave three consecutive entries for the same
                                // block, all sharing its P code, and i += 2 steps past the copies.
                                // When the following block has another code, correctPoint turns
                                // the triple into the side climb point tagged Fall, the walk point
                                // of the downBlock block tagged Climb, and the opposite climb
                                // point tagged Walk.
                                pathList.Insert(i, pathList[i]);
                                pathList.Insert(i, pathList[i]);
                                (pathList[i] as GameObject).GetComponent<Block>().directionToTriger = jDir;
                                i += 2;
                            } else
                            {
                                (pathList[i] as GameObject).GetComponent<Block>().actionToTriger = "J";
                                (pathList[i] as GameObject).GetComponent<Block>().directionToTriger = jDir;
								// Spiders also call prepareWeb on the downBlock neighbour of each
								// block they jump or fall from.
								if (npcChar.GetComponent<NPC> ().typeNpc == NPC.npcType.spider) {
									(blockGrid [downBlock ((pathList [i] as GameObject).GetComponent<Block> ().ren),
										(pathList [i] as GameObject).GetComponent<Block> ().col].GetComponent<Block> ()).prepareWeb ();
								}
                            }

                        } else
                        {
                            (pathList[i] as GameObject).GetComponent<Block>().actionToTriger = "F";
                            (pathList[i] as GameObject).GetComponent<Block>().directionToTriger =
                            directionBetweenBlock((pathList[i - 1] as GameObject).GetComponent<Block>(),
                                                  (pathList[i + 1] as GameObject).GetComponent<Block>());

							if (npcChar.GetComponent<NPC> ().typeNpc == NPC.npcType.spider) {
								(blockGrid [downBlock ((pathList [i] as GameObject).GetComponent<Block> ().ren),
									(pathList [i] as GameObject).GetComponent<Block> ().col].GetComponent<Block> ()).prepareWeb ();
							}
                        }
                    }


                } else if ((pathList[i - 1] as GameObject).GetComponent<Block>().ren < // r < r
                    (pathList[i] as GameObject).GetComponent<Block>().ren)
                {
                    // Moving up a row gives W when the next entry climbs further, and no direction
                    // is written in that case. Otherwise it gives C, with the direction from the
                    // previous block to the next. The i < Count - 1 check always holds inside this
                    // loop.
                    if (i < pathList.Count - 1
                        && (pathList[i] as GameObject).GetComponent<Block>().ren
                            < (pathList[i + 1] as GameObject).GetComponent<Block>().ren)
                    {
                        (pathList[i] as GameObject).GetComponent<Block>().actionToTriger = "W";
                    } else
                    {
                        (pathList[i] as GameObject).GetComponent<Block>().actionToTriger = "C";
                        (pathList[i] as GameObject).GetComponent<Block>().directionToTriger =
                            directionBetweenBlock((pathList[i - 1] as GameObject).GetComponent<Block>(),
                                                 (pathList[i + 1] as GameObject).GetComponent<Block>());
                    }
                } else
                {
                    (pathList[i] as GameObject).GetComponent<Block>().actionToTriger = "W";
                    (pathList[i] as GameObject).GetComponent<Block>().directionToTriger =
                            directionBetweenBlock((pathList[i - 1] as GameObject).GetComponent<Block>(),
                                                  (pathList[i] as GameObject).GetComponent<Block>());
                }


            }

            (pathList[(pathList.Count - 1)] as GameObject).GetComponent<Block>().actionToTriger = "S";
            (pathList[(pathList.Count - 1)] as GameObject).GetComponent<Block>().directionToTriger =
                            directionBetweenBlock((pathList[(pathList.Count - 2)] as GameObject).GetComponent<Block>(),
                                                  (pathList[(pathList.Count - 1)] as GameObject).GetComponent<Block>());

        }

    }


    /// <summary>
    /// Picks a side by comparing the destination's walk point with the origin's left and right
    /// climb points. Nearer the left point gives R, nearer the right gives L, and equal distance
    /// gives C, so each letter is the reverse of the nearer side.
    /// </summary>
    public string directionBetweenBlock(Block origin, Block destiny)
    {

        if (Vector3.Distance(origin.climbPointL.position, destiny.walkPoint.position) <
            Vector3.Distance(origin.climbPointR.position, destiny.walkPoint.position))
        {
            return "R";
        }
        else if (Vector3.Distance(origin.climbPointL.position, destiny.walkPoint.position) >
            Vector3.Distance(origin.climbPointR.position, destiny.walkPoint.position))
        {
            return "L";
        }
        return "C";

    }


    /// <summary>
    /// Chooses which point of actualBlock, or of the block below it via downBlock, the NPC should
    /// head for, based on actualBlock's code and the next block's code. The movement kind is
    /// written as that point's tag: Walk, Jump, Fall, Climb, Grab or Stand. Tags are set on the
    /// blocks' shared transforms, so the latest route through a block decides them.
    /// </summary>
    Transform correctPoint(Block actualBlock, Block nextBlock)
    {
        // No next block means the route ends here, so the NPC stands on the walk point.
        if (nextBlock == null)
        {
            actualBlock.walkPoint.tag = "Stand";
            return actualBlock.walkPoint;
        }

        switch (actualBlock.actionToTriger)
        {
            // The Grab tag is written on the walk point even when the central climb point is
            // returned.
            case "G":
                actualBlock.walkPoint.tag = "Grab";
                if (actualBlock == nextBlock) return actualBlock.walkPoint;
                return actualBlock.climbPointC;
                
            case "P":
            case "Q": 
                switch (nextBlock.actionToTriger)
                {
                    case "P":
                        // Relabelling the next entry Q changes the shared block's code, so the
                        // next call for the same block takes the Q branch instead of this one.
                        nextBlock.actionToTriger = "Q";
                        if(actualBlock.directionToTriger == "L")
                        {
                            actualBlock.climbPointL.tag = "Fall";
                            return actualBlock.climbPointL;
                        } else
                        {
                            actualBlock.climbPointR.tag = "Fall";
                            return actualBlock.climbPointR;
                        }



                    // Middle copy of the triple: drop to the walk point of the downBlock block.
                    case "Q":
                        blockGrid[downBlock(actualBlock.ren), actualBlock.col].GetComponent<Block>().walkPoint.tag = "Climb";
                        return blockGrid[downBlock(actualBlock.ren), actualBlock.col].GetComponent<Block>().walkPoint;

                    // Last copy: leave by the climb point opposite the direction code.
                    default:
                        if (actualBlock.directionToTriger == "L")
                        {
                            actualBlock.climbPointR.tag = "Walk";
                            return actualBlock.climbPointR;
                        } else
                        {
                            actualBlock.climbPointL.tag = "Walk";
                            return actualBlock.climbPointL;
                        }

                }

            case "W":
                switch (nextBlock.actionToTriger)
                {
                    case "W":
                    case "S":
                        actualBlock.walkPoint.tag = "Walk";
                        return actualBlock.walkPoint;
                    case "J":
                        // When walking into a J block, invaders fall from this walk point while
                        // other NPC types jump from it.
                        if (npcChar.GetComponent<NPC>().typeNpc == NPC.npcType.invader)
                        {
                            actualBlock.walkPoint.tag = "Fall";
                            return actualBlock.walkPoint;
                        } else
                        {
                            actualBlock.walkPoint.tag = "Jump";
                            return actualBlock.walkPoint;
                        }
                        
                    case "C":
                        actualBlock.walkPoint.tag = "Climb";
                        return actualBlock.walkPoint;
                    case "F":
                    case "P":
                        actualBlock.walkPoint.tag = "Walk";
                        return actualBlock.walkPoint;
                    default:
                        actualBlock.walkPoint.tag = "Walk";
                        return actualBlock.walkPoint;

                }

            case "J": 

                switch (nextBlock.actionToTriger)
                {
                    case "W":
                    case "S":
                        // From a J block, invaders are sent to the downBlock block's walk point
                        // tagged Climb whenever the next code is W, S, J or C. Other NPC types use
                        // the jump point instead.
                        if (npcChar.GetComponent<NPC>().typeNpc == NPC.npcType.invader)
                        {
                            blockGrid[downBlock(actualBlock.ren), actualBlock.col].GetComponent<Block>().walkPoint.tag = "Climb";
                            return blockGrid[downBlock(actualBlock.ren), actualBlock.col].GetComponent<Block>().walkPoint;
                        } else
                        {
                            actualBlock.jumpPoint.tag = "Fall";
                            return actualBlock.jumpPoint;
                        }
                    case "J":
                        if (npcChar.GetComponent<NPC>().typeNpc == NPC.npcType.invader)
                        {
                            blockGrid[downBlock(actualBlock.ren), actualBlock.col].GetComponent<Block>().walkPoint.tag = "Climb";
							return blockGrid[downBlock(actualBlock.ren), actualBlock.col].GetComponent<Block>().walkPoint;
						} else
						{
							actualBlock.jumpPoint.tag = "Jump";
							return actualBlock.jumpPoint;
						}
                    case "C":
                        if (npcChar.GetComponent<NPC>().typeNpc == NPC.npcType.invader)
						{
							blockGrid[downBlock(actualBlock.ren), actualBlock.col].GetComponent<Block>().walkPoint.tag = "Climb";
							return blockGrid[downBlock(actualBlock.ren), actualBlock.col].GetComponent<Block>().walkPoint;
						} else
						{
							actualBlock.jumpPoint.tag = "Climb";
							return actualBlock.jumpPoint;
						}
					case "F":
					case "P":
						actualBlock.jumpPoint.tag = "Fall";
						return actualBlock.jumpPoint;
					default:
						actualBlock.jumpPoint.tag = "Fall";
						return actualBlock.jumpPoint;

				}

			// Climb block: every next code maps to the climb point opposite the direction code, R
			// for L and L otherwise; only the tag varies.
			case "C":

				switch (nextBlock.actionToTriger)
				{
					case "W":
					case "S":
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointR.tag = "Walk";
							return actualBlock.climbPointR;
						} else
						{
							actualBlock.climbPointL.tag = "Walk";
							return actualBlock.climbPointL;
						}
					case "J":
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointR.tag = "Jump";
							return actualBlock.climbPointR;
						} else
						{
							actualBlock.climbPointL.tag = "Jump";
							return actualBlock.climbPointL;
						}
					case "C":
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointR.tag = "Climb";
							return actualBlock.climbPointR;
						} else
						{
							actualBlock.climbPointL.tag = "Climb";
							return actualBlock.climbPointL;
						}
					case "F":
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointR.tag = "Fall";
							return actualBlock.climbPointR;
						} else
						{
							actualBlock.climbPointL.tag = "Fall";
							return actualBlock.climbPointL;
						}
					default:
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointR.tag = "Walk";
							return actualBlock.climbPointR;
						} else
						{
							actualBlock.climbPointL.tag = "Walk";
							return actualBlock.climbPointL;
						}

                }

			// Fall block: for next codes W, S, J, C and F, the NPC falls from the climb point on
			// the same side as the direction code. Any other next code makes it walk on the walk
			// point.
			case "F":

				switch (nextBlock.actionToTriger)
				{
					case "W":
					case "S":
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointL.tag = "Fall";
							return actualBlock.climbPointL;
						} else
						{
							actualBlock.climbPointR.tag = "Fall";
							return actualBlock.climbPointR;
						}
					case "J":
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointL.tag = "Fall";
							return actualBlock.climbPointL;
						} else
						{
							actualBlock.climbPointR.tag = "Fall";
							return actualBlock.climbPointR;
						}
					case "C":
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointL.tag = "Fall";
							return actualBlock.climbPointL;
						} else
						{
							actualBlock.climbPointR.tag = "Fall";
							return actualBlock.climbPointR;
						}
					case "F":
						if (actualBlock.directionToTriger == "L")
						{
							actualBlock.climbPointL.tag = "Fall";
							return actualBlock.climbPointL;
						} else
						{
							actualBlock.climbPointR.tag = "Fall";
							return actualBlock.climbPointR;
						}
					default:
						actualBlock.walkPoint.tag = "Walk";
						return actualBlock.walkPoint;

				}


            // S and any code not handled above make the walk point a stand point.
            default:
                actualBlock.walkPoint.tag = "Stand";
                return actualBlock.walkPoint;

        }

    }

    

    /// <summary>
    /// Returns the step -1, 0 or +1 toward the largest of three values, where the middle value
    /// means no move. A strict winner decides the step, and all-equal values give 0. For other ties
    /// the result is 1 if b is 0 and 0 otherwise. Examples: (3, 3, 1) gives 0, (1, 0, 1) gives 1,
    /// (0, 5, 5) gives 0.
    /// </summary>
    int bigger(int a, int b, int c)
    {
        if (a > b && a > c)
        {
            return -1;
        } else if ((b > a && b > c) 
            || (a == b && b == c))
        {
            return 0;
        } else if (c > a && c > b)
        {
            return 1;
        } else
        {
            if (b == 0) return 1;
            else
                return 0;
        }
          
    }

    /// <summary>
    /// Recolours every cell in rows 0 to ren - 2 that shares no colour with its neighbours, giving
    /// it the colour of a random neighbour. Cells are visited in row order and changes apply at
    /// once, so a recoloured cell already counts as a neighbour for cells checked after it.
    /// </summary>
    void reduceFragmentation()
    {
        for (int r = 0; r < ren-1; r++)
        {
            for (int c = 0; c < col; c++)
            {
                if (!hasEqualNeighbor(r, c))
                {
                    blockGrid[r, c].GetComponent<Block>().setMaterial(getRandNeighborColor(r, c));
                }
            }
        }
    }

    /// <summary>
    /// True when the cell's colour equals that of its leftBlock, rightBlock or upBlock neighbour;
    /// for rows above 0, the downBlock neighbour is checked too.
    /// </summary>
    bool hasEqualNeighbor(int r, int c)
    {
        if (r > 0)
        {
            if (blockGrid[r, c].GetComponent<Block>().color == blockGrid[r, leftBlock(c)].GetComponent<Block>().color ||
                blockGrid[r, c].GetComponent<Block>().color == blockGrid[r, rightBlock(c)].GetComponent<Block>().color ||
                blockGrid[r, c].GetComponent<Block>().color == blockGrid[upBlock(r), c].GetComponent<Block>().color ||
                blockGrid[r, c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
            {
                return true;
            }
            return false;
        }
        else
        {
            if (blockGrid[r, c].GetComponent<Block>().color == blockGrid[r, leftBlock(c)].GetComponent<Block>().color ||
                blockGrid[r, c].GetComponent<Block>().color == blockGrid[r, rightBlock(c)].GetComponent<Block>().color ||
                blockGrid[r, c].GetComponent<Block>().color == blockGrid[upBlock(r), c].GetComponent<Block>().color)
            {
                return true;
            }
            return false;
        }

    }

    int getRandNeighborColor(int r, int c)
    {
        int n = 0;
        // The cast truncates, so n is 0, 1 or 2, and case 3 is reached only if Range returns
        // exactly 3.0. The final return falls back to the left neighbour.
        n = (int)(Random.Range(0.0f, 3.0f));

        switch (n)
        {
            case 0:
                return blockGrid[r, leftBlock(c)].GetComponent<Block>().color;
            case 1:
                return blockGrid[r, rightBlock(c)].GetComponent<Block>().color;
            case 2:
                return blockGrid[upBlock(r), c].GetComponent<Block>().color;
            case 3:
                return blockGrid[downBlock(r), c].GetComponent<Block>().color;
        }
        return blockGrid[r, leftBlock(c)].GetComponent<Block>().color;
    }

    void setStaticDivisionBlocks()
    {

    }



    /// <summary>
    /// Waits 0.1 seconds. While touchCoolDown is false, it starts a new copy of itself and ends, so
    /// it keeps polling every 0.1 seconds until the flag is set. It then snaps each non-null NPC to
    /// its nearest block and gives it a route from findInvaderPath.
    /// </summary>
    IEnumerator invaderPathCoroutine()
    {
        yield return new WaitForSeconds(0.1f);

        if (touchCoolDown) {

            for (int i = 0; i < NpcChars.Length; i++)
            {
                if (NpcChars.Length > i && NpcChars[i] != null)
                {
                    // npcChar is the shared field the route builders read, so it is set to each
                    // NPC before that NPC's path is computed.
                    npcChar = NpcChars[i];
                    npcChar.GetComponent<NPC>().updateToNearestBlock();
                    npcChar.GetComponent<NPC>().newWalkPath(findInvaderPath(npcChar.GetComponent<NPC>().ren, npcChar.GetComponent<NPC>().col));
                    npcChar.GetComponent<NPC>().moveOnPath();
                }
            }
            yield return new WaitForSeconds(0.1f);
        } else
        {
            StartCoroutine(invaderPathCoroutine());
        }
        
    }



	/// <summary>
	/// Sets danger when any non-null NPC is on row index ren - 4 or higher (with ren 20, rows 16 to
	/// 19), and starts the last-moves animation if it has not already been reached. When no NPC is
	/// that high, the moves entry of looseConditions is above 5 and last moves was reached, the
	/// flags are cleared and idle plays. Nothing happens when there are no NPCs or during the end
	/// sequence.
	/// </summary>
	public void checkDangerousNPC () {
		if (NpcChars != null && NpcChars.Length > 0 && !GameControll.instance.towerControll.endSecuence) {
			danger = false;
			for (int i = 0; i < NpcChars.Length; i++) {
				if (NpcChars [i] != null && NpcChars[i].GetComponent<NPC>().ren >= ren - 4) {
					danger = true;
				}
			}
			if (danger) {
				if (!GameControll.instance.cameraControll.gameHuds.tigerControl.lastMovesAchived) {
					GameControll.instance.cameraControll.gameHuds.tigerControl.playLastMoves ();
				}
			} else if (((int)GameControll.instance.dataBase.looseConditions ["moves"] > 5) && GameControll.instance.cameraControll.gameHuds.tigerControl.lastMovesAchived) {
				GameControll.instance.cameraControll.gameHuds.tigerControl.lastMovesFlag = false;
				GameControll.instance.cameraControll.gameHuds.tigerControl.lastMovesAchived = false;
				GameControll.instance.cameraControll.gameHuds.tigerControl.playIdle ();
			}
		}
	}

}
