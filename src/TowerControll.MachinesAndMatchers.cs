/*
 * Places win-condition objects on the tower's block grid and keeps the bookkeeping some of them
 * need. Each add method loads its prefab from Resources on first use, spawns it over a block's
 * mesh, tags it with that block's row and column, and parents it to the block. The matching Random
 * method keeps drawing cells until its counter, which the add method decrements, reaches zero.
 * Sequencer blocks are tracked in secuencerList and randomSecuencerList, where checkGreen and
 * checkGreenRandomSecuencer choose which one is green. Matchers collect in matcherList until
 * checkMatch finds one shared match value. Block generators and cascades reach neighbouring cells
 * through upBlock, downBlock, leftBlock and rightBlock.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class TowerControll : MonoBehaviour {
	
	// Functions
	private void addSewingMachine(int ro, int co)
	{
		// The prefab field is filled only on the first call and reused afterwards, so later
		// placements skip the Resources lookup.
		if (sewingMachinePrefab == null)
    	{
	      	sewingMachinePrefab = Resources.Load( "Conditions/SewingMachine", typeof(Transform) ) as Transform;
    	}
    	// This decrement is the only thing that ends the while loop in addSewingMachineRandom.
    	sewingMachineCounter--;
    	// The block is flagged for this condition before winConditionInstance is assigned, so the
    	// flag is already set when the instance appears.
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionSewingMachine ();
    	// Spawned at blockMesh's position and rotation rather than the block root's, so the marker
    	// lines up with the visible mesh.
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(sewingMachinePrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
    	// Parenting to the block's transform makes the marker move with its block.
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
	}
	private void addSewingMachineRandom()
    {
    	// Runs until sewingMachineCounter is zero. Each successful placement calls
    	// addSewingMachine, which decrements the counter, while a rejected draw costs nothing and
    	// is simply redrawn.
    	while (sewingMachineCounter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		// The upper bound is ren - 1 rather than ren, so the last row index is not drawn. This
    		// matches the ren - 1 checks in checkGreen and addMatcher.
    		int randomRow = (int)Random.Range (0, (ren - 1));
    		// A cell is used only when it has no win condition, no power-up and is not static. Any
    		// other cell is redrawn on the next pass.
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			addSewingMachine (randomRow,randomColumn);
	 		}
    	}
    }
	/// <summary>
	/// Same placement steps as addSewingMachine, with its own prefab field and sandClockCounter.
	/// </summary>
	private void addSandClock(int ro, int co)
	{
		if (sandClockPrefab == null)
    	{
	      	sandClockPrefab = Resources.Load( "Conditions/SandClock", typeof(Transform) ) as Transform;
    	}
    	sandClockCounter--;
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionSandClock ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(sandClockPrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
	}
	private void addSandClockRandom()
    {
    	// Ends only through addSandClock decrementing sandClockCounter.
    	while (sandClockCounter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		int randomRow = (int)Random.Range (0, (ren - 1));
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			addSandClock (randomRow,randomColumn);
	 		}
    	}
    }
	/// <summary>
	/// Places a sequencer whose order is the given color and records its block in secuencerList,
	/// which checkGreen scans.
	/// </summary>
	private void addSecuencer(int ro, int co, int color)
	{
		if (secuencerPrefab == null)
    	{
	      	secuencerPrefab = Resources.Load( "Conditions/Secuencer", typeof(Transform) ) as Transform;
    	}
    	secuencerCounter--;
    	// A color of 0, as addSecuencerRandom passes, becomes order 8. checkGreen greens the
    	// lowest order only when it is below 8, so order 8 blocks are chosen at random instead.
    	if (color == 0)
    	{
    		color = 8;
    	}
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionSecuencer ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(secuencerPrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().order = color;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
    	// The list is created on the first placement. Every block added here can later be found by
    	// checkGreen and removed by destroySecuencer.
    	if (secuencerList == null)
    	{
    		secuencerList = new ArrayList();
    	}
    	secuencerList.Add (blockGrid[ro,co]);
	}
	/// <summary>
	/// Unlike the other placements, this one does not set hits, so the WinCondition keeps its own
	/// value.
	/// </summary>
	private void addReward(int ro, int co, int rewardType)
	{
		if (rewardPrefab == null)
    	{
	      	rewardPrefab = Resources.Load( "Conditions/Reward", typeof(Transform) ) as Transform;
    	}
    	if (rewardType == 0)
    	{
    		rewardType = 1;
    	}
    	rewardCounter--;
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionReward ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(rewardPrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
    }
    private void addRewardsRandom()
    {
    	// Every cell picked here is passed rewardType 1.
    	while (rewardCounter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		int randomRow = (int)Random.Range (0, (ren - 1));
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			addReward (randomRow,randomColumn, 1);
	 		}
    	}
    }
	
	/// <summary>
	/// The +1 makes blockGeneratorSpawnMax reachable, because integer Random.Range excludes its
	/// upper bound. With min 2 and max 4, spawnNumber is 2, 3 or 4.
	/// </summary>
	public void blockGeneratorStartSpawning(int ro, int co, int color)
	{
		int spawnNumber = UnityEngine.Random.Range (blockGeneratorSpawnMin, blockGeneratorSpawnMax+1);
		spawnBlockGenerator (ro, co, color, spawnNumber);
	}
	/// <summary>
	/// Does not touch any counter, unlike the other add methods. idBlock is stored as the
	/// WinCondition's colorGenerator.
	/// </summary>
	private void addBlockGenerator(int ro, int co, int idBlock)
	{
		if (blockGeneratorPrefab == null)
    	{
	      	blockGeneratorPrefab = Resources.Load( "Conditions/BlockGenerator", typeof(Transform) ) as Transform;
    	}
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionBlockGenerator ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(blockGeneratorPrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().colorGenerator = idBlock;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
    }
	
	/// <summary>
	/// Picks a random cell near (ro, co), replaces its block with one of the given color, and
	/// recurses until spawnNumber blocks are placed or the retry budget in tryBlocks runs out.
	/// tryBlocks is a field, so it carries over between the recursive calls.
	/// </summary>
	public void spawnBlockGenerator(int ro, int co, int color, int spawnNumber)
	{
		// The row and column offsets are drawn independently between -blockGeneratorRadious and
		// blockGeneratorRadious.
		int randRow = (int)UnityEngine.Random.Range (-(blockGeneratorRadious), blockGeneratorRadious);
		int randCol = (int)UnityEngine.Random.Range (-(blockGeneratorRadious), blockGeneratorRadious);
		int finalRow = ro;
		int finalCol = co;
		// These are do-while loops, so an offset of 0 still takes one step. An offset of 2 calls
		// leftBlock twice, 0 calls it once, and -2 calls rightBlock twice.
		if (randCol >= 0) {
			do {
				randCol--;
				finalCol = leftBlock(finalCol);
			} while (randCol > 0);
		} else {
			do {
				randCol++;
				finalCol = rightBlock (finalCol);
			} while (randCol < 0);
		}
		// Rows follow the same rule: offsets of 0 or more step with upBlock, negative ones with
		// downBlock.
		if (randRow >= 0) {
			do {
				randRow--;
				finalRow = upBlock(finalRow);
			} while (randRow > 0);
		} else {
			do {
				randRow++;
				finalRow = downBlock(finalRow);
			} while (randRow < 0);
		}
		// Whether a cell can be replaced is decided by Block.isValidForBlockGenerator.
		if (blockGrid [finalRow, finalCol].GetComponent<Block> ().isValidForBlockGenerator ()) {
			// A success resets the retry count, so each block to spawn gets a fresh budget of
			// failed draws.
			tryBlocks = 0;
			// The old block is destroyed before spawnBlock puts the new colored block into the
			// same cell.
			blockGrid [finalRow, finalCol].GetComponent<Block> ().destroyBlock ();
			spawnBlock (finalRow, finalCol, color);
			Instantiate(GameControll.instance.vfxControll.particleOpenBchameleon,
				blockGrid[finalRow,finalCol].transform.GetComponent<Block>().jumpPoint.position, Quaternion.identity);
			AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, 
				GameControll.instance.soundControll.transform.position);
			// Recurses with the same origin while blocks are still owed. With spawnNumber 3, three
			// successful calls are needed.
			spawnNumber--;
			if (spawnNumber > 0) {
				spawnBlockGenerator (ro, co, color, spawnNumber);
				return;
			}
		} else {
			// Failed draws are counted across recursive calls.
			tryBlocks++;
			if (tryBlocks < blockGeneratorRadious) {
				spawnBlockGenerator (ro, co, color, spawnNumber);
				return;
			}
			// Together with the check above, a retry happens whenever tryBlocks is below twice the
			// radius. With a radius of 3, the sixth failure in a row stops spawning.
			if (tryBlocks < blockGeneratorRadious * 2) {
				spawnBlockGenerator (ro, co, color, spawnNumber);
				return;
			}
			// Reset so the next blockGeneratorStartSpawning starts with a full budget. Any blocks
			// still owed in spawnNumber are dropped.
			tryBlocks = 0;
		}
	}
	
	
	/// <summary>
	/// Makes sure one block in secuencerList is green. If none is, it greens the lowest order below
	/// 8. Otherwise it greens a random entry that is not in the last row.
	/// </summary>
	public void checkGreen()
	{
		if (secuencerList != null && secuencerList.Count > 0)
		{
			bool greenPresent = false;
			Transform lowerPresent = null;
			// In one pass this notes whether any entry is already green and finds the entry with
			// the lowest order. It starts from the first entry and replaces it only on a strictly
			// lower order, so ties keep the earlier block.
			foreach (GameObject sec in secuencerList)
			{
				if (sec.GetComponent<Block> ().isSecuencerGreen ()) {
					greenPresent = true;
				}
				if (lowerPresent == null) {
					lowerPresent = sec.transform;
				}
				if (sec.GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition> ().order < lowerPresent.GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition> ().order) {
					lowerPresent = sec.transform;
				}
			}
			// Nothing changes while a green sequencer exists.
			if (!greenPresent)
			{
				// With orders 3, 5 and 8, the order 3 block turns green. With only order 8 blocks,
				// the random branch below runs.
				if (lowerPresent != null && lowerPresent.GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition> ().order < 8) {
					lowerPresent.gameObject.GetComponent<Block> ().setSecuencerGreen ();
				} else {
					// Starts at a random index and walks the list circularly with the modulo,
					// skipping blocks whose row is ren - 1 or more, for at most Count steps.
					int startRandom = (int)UnityEngine.Random.Range (0, secuencerList.Count);
					int foundPosibility = 0;
					while ((secuencerList [startRandom % secuencerList.Count] as GameObject).GetComponent<Block> ().ren >= (ren - 1)
						&& foundPosibility < secuencerList.Count) {
						startRandom++;
						foundPosibility++;
					}
					// If every entry sits in the last row, the loop used up all Count steps and no
					// block is greened.
					if (foundPosibility < secuencerList.Count) {
						(secuencerList [startRandom % secuencerList.Count] as GameObject).GetComponent<Block> ().setSecuencerGreen ();
					}
				}
			}
		}
	}
	/// <summary>
	/// Passes color 0, so every sequencer placed here gets order 8.
	/// </summary>
	private void addSecuencerRandom()
    {
    	while (secuencerCounter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		int randomRow = (int)Random.Range (0, (ren - 1));
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			addSecuencer (randomRow,randomColumn, 0);
	 		}
    	}
    }
	/// <summary>
	/// Only a block that is in the list is removed. The green choice is then recomputed, so a
	/// removed green sequencer hands its state to another.
	/// </summary>
	public void destroySecuencer(GameObject sec)
	{
		if (	secuencerList != null && 
				secuencerList.Count > 0 && 
				secuencerList.Contains(sec)) 
		{
			secuencerList.Remove (sec);
			checkGreen ();
		}
	}
	
	
	/// <summary>
	/// Same steps as addSecuencer, but with randomSecuencerPrefab, randomSecuencerCounter and
	/// randomSecuencerList. Color 0 again becomes order 8.
	/// </summary>
	private void addRandomSecuencer(int ro, int co, int color)
	{
		if (randomSecuencerPrefab == null)
    	{
	      	randomSecuencerPrefab = Resources.Load( "Conditions/RandomSecuencer", typeof(Transform) ) as Transform;
    	}
    	randomSecuencerCounter--;
    	if (color == 0)
    	{
    		color = 8;
    	}
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionRandomSecuencer ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(randomSecuencerPrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().order = color;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
    	if (randomSecuencerList == null)
    	{
    		randomSecuencerList = new ArrayList();
    	}
    	randomSecuencerList.Add (blockGrid[ro,co]);
    	
    }
	
	
	/// <summary>
	/// The same green selection as checkGreen, run on randomSecuencerList with the block's
	/// random-sequencer green state.
	/// </summary>
	public void checkGreenRandomSecuencer()
	{
		if (randomSecuencerList != null && randomSecuencerList.Count > 0)
		{
			bool greenPresent = false;
			Transform lowerPresent = null;
			foreach (GameObject sec in randomSecuencerList)
			{
				if (sec.GetComponent<Block> ().isRandomSecuencerGreen ()) {
					greenPresent = true;
				}
				if (lowerPresent == null) {
					lowerPresent = sec.transform;
				}
				if (sec.GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition> ().order < lowerPresent.GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition> ().order) {
					lowerPresent = sec.transform;
				}
			}
			if (!greenPresent)
			{
				// The order 8 rule matches checkGreen: only orders below 8 take part in
				// lowest-first greening.
				if (lowerPresent != null && lowerPresent.GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition> ().order < 8) {
					lowerPresent.gameObject.GetComponent<Block> ().setRandomSecuencerGreen ();
				} else {
					int startRandom = (int)UnityEngine.Random.Range (0, randomSecuencerList.Count);
					int foundPosibility = 0;
					// The circular walk skips blocks in the last row and gives up after Count
					// steps.
					while ((randomSecuencerList [startRandom % randomSecuencerList.Count] as GameObject).GetComponent<Block> ().ren >= (ren - 1)
						&& foundPosibility < randomSecuencerList.Count) {
						startRandom++;
						foundPosibility++;
					}
					if (foundPosibility < randomSecuencerList.Count) {
						(randomSecuencerList [startRandom % randomSecuencerList.Count] as GameObject).GetComponent<Block> ().setRandomSecuencerGreen ();
					}
				}
			}
			
		}
	}
	/// <summary>
	/// Every block placed here gets order 8 through color 0.
	/// </summary>
	private void addRandomSecuencerRandom()
    {
    	while (randomSecuencerCounter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		int randomRow = (int)Random.Range (0, (ren - 1));
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			addRandomSecuencer (randomRow,randomColumn, 0);
	 		}
    	}
    }
	/// <summary>
	/// Removes the block, then re-runs checkGreenRandomSecuencer so a green state lost with it can
	/// move to another block.
	/// </summary>
	public void destroyRandomSecuencer(GameObject sec)
	{
		if (	randomSecuencerList != null && 
				randomSecuencerList.Count > 0 && 
				randomSecuencerList.Contains(sec)) 
		{
			randomSecuencerList.Remove (sec);
			checkGreenRandomSecuencer ();
		}
	}
	
	
	
	/// <summary>
	/// Same placement steps as addSewingMachine, counted by magnetCounter.
	/// </summary>
	private void addMagnet(int ro, int co)
	{
		if (magnetPrefab == null)
    	{
	      	magnetPrefab = Resources.Load( "Conditions/Magnet", typeof(Transform) ) as Transform;
    	} 	
    	magnetCounter--;
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionMagnet ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(magnetPrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
	}
	
	private void addMagnetRandom()
    {
    	// Ends only through addMagnet decrementing magnetCounter.
    	while (magnetCounter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		int randomRow = (int)Random.Range (0, (ren - 1));
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			addMagnet(randomRow,randomColumn);
	 		}
    	}
    }
	
	
	/// <summary>
	/// Places a matcher. Color 0 gets a random match value from the WinCondition and any other
	/// color is passed to setMatch.
	/// </summary>
	private void addMatcher(int ro, int co, int color)
	{
		if (matcherPrefab == null)
    	{
	      	matcherPrefab = Resources.Load( "Conditions/Matcher", typeof(Transform) ) as Transform;
    	}
    	matcherCounter--;
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionMatcher ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(matcherPrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
    	// The match value is set after the instance is parented and tagged, so it is the last step
    	// of the setup.
    	if (color == 0) {
			blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().setRandMatch();
    	} else {
    		blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().setMatch(color);
    	}
    	// matcherList is created here on first use. addMatchElement does nothing before that.
    	if (matcherList == null)
    	{
    		matcherList = new ArrayList();
    	}
    	// A matcher in the last row is placed but is not added to matcherList at first.
    	if (ro < (ren-1))
    	{
    		matcherList.Add (blockGrid[ro,co]);
    	}
    }
    
    private void addMatcherRandom()
    {
    	while (matcherCounter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		int randomRow = (int)Random.Range (0, (ren - 1));
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			// Color 0 gives each matcher a random match value.
	 			addMatcher (randomRow,randomColumn, 0);
	 		}
    	}
    }
    
    /// <summary>
    /// Adds a block once. A duplicate or a call made before matcherList exists is ignored.
    /// </summary>
    public void addMatchElement(GameObject eMatch)
	{
		if (matcherList != null &&
			!matcherList.Contains(eMatch))
		{
			matcherList.Add (eMatch);
		}
	}
	/// <summary>
	/// Returns true only when the list holds at least two blocks and every neighbouring pair has
	/// the same getMatch value. Pairs where either block has no winConditionInstance are skipped.
	/// On success it also sets forceMatcher.
	/// </summary>
	public bool checkMatch()
	{
		if (matcherList != null &&
			matcherList.Count > 1)
		{
			Transform blockOne = (matcherList [0] as GameObject).transform;
			// The loop starts at index 0, so the first pass compares the first block with itself
			// and always passes. After that, each block is compared with the one before it: values
			// 2, 2, 2 return true, while 2, 3 return false.
			for (int i = 0; i < matcherList.Count; i++)
			{
				Transform currentBlock = (matcherList [i] as GameObject).transform;
				if (blockOne.GetComponent<Block> ().winConditionInstance != null &&
					currentBlock.GetComponent<Block> ().winConditionInstance != null &&
					blockOne.GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition> ().getMatch ()
					!= currentBlock.GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition> ().getMatch()) {
					return false;
				}
				blockOne = currentBlock;
			}
			forceMatcher = true;
			return true;
		}
		return false;
	}
	/// <summary>
	/// When checkMatch succeeds, every listed block is moved into selectedBlocks and matcherList is
	/// emptied, so the same group is not added twice.
	/// </summary>
	private void addMatchBlocks()
	{
		if (checkMatch ()) {
			for (int i=0;i < matcherList.Count ; i++) {
				selectedBlocks.Add(matcherList[i]);
			}
			matcherList.Clear ();
		}
	}
	
	
	
	/// <summary>
	/// Places a pool-color condition whose forceColorHit is the given color, or the block's
	/// originalColor plus one when color is 0 or less.
	/// </summary>
	private void addPoolColor(int ro, int co, int color)
	{
		if (poolColorPrefab == null)
    	{
	      	poolColorPrefab = Resources.Load( "Conditions/PoolColor", typeof(Transform) ) as Transform;
    	}
    	poolColorCounter--;
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionPoolColor ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(poolColorPrefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
		if (color > 0)
		{
			blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().forceColorHit
				= color;
		} else {
			// originalColor is offset by one here. A block with originalColor 2 gets forceColorHit
			// 3.
			blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().forceColorHit
				= blockGrid[ro,co].GetComponent<Block> ().originalColor + 1;
		}		
		// setPins runs after forceColorHit is assigned, and before the instance is parented to the
		// block.
		blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().setPins ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
    }
    
    private void addPoolColorRandom()
    {
    	while (poolColorCounter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		int randomRow = (int)Random.Range (0, (ren - 1));
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			// Passes color 1, so each pool-color placed here gets forceColorHit 1 rather than
	 			// a value from the block.
	 			addPoolColor (randomRow,randomColumn, 1);
	 		}
    	}
    }
    
    
    
	/// <summary>
	/// Same placement steps as addSewingMachine, counted by pool8Counter.
	/// </summary>
	private void addPool8(int ro, int co)
	{
		if (pool8Prefab == null)
    	{
	      	pool8Prefab = Resources.Load( "Conditions/Pool8", typeof(Transform) ) as Transform;
    	}
    	pool8Counter--;
    	blockGrid[ro,co].GetComponent<Block> ().setWinConditionPool8 ();
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance = Instantiate(pool8Prefab, blockGrid[ro,co].GetComponent<Block> ().blockMesh.position, blockGrid[ro,co].GetComponent<Block> ().blockMesh.rotation) as Transform;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().ren = ro;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().col = co;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.GetComponent<WinCondition>().hits = 1;
    	blockGrid[ro,co].GetComponent<Block> ().winConditionInstance.parent = blockGrid[ro,co].transform;
	}
	private void addPool8Random()
    {
    	while (pool8Counter > 0) {
    		int randomColumn = (int)Random.Range (0, col);
    		// The row starts at 1 as well as stopping below ren - 1, so both row index 0 and ren -
    		// 1 are excluded.
    		int randomRow = (int)Random.Range (1, (ren - 1));
    		if (blockGrid[randomRow,randomColumn].GetComponent<Block> ().winConditionInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().powerUpInstance == null
	 			&& blockGrid[randomRow,randomColumn].GetComponent<Block> ().staticBlock == false)
	 		{
	 			addPool8 (randomRow,randomColumn);
	 		}
    	}
    }
    
    
    
	/// <summary>
	/// Raises the "pool8s" loose-condition value from 0 to 1 and leaves any non-zero value
	/// unchanged.
	/// </summary>
	public void addPool8Chance()
	{
		if ((int)GameControll.instance.dataBase.looseConditions ["pool8s"] == 0) {
			GameControll.instance.dataBase.looseConditions ["pool8s"] = 1;
		}
	}
	
    
    
    /// <summary>
	/// Also used for the fly release.
	/// </summary>
	/// <param name="re">Row of the released block.</param>
	/// <param name="co">Column to ripple.</param>
	public void releasePool8Cascade(int re, int co)
	{
		// Acts on the block one step up from row re, found with upBlock. It sets that block's
		// column before passing it the same upBlock row.
		Block auxBlock = blockGrid[upBlock(re), co].GetComponent<Block>();
		auxBlock.col = co;
		auxBlock.releasePool8(upBlock(re));
	}
	
	
	
	
	/// <summary>
	/// Raises "voodieBallons" from 0 to 1 and leaves any non-zero value as it is.
	/// </summary>
	public void addVoodieBallonChance()
	{
		if ((int)GameControll.instance.dataBase.looseConditions ["voodieBallons"] == 0) {
			GameControll.instance.dataBase.looseConditions ["voodieBallons"] = 1;
		}
	}
	
	public void releaseBallonCascade(int re, int co)
	{
		// Unlike the pool8 and prisoner cascades, this one acts on the block one step down, found
		// with downBlock.
		Block auxBlock = blockGrid[downBlock(re), co].GetComponent<Block>();
		auxBlock.col = co;
		auxBlock.releaseBallon(downBlock(re));
	}
	public void releaseVoodieBallonCascade(int re, int co)
	{
		// Works like releaseBallonCascade, on the block below, but calls releaseVoodieBallon.
		Block auxBlock = blockGrid[downBlock(re), co].GetComponent<Block>();
		auxBlock.col = co;
		auxBlock.releaseVoodieBallon(downBlock(re));
	}
	
	
	public void releasePrisonerCascade(int re, int co)
	{
		// Works like releasePool8Cascade, on the block above, but calls releasePrisoner.
		Block auxBlock = blockGrid[upBlock(re), co].GetComponent<Block>();
		auxBlock.col = co;
		auxBlock.releasePrisoner(upBlock(re));
	}
	
	/// <summary>
	/// Both marker prefabs are loaded on first use even though each call spawns only one of them.
	/// </summary>
	private void addRing(bool right, int rowToSwapp)
	{
		if (ringSwapperRightPrefab == null)
    	{
	      	ringSwapperRightPrefab = Resources.Load( "Conditions/RingSwapMarkerRight", typeof(Transform) ) as Transform;
    	}
    	if (ringSwapperLeftPrefab == null)
    	{
	      	ringSwapperLeftPrefab = Resources.Load( "Conditions/RingSwapMarkerLeft", typeof(Transform) ) as Transform;
    	}
    	// Nothing is placed when the row's first cell is null. The marker is spawned at column 0's
    	// position with no rotation.
    	if (blockGrid[rowToSwapp, 0] != null) {
			if (ringSwapperList == null) {
				ringSwapperList = new ArrayList ();
			}
			Transform aux;
			if (right) {
				aux = Instantiate (ringSwapperRightPrefab, blockGrid [rowToSwapp, 0].transform.position, Quaternion.identity) as Transform;
			} else {
				aux = Instantiate (ringSwapperLeftPrefab, blockGrid [rowToSwapp, 0].transform.position, Quaternion.identity) as Transform;
			}
			// The marker records its direction and row, and is kept in ringSwapperList, which is
			// created on the first ring.
			aux.GetComponent<RingSwapper> ().right = right;
			aux.GetComponent<RingSwapper> ().row = rowToSwapp;
			ringSwapperList.Add (aux);
		}
	}
}
