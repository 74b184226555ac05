/*
 * Handles the tower grid: selection timing and resets, refilling columns after blocks are removed,
 * and the path search that moves NPCs. The grid is blockGrid[row, column]; row 0 is the bottom and
 * columns wrap around, with each column rotated about the Y axis. A column refill first sorts the
 * rows into action codes, then lets blocks fall into empty rows, lifts balloons, and spawns new
 * blocks from the pooled lists on top. The NPC path search starts from a goal cell, spreads
 * through cells the NPC's type can use, and writes decreasing pathValue numbers for npcFollowPath
 * to follow. visited and pathValue are shared by every search, so each search clears them before
 * it starts.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class TowerControll : MonoBehaviour {

	#region SELECTION

	/// <summary>
	/// Waits before firing the chain, 1 s for power-up types 4, 7 and 8 and 0.31 s for any other
	/// type. The selection is reset only after fireActualChain has run.
	/// </summary>
	IEnumerator fireActualChainDelayed(int pType) {

		if (pType == 4)
		{
			yield return new WaitForSeconds(1.0f);	
		}
		else if (pType == 7)
		{
			yield return new WaitForSeconds(1.0f);	
		}
		else if (pType == 8)
		{
			// Type 8 fires its power-up at once on lastSelectedBlock, which must still be set
			// here; resetSelection clears it later.
			forceFirePowerUp(lastSelectedBlock.GetComponent<Block>().ren, lastSelectedBlock.GetComponent<Block>().col, 8, lastSelectedBlock.GetComponent<Block>().color);
			yield return new WaitForSeconds(1.0f);	
		}
		else
			yield return new WaitForSeconds(0.31f);	


		fireActualChain();
		resetSelection();

	}

	void swapMaterial(int color)
	{
		for (int l = 0; l < ren; l++)
		{
			for (int c = 0; c < col; c++)
			{
				// Cells with color -1 are skipped. A block matches on originalColor, not on its
				// current color.
				if (blockGrid[l,c].GetComponent<Block>().color != -1 && blockGrid[l,c].GetComponent<Block>().originalColor == color)
				{
					blockGrid[l,c].GetComponent<Block>().swapMaterial();
				}
			}
		}
	}

	/// <summary>
	/// Gives the lowest row among the selected blocks, or 1000 when nothing is selected.
	/// </summary>
	int minOnActualSelection()
	{
		int min = 1000;
		foreach (GameObject block in selectedBlocks) {

			if (min > block.GetComponent<Block>().ren)
			{
				min = block.GetComponent<Block>().ren;
			}

		}
		return min;
	}

	public void startDecalReplasement()
	{
		StartCoroutine(resetDecalsIn());
	}

	/// <summary>
	/// The flag allows only one pending decal refresh. A call made during the wait does nothing.
	/// The wait is the block fall time plus 0.1 s, so the blocks have landed before selectDecals
	/// runs.
	/// </summary>
	IEnumerator resetDecalsIn()
	{
		if (!decalReplasementOnTheGo)
		{
			decalReplasementOnTheGo = true;
			yield return new WaitForSeconds(GameControll.instance.timeForBlockFall+0.1f);
			selectDecals();

			decalReplasementOnTheGo = false;
		}
	}

	/// <summary>
	/// Clears visited only on rows below toRen and leaves pathValue unchanged.
	/// </summary>
	void resetVisits(int toRen)
	{
		for (int row = 0; row < toRen; row++)
		{
			for (int c = 0; c < col; c++)
			{
				if (blockGrid[row,c] != null)
				{
					blockGrid[row,c].GetComponent<Block>().visited = false;
				}
			}
		}
	}

	/// <summary>
	/// Resets the power-up on every selected block except the one at (ro, co).
	/// </summary>
	void resetContiguousPowerUps(int ro, int co)
	{
		foreach (GameObject block in selectedBlocks) {

			if (block.GetComponent<Block>().ren != ro || block.GetComponent<Block>().col != co)
			{
				block.GetComponent<Block>().resetPowerUp();
			}

		}
	}
	#endregion

	#region NPC_MOVE

	/// <summary>
	/// Clears pathValue and visited across the whole grid, ready for a fresh path search.
	/// </summary>
	void resetPath()
	{
		for (int row = 0; row < ren; row++)
		{
			for (int c = 0; c < col; c++)
			{
				if (blockGrid[row,c] != null)
				{
					blockGrid[row,c].GetComponent<Block>().pathValue = 0;
					blockGrid[row,c].GetComponent<Block>().visited = false;
				}
			}
		}
	}

	/// <summary>
	/// Marks as visited the cells of the NPCs with an index below actual, so later NPCs route
	/// around them. Each NPC's final path cell is used if it has one, and its current cell
	/// otherwise.
	/// </summary>
	void markNpcsPosition(int actual)
	{
		for (int n = 0; n < actual; n++) {
			if (NpcChars[n] != null)
			{
				if (NpcChars[n].GetComponent<NPC>().getFinalPathElementPos() != null)
				{
					NpcChars[n].GetComponent<NPC>().getFinalPathElementPos().visited = true;
				}
				else
				{
					blockGrid[NpcChars[n].GetComponent<NPC>().ren,NpcChars[n].GetComponent<NPC>().col].GetComponent<Block>().visited = true;
				}

			}
		}
	}

	//-------------------------------------------SEARCH PATH------------------------
	IEnumerator npcPathCoroutine()
	{
		// While touchCoolDown is false, the coroutine starts a fresh copy of itself and ends. The
		// grid is therefore polled every 0.1 s until the search may run.
		yield return new WaitForSeconds(0.1f);
		if (touchCoolDown)
		{
			bool isReacheable = false;
			resetPath();

			// NPCs are handled in array order. Each one gets a clean grid, with the NPCs already
			// handled marked as obstacles.
			for (int npcCounter = 0; npcCounter < NpcChars.Length; npcCounter++)
			{
				resetPath();
				markNpcsPosition(npcCounter);

				npcChar = NpcChars[npcCounter];
				isReacheable = false;


				if (npcChar != null)
				{
					if (!npcChar.GetComponent<NPC>().reachTopFlag)
					{

						dir = 'c';
						Vector2 pInfo;

						do
						{

							// Takes the next open cell whose upper neighbour is not open, working
							// downward from the top. When no such cell remains it returns (0,0),
							// and the loop below stops on x == 0.
							pInfo = npcLookForNonVisitHigerOpenBlock();
							// The search starts one row above the open cell and begins at value
							// ren*col, which drops by one per step. Example: 8 rows by 12 columns
							// gives 96.
							isReacheable = lookPathGoalToNpc((int)pInfo.x+1,(int)pInfo.y,ren*col,npcChar.GetComponent<NPC>().typeNpc);

							if (isReacheable)
							{
								// An NPC standing just above the highest selected row picks its
								// side by the shorter way around the ring. This overrides the
								// direction found by the search.
								if (npcChar.GetComponent<NPC>().ren == lastSelectionHigerRenglon+1)
								{
									dir = directionForNpcOnTop(npcChar.GetComponent<NPC>().col);
								}

								// Clears visited through row x+1 and marks the earlier NPCs again.
								// This lets patchPath extend the goal row, which the search had
								// marked.
								resetVisits((int)pInfo.x+2);
								markNpcsPosition(npcCounter);
								patchPath((int)pInfo.x+1, (int)pInfo.y);

							}

						}while(pInfo.x!= 0 && isReacheable == false);

						// Runs whether or not a goal was found.
						npcFollowPath();
					}
				}
			}

			yield return new WaitForSeconds(0.1f);
		}
		else
			StartCoroutine(npcPathCoroutine());
	}


	Vector2 npcLookForNonVisitHigerOpenBlock()
	{
		// Checks rows from ren-2 downward, so row+1 is always in range, and stops above
		// killBoxRow. The cell found is marked visited so the next call skips it.
		for (int row = ren-2; row >= 0 && row > GameControll.instance.cameraControll.killBoxRow; row--)
		{
			for (int c = 0; c < col; c++)
			{
				if (blockGrid[row,c].GetComponent<Block>().open && !blockGrid[row,c].GetComponent<Block>().visited && !blockGrid[row+1,c].GetComponent<Block>().open)
				{
					blockGrid[row,c].GetComponent<Block>().visited = true;
					return new Vector2(row,c);
				}
			}
		}
		return new Vector2(0,0);
	}

	/// <summary>
	/// Counts matching cells on each side of (r, c), with wrap-around and at most col steps. The
	/// result is the middle of the run. Example: c=5, lCoutner=2, rCounter=1 gives a run over
	/// columns 3–6, and 5-2+4/2 = 5. For an even run the integer division picks the upper middle.
	/// The cell at c itself is not tested.
	/// </summary>
	Vector2 processMiddleColumnNonVisited(int r, int c)
	{
		int cDLeft = leftBlock(c);
		int cDRight = rightBlock(c);
		int lCoutner = 0;
		int rCounter = 0;

		while (blockGrid[r,cDLeft].GetComponent<Block>().open && !blockGrid[r,cDLeft].GetComponent<Block>().visited && !blockGrid[r+1,cDLeft].GetComponent<Block>().open && lCoutner < col)
		{
			lCoutner++;
			cDLeft = leftBlock(cDLeft);
		}
			
		while (blockGrid[r,cDRight].GetComponent<Block>().open && !blockGrid[r,cDRight].GetComponent<Block>().visited && !blockGrid[r+1,cDRight].GetComponent<Block>().open && rCounter < col)
		{
			rCounter++;
			cDRight = rightBlock(cDRight);
		}

		Vector2 bestMiddle;
		bestMiddle.x = r;

		bestMiddle.y = mapColumn(c-lCoutner + (1+lCoutner+rCounter)/2);

		blockGrid[(int)bestMiddle.x,(int)bestMiddle.y].GetComponent<Block>().visited =  true;

		return bestMiddle;
	}

	/// <summary>
	/// Extends the path sideways from (x, y), away from dir: to the right unless dir is 'r'. Each
	/// step must land on an unvisited, non-open cell with an open cell below it and no NPC there.
	/// Each extended cell gets pathValue one higher than the last.
	/// </summary>
	public void patchPath(int x, int y) {
    	int value = blockGrid[x,y].GetComponent<Block>().pathValue;

    	if (dir != 'r')
    	{
			while (!blockGrid[x,rightBlock(y)].GetComponent<Block>().visited && !blockGrid[x,rightBlock(y)].GetComponent<Block>().open && blockGrid[downBlock(x),rightBlock(y)].GetComponent<Block>().open && !isThereAnyNPC(downBlock(x),rightBlock(y)))
			{
				value++;
				blockGrid[x,rightBlock(y)].GetComponent<Block>().pathValue = value;
				y = rightBlock(y);
			}
    	}
    	else
    	{
			while (!blockGrid[x,leftBlock(y)].GetComponent<Block>().visited && !blockGrid[x,leftBlock(y)].GetComponent<Block>().open && blockGrid[downBlock(x),leftBlock(y)].GetComponent<Block>().open && !isThereAnyNPC(downBlock(x),leftBlock(y)))
			{
				value++;
				blockGrid[x,leftBlock(y)].GetComponent<Block>().pathValue = value;
				y = leftBlock(y);
			}

    	}

    }

	/// <summary>
	/// dir is the side from the goal column toward the NPC. The direct distance is compared with
	/// the wrap-around distance, and a tie goes to the wrap-around. Example: col=12, goal column
	/// 10, NPC column 1. The direct distance is 9 and the wrap-around is 1+(12-10)=3, so the result
	/// is 'r' (10→11→0→1).
	/// </summary>
	public char directionForNpcOnTop(int npcCol)
	{
		if (npcCol < lastSelectionHigerColumn)
		{
			int dist = lastSelectionHigerColumn - npcCol;
			int left = npcCol;
			int right = col - lastSelectionHigerColumn;
			if (dist >= left+right)
			{
				return 'r';
			}
			else
			{
				return 'l';
			}
		}
		else
		{
			int dist = npcCol- lastSelectionHigerColumn;
			int left = lastSelectionHigerColumn;
			int right = col - npcCol;
			if (dist >= left+right)
			{
				return 'l';
			}
			else
			{
				return 'r';
			}
		}
	}


	/// <summary>
	/// Stamps val on a non-open cell and marks it visited. val is returned unchanged.
	/// </summary>
	int lookPathPlayerToGoal(int r, int c, int val)
	{
		if (!blockGrid[r,c].GetComponent<Block>().open)
		{
			blockGrid[r,c].GetComponent<Block>().pathValue = val;
			blockGrid[r,c].GetComponent<Block>().visited = true;
		}
		return val;
	}

	/// <summary>
	/// A depth-first search from (r, c) toward the NPC in npcChar, which must also match npcT. A
	/// cell is entered only if it is valid for that type, or if it holds the NPC. The cell is
	/// marked visited and gets val. Neighbours are tried in the order up, down, right, left, and
	/// the search stops at the first success.
	/// </summary>
	bool lookPathGoalToNpc(int r, int c, int val, NPC.npcType npcT)
	{
		bool isReacheable = false;
		bool isThereMe = isThereAnNPC(r,c,npcT);

		if (isValidBlock(r,c,npcT) || isThereMe)
		{
			blockGrid[r,c].GetComponent<Block>().pathValue = val;
			blockGrid[r,c].GetComponent<Block>().visited = true;
			// The NPC's own cell counts as the goal even if it is open or visited.
			if (isThereMe)
			{

				return true;

			}

			if (!isReacheable)
			{
				isReacheable |= lookPathGoalToNpc(r+1,c, val-1, npcT);
			}

			if (!isReacheable)
			{
				isReacheable |= lookPathGoalToNpc(r-1,c, val-1, npcT);
			}

			if (!isReacheable)
			{
				isReacheable |= lookPathGoalToNpc(r,rightBlock(c), val-1, npcT);
				// As the recursion unwinds, dir keeps the side chosen by the sideways step nearest
				// the start cell.
				if (isReacheable)
				{
					dir = 'r';
				}
			}

			if (!isReacheable)
			{
				isReacheable |= lookPathGoalToNpc(r,leftBlock(c), val-1, npcT);
				if (isReacheable)
				{
					dir = 'l';
				}

			}

			return isReacheable;
		}
		else
		{
			 return false;
		}
	}



	#endregion


	#region CONDITIONS

	/// <summary>
	/// Deselects every selected block, starts a new list, and resets the audio scale.
	/// </summary>
	public void resetSelection()
	{
		lastSelectedBlock = null;

		foreach (GameObject block in selectedBlocks) {
			block.GetComponent<Block>().deselectBlock();
		}

        selectedBlocks = new ArrayList();
		resetFakePowSelection();

        audioScaleIndex = 0;
        audioScaleIncrement = 1;
	}

	/// <summary>
	/// Besides deselecting, it clears visited on the preview blocks, since they were marked during
	/// the preview.
	/// </summary>
	public void resetFakePowSelection()
	{
		if (fakePowSelection != null)
		{
			foreach (GameObject block in fakePowSelection) {
				block.GetComponent<Block>().deselectBlock();
				block.GetComponent<Block>().visited = false;

			}
		}

		fakePowSelection = null;
	}

	/// <summary>
	/// True when any cell from row r upward in column c is open or detached.
	/// </summary>
	public bool isPlayOnThisColumn(int r, int c)
	{

		for (int ren = r; ren < this.ren; ren++) {
			if (blockGrid[ren,c].GetComponent<Block>().isDetached || blockGrid[ren,c].GetComponent<Block>().open)
			{
				return true;
			}
		}
		return false;
	}

	public bool isDetachOnThisColumn(int c)
	{
		for (int ren = 0; ren < this.ren; ren++) {
			if (blockGrid[ren,c].GetComponent<Block>().isDetached)
			{
				return true;
			}
		}
		return false;

	}

    

	/// <summary>
	/// Recomputes column colD after removals. Each row gets an action code: 0 = empty (null,
	/// falling or detached), 1 = a block that can fall, 2 = static, 3 = a win condition with
	/// gravity off, which acts as an anchor, and 4 = a balloon. Blocks then fall into the 0 rows
	/// from the bottom up, balloons rise, and new blocks fill the empty rows left at the top.
	/// </summary>
	public void detachColumn(int renD, int colD, int extraDisplacement)
	{

		int[] actions = new int[ren];
		int mDisplacement = 0;
		int emptyCount = 0;
		bool aBallon = false;


		for (int row = 0; row < ren; row++) {

			// Falling and detached blocks are also marked isBussyFalling, so any later pass also
			// sees them as empty.
			if (blockGrid[row,colD] == null || blockGrid[row,colD].GetComponent<Block>().isBussyFalling || blockGrid[row,colD].GetComponent<Block>().isDetached)
			{
				if (blockGrid[row,colD] != null)
					blockGrid[row,colD].GetComponent<Block>().isBussyFalling = true;
				actions[row] = 0;
			}

			else if (blockGrid[row,colD] != null && blockGrid[row,colD].GetComponent<Block>().staticBlock)
			{
				// Static rows are counted here only to raise emptyBlocksCoolDownCounter.
				actions[row] = 2;
				emptyCount ++;
			}
			else if (blockGrid[row,colD].GetComponent<Block>().winConditionInstance != null && blockGrid[row,colD].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().gravityOff)
			{
				actions[row] = 3;
			}
			else if (blockGrid[row,colD].GetComponent<Block>().winConditionInstance != null &&  (blockGrid[row,colD].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isBallon() || blockGrid[row,colD].GetComponent<Block>().winConditionInstance.GetComponent<WinCondition>().isVoodieBallon()))
			{
				actions[row] = 4;
				aBallon = true;
			}
			else
			{
				if (blockGrid[row,colD] != null && !blockGrid[row,colD].GetComponent<Block>().isBussyFalling && !blockGrid[row,colD].GetComponent<Block>().isDetached && !blockGrid[row,colD].GetComponent<Block>().staticBlock)
					actions[row] = 1;
			}

		}

		//detachAndMakeMeHaveFall
		if (emptyBlocksCoolDownCounter < emptyCount)
		emptyBlocksCoolDownCounter = emptyCount;

		// Working bottom-up lets getDisplacementForBlock update actions as it goes. Every block
		// below has already settled when a higher block picks its landing row.
		for (int row = 0; row < ren; row++) {

			if (actions[row] == 1)
			{
				mDisplacement = getDisplacementForBlock(actions, row);

				if (mDisplacement > 0)
				{
					// The top row holds the hidden block from the last refill, so it is shown
					// again before it falls.
					if (row == ren-1)
					{
						blockGrid[row,colD].gameObject.SetActive(true);
					}

					blockGrid[row,colD].GetComponent<Block>().enableBlock();
					blockGrid[row,colD].GetComponent<Block>().rowsToGetDown = mDisplacement;
					blockGrid[row,colD].GetComponent<Block>().getDown();
				}
			}
		}
		//Ballon Management
		if (aBallon)
		{
			bool theBallonIsThere = false;
			// Block rows above a balloon join it (code 4) up to the next anchor (3). They then
			// rise together in the top-down pass.
			for (int row = 0; row < ren-1; row++) {
				if (actions[row] == 4)
				{
					theBallonIsThere = true;
				}
				else if (theBallonIsThere && actions[row] == 1)
				{
					actions[row] = 4;
				}
				else if (actions[row] == 3)
				{
					theBallonIsThere = false;
				}

			}
			for (int row = ren-2; row >= 0; row--) {
			
				if (actions[row] == 4)
				{
					mDisplacement = getDisplacementUpForBlock(actions, row);

					// Upward moves come out negative and are passed to getUp through
					// rowsToGetDown.
					if (mDisplacement < 0)
					{
						blockGrid[row, colD].GetComponent<Block>().enableBlock();
						blockGrid[row, colD].GetComponent<Block>().rowsToGetDown = mDisplacement;
						blockGrid[row, colD].GetComponent<Block>().getUp();
					}
				}
			}

		}
		//spawnAndMakeSpawnFall
		emptyCount = getEmptyCount(actions);



		// Each empty top row except the last gets a new block. That block is placed src rows above
		// the top, so the blocks queue in order. The last one is spawned into the top row and
		// hidden.
		for (int src = 1; src <= emptyCount; src++) {

			if (src != emptyCount)
			{
				spawnBlockForcePosition(ren-1, colD, ren-1 + src);
				increaseTotalBlocksDestroyed(colD, 1);
				//actions update
				actions[ren-1] = 1;
				// The landing row is worked out from the top row, and src is then added. Example:
				// ren=4 and actions [1,1,0,0]. For src=1 the new block starts at row 4, lands on
				// row 2, and falls 1+1=2 rows.
				mDisplacement = getDisplacementForBlock(actions, ren-1) + src;
				if (mDisplacement > 0)
				{
					blockGrid[ren-1,colD].gameObject.SetActive(true);
					blockGrid[ren-1,colD].GetComponent<Block>().rowsToGetDown = mDisplacement;
					blockGrid[ren-1,colD].GetComponent<Block>().forceGetDown();
				}

			}
			else
			{
				spawnBlock(ren-1, colD);
				blockGrid[ren-1,colD].gameObject.SetActive(false);
				blockGrid[ren-1,colD].GetComponent<Block>().fixWinPoint();
			}

		}
	}

	/// <summary>
	/// For code 1 it moves the block's code to its landing row in columnInfo and gives the number
	/// of rows to fall. It gives 0 when the block stays, or when a balloon below blocks it (-1).
	/// </summary>
	public int getDisplacementForBlock(int[] columnInfo, int indexBlock)
	{
		if (columnInfo[indexBlock] == 1)
		{
			int newPos = getFirstEmptySpace(columnInfo, indexBlock);
			if (newPos < ren && newPos >= 0)
			{
				columnInfo[newPos] = 1;
				columnInfo[indexBlock] = 0;
				return indexBlock - newPos;
			}
			else
				return 0;
		}
		else
			return 0;

	}
	/// <summary>
	/// For a balloon it gives the negative distance up to the highest empty row before the next
	/// anchor. It gives 0 when that row would be the top row or there is none (ren).
	/// </summary>
	public int getDisplacementUpForBlock(int[] columnInfo, int indexBlock)
	{
		if (columnInfo[indexBlock] == 4)
		{
			int newPos = getLastEmptySpace(columnInfo, indexBlock);
			if (newPos < ren-1)
			{
				if (columnInfo[indexBlock] == 1)
				{
					columnInfo[newPos] = 1;
					columnInfo[indexBlock] = 0;
				}
				else if (columnInfo[indexBlock] == 4)
				{
					columnInfo[newPos] = 4;
					columnInfo[indexBlock] = 0;
				}

				return indexBlock - newPos;
			}
			else
				return 0;
		}
		else
			return 0;

	}

	/// <summary>
	/// Scans down from indexBlock and keeps the lowest empty row seen. The scan stops at an anchor
	/// (3); a balloon returns -1. If nothing is found it returns ren, which callers treat as no
	/// move. Example: [1,0,1,0] at index 2 gives 1.
	/// </summary>
	public int getFirstEmptySpace(int [] columnInfo, int indexBlock)
	{
		int firstSpaceEmpty = ren;
		for (int i = indexBlock; i >= 0; i--) {

			if (columnInfo[i] == 0)
			{
				firstSpaceEmpty = i;
			}

			if (columnInfo[i] == 3)
			{
				return firstSpaceEmpty;
			}
			if (columnInfo[i] == 4)
			{
				return -1;
			}

		}

		return firstSpaceEmpty;
	}

	/// <summary>
	/// Scans up and keeps the highest empty row seen, stopping at an anchor (3).
	/// </summary>
	public int getLastEmptySpace(int [] columnInfo, int indexBlock)
	{
		int firstSpaceEmpty = ren;
		for (int i = indexBlock; i < ren; i++) {

			if (columnInfo[i] == 0)
			{
				firstSpaceEmpty = i;
			}
			if (columnInfo[i] == 3)
			{
				return firstSpaceEmpty;
			}
		}
		return firstSpaceEmpty;
	}


	/// <summary>
	/// Counts the empty rows at the top of the column. It passes over static rows and stops at the
	/// first row with any other code. Example: [1,1,0,0] gives 2.
	/// </summary>
	public int getEmptyCount(int [] columnInfo)
	{
		int c = 0;
		for (int ren = this.ren-1; ren >= 0 && (columnInfo[ren] == 0 || columnInfo[ren] == 2); ren--) {

			if (columnInfo[ren] == 0)
			{
				c ++;
			}

		}

		return c;
	}

	/// <summary>
	/// Spawns into row nRen, then raises the block to iRen and stores iRen as its row, so it can
	/// start above the grid.
	/// </summary>
	public void spawnBlockForcePosition(int nRen, int nCol, int iRen)
	{
		spawnBlock(nRen, nCol);
		blockGrid[nRen,nCol].transform.position = new Vector3(0,iRen*colHeight,0);
		blockGrid[nRen,nCol].GetComponent<Block>().ren = iRen;
	}
	/// <summary>
	/// While colorCoolDown is negative, a random pooled block is used. Otherwise the colour
	/// overload is called with a random colour from 0 to avalibleMaterials-1.
	/// </summary>
	public void spawnBlock(int nRen, int nCol)
	{

		if (colorCoolDown < 0)
		{
			// Integer division: col=12 gives 30 degrees, col=7 gives 51.
			float angleGap = 360/col;
			// The float range starts at 1, so index 0 of initialBlockList is never taken here.
			// clearBlockPosition uses that entry as its placeholder.
			int spawnIndex = (int)Random.Range(1.0f,initialBlockList.Count-1);

			blockGrid[nRen,nCol] = initialBlockList[spawnIndex].gameObject;
			initialBlockList.RemoveAt(spawnIndex);

			blockGrid[nRen,nCol].GetComponent<Block>().isBussyFalling = false;
			blockGrid[nRen,nCol].GetComponent<Block>().isDetachableDummy = false;

			blockGrid[nRen,nCol].transform.position = new Vector3(0,nRen*colHeight,0);
			blockGrid[nRen,nCol].transform.rotation = Quaternion.identity;
			blockGrid[nRen,nCol].transform.rotation = Quaternion.Euler(0,nCol*angleGap,0);

			blockGrid[nRen,nCol].GetComponent<Block>().ren = nRen;
			blockGrid[nRen,nCol].GetComponent<Block>().col = nCol;
			blockGrid[nRen,nCol].GetComponent<Block>().avoidUndone = avoidUndone;

			if (GameControll.instance.typeGameplay == GameControll.gamplayType.Normal)
			blockGrid[nRen,nCol].GetComponent<Block>().isDetachable = false;
			if (GameControll.instance.typeGameplay == GameControll.gamplayType.Defend)
			blockGrid[nRen,nCol].GetComponent<Block>().isDetachable = true;
			if (GameControll.instance.typeGameplay == GameControll.gamplayType.Match)
			blockGrid[nRen,nCol].GetComponent<Block>().isDetachable = true;

			blockGrid[nRen,nCol].transform.parent = this.transform;

			blockGrid[nRen,nCol].GetComponent<Block>().enableBlock();

			blockGrid[nRen,nCol].name = "OnGrid  COL" + nCol;

		}
		else
			spawnBlock(nRen, nCol, Random.Range(0, avalibleMaterials));
	}

	/// <summary>
	/// If color equals colorCoolDown it moves to the next colour, wrapping around. A colour below
	/// avalibleMaterials comes from initialBlockList, searched from index 1; any other colour comes
	/// from remanentBlockList. If no block has the colour, a random index is used.
	/// </summary>
	public void spawnBlock(int nRen, int nCol, int color)
	{
		float angleGap = 360/col;
		if (color == colorCoolDown)
		{
			color = (color + 1)%avalibleMaterials;
		}

		int spawnIndex = 0;

		if (color < avalibleMaterials)
		{
			//set color
			for (spawnIndex = 1; spawnIndex < initialBlockList.Count && initialBlockList[spawnIndex].gameObject.GetComponent<Block>().color != color; spawnIndex++) {}

			if (spawnIndex >= initialBlockList.Count)
			{
				spawnIndex = (int)Random.Range(0.0f,initialBlockList.Count-1);
			}

			blockGrid[nRen,nCol] = initialBlockList[spawnIndex].gameObject;
			initialBlockList.RemoveAt(spawnIndex);
		}
		else
		{
			//set color
			for (spawnIndex = 1; spawnIndex < remanentBlockList.Count && remanentBlockList[spawnIndex].gameObject.GetComponent<Block>().color != color; spawnIndex++) {}

			if (spawnIndex >= remanentBlockList.Count)
			{
				spawnIndex = (int)Random.Range(0.0f,remanentBlockList.Count-1);
			}

			blockGrid[nRen,nCol] = remanentBlockList[spawnIndex].gameObject;
			remanentBlockList.RemoveAt(spawnIndex);
		}


		blockGrid[nRen,nCol].GetComponent<Block>().isBussyFalling = false;
		blockGrid[nRen,nCol].GetComponent<Block>().isDetachableDummy = false;

		blockGrid[nRen,nCol].transform.position = new Vector3(0,nRen*colHeight,0);
		blockGrid[nRen,nCol].transform.rotation = Quaternion.identity;
		blockGrid[nRen,nCol].transform.rotation = Quaternion.Euler(0,nCol*angleGap,0);

		blockGrid[nRen,nCol].GetComponent<Block>().ren = nRen;
		blockGrid[nRen,nCol].GetComponent<Block>().col = nCol;
		blockGrid[nRen,nCol].GetComponent<Block>().avoidUndone = avoidUndone;

		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Normal)
		blockGrid[nRen,nCol].GetComponent<Block>().isDetachable = false;
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Defend)
		blockGrid[nRen,nCol].GetComponent<Block>().isDetachable = true;
		if (GameControll.instance.typeGameplay == GameControll.gamplayType.Match)
		blockGrid[nRen,nCol].GetComponent<Block>().isDetachable = true;

		blockGrid[nRen,nCol].transform.parent = this.transform;

		blockGrid[nRen,nCol].GetComponent<Block>().enableBlock();
		blockGrid[nRen,nCol].name += " COL" + nCol;

	}


	/// <summary>
	/// If the target cell holds a different block that is not detached, that block is sent back to
	/// the pool. blockToUpdate then takes its place.
	/// </summary>
	public void updateBlockPosition(int newRen, int newCol, GameObject blockToUpdate)
	{
		if ( newRen >= 0 && newRen < GameControll.instance.towerControll.getRen()
			&& newCol >= 0 && newCol < GameControll.instance.towerControll.getCol())
		{

			if (blockGrid[newRen, newCol] != blockToUpdate && !blockGrid[newRen, newCol].GetComponent<Block>().isDetached)
			{
				blockGrid[newRen, newCol].GetComponent<Block>().forceToPoolDelayed();
			}

			if (newRen < ren && newRen >= 0 &&  newCol < col && newCol >= 0)
			{
				blockGrid[newRen,newCol] = blockToUpdate;
			}
		}
	}

	/// <summary>
	/// Only clears the cell if it still holds blockToClear. The placeholder initialBlockList[0] is
	/// put in with isBussyFalling set, so detachColumn treats the cell as empty.
	/// </summary>
	public void clearBlockPosition(int newRen, int newCol, GameObject blockToClear)
	{
		if (newRen < ren && newRen >= 0 &&  newCol < col && newCol >= 0 && blockGrid[newRen,newCol] == blockToClear)
		{
			blockGrid[newRen,newCol] = initialBlockList[0].gameObject;
			blockGrid[newRen,newCol].GetComponent<Block>().isBussyFalling = true;
		}
	}

	#endregion

	#region NPC

	/// <summary>
	/// Checks only the NPC currently being searched for (npcChar), and requires its type to match.
	/// </summary>
	bool isThereAnNPC(int r, int c, NPC.npcType npcT)
	{
		if (npcChar != null && npcChar.GetComponent<NPC>().ren == r && npcChar.GetComponent<NPC>().col == c && npcChar.GetComponent<NPC>().typeNpc == npcT)
		{
			return true;
		}
		return false;
	}

	public bool isThereAnyNPC(int r, int c)
	{
		for (int i = 0; i < NpcChars.Length; ++i)
		{
			if (NpcChars[i] != null && NpcChars[i].GetComponent<NPC>().col == c && NpcChars[i].GetComponent<NPC>().ren == r)
			{
				return true;
			}
		}
		return false;
	}
	/// <summary>
	/// An NPC with 1 hit point or fewer is killed; any other takes one point of damage.
	/// </summary>
	public void killNPC(int r, int c)
	{
		Transform npcToBeKilled = getAnyNPC(r,c);
		if (npcToBeKilled != null && npcToBeKilled.GetComponent<NPC>().hitPoints <= 1)
		{
			npcToBeKilled.GetComponent<NPC>().killNPC();
		}
		else if (npcToBeKilled != null && npcToBeKilled.GetComponent<NPC>().hitPoints > 1)
		{
			npcToBeKilled.GetComponent<NPC>().getHit(1);
		}
	}

	public Transform getAnyNPC(int r, int c)
	{
		for (int i = 0; i < NpcChars.Length; ++i)
		{
			if (NpcChars[i] != null && NpcChars[i].GetComponent<NPC>().col == c && NpcChars[i].GetComponent<NPC>().ren == r)
			{
				return NpcChars[i];
			}
		}
		return null;
	}

	#endregion

	#region FLOOD

	/// <summary>
	/// Rows at or below killBoxRow are never valid, and an NPC type not listed here is never valid.
	/// Every type also needs the cell to be in range, not open and not visited.
	/// </summary>
	bool isValidBlock(int r, int c, NPC.npcType npcT)
	{
		if (r > GameControll.instance.cameraControll.killBoxRow) //#UpDateInferiorBlockLimit
		{
			switch (npcT)
			{
				case NPC.npcType.soldier:
					return isValidBlockSoldier(r,c);
				case NPC.npcType.archer:
					return isValidBlockArcher(r,c);
				case NPC.npcType.fauno:
					return isValidBlockFauno(r,c);
				case NPC.npcType.goblin:
					return isValidBlockGoblin(r,c);
				case NPC.npcType.spider:
					return isValidBlockSpider(r,c);
			}	
		}

		return false;
	}


	bool isValidBlockSoldier(int r, int c)
	{
		if (r >= 0 && r < ren && c >= 0 && c < col)
		{
			if (!blockGrid[r,c].GetComponent<Block>().open && !blockGrid[r,c].GetComponent<Block>().visited)
			{
				// && binds tighter than ||: the cell needs a floor, or else an edge together with
				// a floor two rows down.
				if (isThereFloor(r,c) || isThereEdge(r,c) && isThereFloorDown(r,c))
				{
					return true;
				}
			}

			return false;
		}
		else
			return false;
	}

	bool isValidBlockArcher(int r, int c)
	{
		if (r >= 0 && r < ren && c >= 0 && c < col)
		{
			if (!blockGrid[r,c].GetComponent<Block>().open && !blockGrid[r,c].GetComponent<Block>().visited)
			{
				if (isThereFloor(r,c) || isThereEdge(r,c) && isThereFloorDown(r,c) || isThereTwoEdges(r,c))
				{
					return true;
				}
			}

			return false;
		}
		else
			return false;
	}

	bool isValidBlockFauno(int r, int c)
	{
		if (r >= 0 && r < ren && c >= 0 && c < col)
		{
			if (!blockGrid[r,c].GetComponent<Block>().open && !blockGrid[r,c].GetComponent<Block>().visited)
			{
				if (isThereFloor(r,c) || isThereEdge(r,c) && isThereFloorDown(r,c) || isThereTwoEdges(r,c))
				{
					return true;
				}
			}

			return false;
		}
		else
			return false;
	}

	bool isValidBlockGoblin(int r, int c)
	{
		if (r >= 0 && r < ren && c >= 0 && c < col)
		{
			if (!blockGrid[r,c].GetComponent<Block>().open && !blockGrid[r,c].GetComponent<Block>().visited)
			{
				// Besides the soldier rules, a goblin can also use an edge with the drop three
				// rows down, two edges, or an edged wall.
				if (isThereFloor(r,c) ||isThereEdge(r,c) && isThereFloorDown(r,c) || isThereEdge(r,c) && isThereFloorTwoDown(r,c) || isThereTwoEdges(r,c) || isThereEdgedWall(r,c))
				{
					return true;
				}
			}

			return false;
		}
		else
			return false;
	}

	bool isValidBlockSpider(int r, int c)
	{
		if (r >= 0 && r < ren && c >= 0 && c < col)
		{
			if (!blockGrid[r,c].GetComponent<Block>().open && !blockGrid[r,c].GetComponent<Block>().visited)
			{
				// A spider needs only a floor or one edge, with no floor below it.
				if (isThereFloor(r,c) || isThereEdge(r,c) || isThereTwoEdges(r,c))
				{
					return true;
				}
			}

			return false;
		}
		else
			return false;
	}

	bool isThereFloor(int r, int c)
	{
		// Row 0 always counts as having a floor, and short-circuiting keeps r-1 in range.
		if (r <= 0 || blockGrid[r-1,c].GetComponent<Block>().open)
		{
			return true;
		}

		return false;
	}
	bool isThereFloorDown(int r, int c)
	{
		if (r <= 1 || blockGrid[r-2,c].GetComponent<Block>().open)
		{
			return true;
		}

		return false;
	}

	bool isThereFloorTwoDown(int r, int c)
	{
		// Needs row r-3 open and row r-2 not open; a cell at row 2 or lower always passes.
		if (r <= 2 || blockGrid[r-3,c].GetComponent<Block>().open && !blockGrid[r-2,c].GetComponent<Block>().open)
		{
			return true;
		}

		return false;
	}



	bool isThereEdge(int r, int c)
	{
		// True when a side neighbour is not open but the cell below that neighbour is open. Sides
		// wrap around the ring.
		if (r <= 0 || blockGrid[r-1,rightBlock(c)].GetComponent<Block>().open && !blockGrid[r,rightBlock(c)].GetComponent<Block>().open || blockGrid[r-1,leftBlock(c)].GetComponent<Block>().open && !blockGrid[r,leftBlock(c)].GetComponent<Block>().open)
		{
			return true;
		}

		return false;
	}

	bool isThereTwoEdges(int r, int c)
	{
		if (r <= 0 || blockGrid[r-1,rightBlock(c)].GetComponent<Block>().open && !blockGrid[r,rightBlock(c)].GetComponent<Block>().open && blockGrid[r-1,leftBlock(c)].GetComponent<Block>().open && !blockGrid[r,leftBlock(c)].GetComponent<Block>().open)
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Rows at or above ren-1 return false because row r+1 is read. Otherwise a side neighbour must
	/// be open with a non-open cell above it, and the cell above (r, c) must also be non-open.
	/// </summary>
	bool isThereEdgedWall(int r, int c)
	{
		if (r <= 0)
		{
			return true;
		}
		else if ( r >= ren-1)
		{
			return false;
		}
		else if (blockGrid[r,rightBlock(c)].GetComponent<Block>().open && !blockGrid[r+1,rightBlock(c)].GetComponent<Block>().open && !blockGrid[r+1,c].GetComponent<Block>().open
			|| blockGrid[r,leftBlock(c)].GetComponent<Block>().open && !blockGrid[r+1,leftBlock(c)].GetComponent<Block>().open && !blockGrid[r+1,c].GetComponent<Block>().open)
		{
			return true;
		}

		return false;
	}

	#endregion

	#region INDEXES

	/// <summary>
	/// Columns wrap: for 12 columns, right of 11 is 0 and left of 0 is 11.
	/// </summary>
	public int rightBlock(int c)
	{
        if (c < col-1)
            return c + 1;
        else
            return 0;
    }
    public int leftBlock(int c)
    {
        if (c > 0)
            return c - 1;
        else
            return col-1;
    }

	/// <summary>
	/// Clamped at row ren-2, so a later r+1 lookup stays inside the grid.
	/// </summary>
	public int upBlock(int r)
	{
		if (r < ren-2)
			return r + 1;
		else
			return r;
	}

	public int downBlock(int r)
	{
		if (r > 0)
			return r - 1;
		else
			return 0;
	}


	#endregion

	/// <summary>
	/// Logs pathValue row by row, top row first. The +1000 prints any value from 0 to 8999 as four
	/// digits, which keeps the columns lined up.
	/// </summary>
	void printManhathan()
	{
		var str = "";
		for (int i = ren-1; i >= 0; i--) {
			for (int j = 0; j < col; j++) {
				str += " " + (blockGrid[i,j].GetComponent<Block>().pathValue + 1000);
			}
			print (str + " \n");
			str = "";

		}

	}





}
