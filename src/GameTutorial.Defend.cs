/*
 * Runs the step-by-step highlights of a level's tutorial on the tower's block grid. tutorialDefend
 * takes a step number and reads the current and highest level from the GameControll.instance
 * singleton. For the matching maxLevel it picks fixed cells of towerControll.blockGrid, calls
 * tutorialScale, tutorialPUScale or resetScale on their Block components, and passes one block's
 * climbPointR position to gameTutorial.tutorialMarkBlock. A few steps first add objects or a
 * power-up to the grid, and a few choose their cell at run time by scanning for a Block whose
 * powerUpInstance is set. The only field of this class it writes is allowAchievements, which it
 * clears on every call.
 */
using UnityEngine;
using DG.Tweening;

public partial class GameTutorial : MonoBehaviour {
	/// <summary>
	/// Runs one tutorial step, numbered by tIndex, for the level given by
	/// GameControll.instance.maxLevel. The level blocks are separate ifs, not an else-if chain, so
	/// every block is tested on each call; levels 3 and 17 each have two blocks. A tIndex with no
	/// branch for the level changes nothing except allowAchievements. Every index used below must
	/// lie inside blockGrid's bounds, including first index 10 and second index 29, or the array
	/// access throws IndexOutOfRangeException.
	/// </summary>
	public void tutorialDefend(int tIndex)
	{
		// Cleared before the guard, so achievements are switched off even on calls that return
		// early or match no level.
		allowAchievements = false;

		// Steps run only when level equals maxLevel, so replaying an earlier level skips them.
		// They also need specialEvent and dlcMap to be false and disableTutorial to be unset. All
		// later blocks test maxLevel alone, so this comparison is what ties them to the level
		// being played.
		if (disableTutorial == true || GameControll.instance.level != GameControll.instance.maxLevel || GameControll.instance.specialEvent == true || GameControll.instance.dlcMap == true) return;

		// Level 1 has no tIndex test, so this setup runs on every call that passes the guard: two
		// cells are scaled and the marker goes on [5,0].
		if(GameControll.instance.maxLevel == 1)
		{
			GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
			GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
			
			// The marker is reached through cameraControll.gameHuds.gameTutorial and gets the
			// position of the block's climbPointR, not the position of the block itself. Every
			// marker call below follows the same pattern.
			GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
		}
		// Level 3 is split over two blocks: this one handles steps 1 and 2, and the second
		// maxLevel == 3 block handles steps 4 and 5. Both blocks are tested on each level-3 call,
		// but their tIndex values don't overlap, so at most one branch acts.
		if(GameControll.instance.maxLevel == 3)
		{
			// Step 1 scales five cells at first index 7 with second index 28, 29, 0, 1 and 2,
			// listed as one run that passes from 29 to 0. The marker goes on the middle cell
			// [7,0].
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 2].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().climbPointR.position);
			}
			
			// Step 2 looks for the step-1 cell that now holds a power-up by testing
			// powerUpInstance in the same order as step 1. The ifs are independent, so a later
			// match overwrites an earlier one: with power-ups on [7,28] and [7,1], posX ends at 1.
			// With no match posX stays 0, which selects [7,0].
			if(tIndex == 2){
				int posX = 0;
				
				if (GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 28;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 29;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 0;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 1;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 2].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 2;
				}
				
				// The found cell gets tutorialPUScale and the marker, so in this step the marker
				// follows the power-up instead of staying on [7,0].
				GameControll.instance.towerControll.blockGrid[7, posX].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, posX].GetComponent<Block>().climbPointR.position);
			}
		}
		// Second level-3 block, holding steps 4 and 5; see the first level-3 block for how the two
		// share the level.
		if(GameControll.instance.maxLevel == 3)
		{
			// Step 4 scales the cells at first index 2 to 6, all at second index 0, listed in the
			// order 3, 2, 6, 5, 4. The marker goes on [4,0].
			if(tIndex == 4){
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().climbPointR.position);
			}
			
			// Step 5 scans the step-4 cells along the first index in the order 3, 2, 6, 5, 4, and
			// the last match wins: power-ups on [3,0] and [5,0] give posX 5. With no match posX
			// stays 0 and selects [0,0], a cell that step 4 did not scale.
			if(tIndex == 5){
				int posX = 0;
				
				if (GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 3;
				}
				if (GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 2;
				}
				if (GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 6;
				}
				if (GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 5;
				}
				if (GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 4;
				}
				
				// Only the found cell gets tutorialPUScale. The marker call on the next line uses
				// the fixed cell [2,0] whatever posX the scan found.
				GameControll.instance.towerControll.blockGrid[posX, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 5 scales a block of nine cells: first index 5 to 7 crossed with second index 29, 0
		// and 1. Step 1 puts the marker on [5,29], the first cell listed.
		if(GameControll.instance.maxLevel == 5)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().climbPointR.position);
			}
			
			// Step 2 scans all nine cells with second index 29 first, then 0, then 1, each from
			// first index 5 to 7, and keeps both coordinates of the last match. For example,
			// power-ups on [6,29] and [7,0] give (7,0). With no match both stay 0 and [0,0]
			// receives tutorialPUScale.
			if(tIndex == 2){
				int posX = 0;
				int posY = 0;
				
				if (GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 5;
					posY = 29;
				}
				if (GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 6;
					posY = 29;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 7;
					posY = 29;
				}
				
				if (GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 5;
					posY = 0;
				}
				if (GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 6;
					posY = 0;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 7;
					posY = 0;
				}
				
				if (GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 5;
					posY = 1;
				}
				if (GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 6;
					posY = 1;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 7;
					posY = 1;
				}
				
				// The scan result picks the cell that gets tutorialPUScale.
				GameControll.instance.towerControll.blockGrid[posX, posY].GetComponent<Block>().tutorialPUScale();
				// The marker keeps first index 5 and takes only posY from the scan, so a result of
				// (7,0) puts it on [5,0].
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, posY].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 7 extends level 5's layout to first index 5 through 8, giving twelve cells over
		// second index 29, 0 and 1. The marker again starts on [5,29].
		if(GameControll.instance.maxLevel == 7)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[8, 29].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[8, 1].GetComponent<Block>().tutorialScale();

				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().climbPointR.position);
			}
			
			// Step 2 runs the same last-match scan as level 5 step 2, now over twelve cells. A
			// single power-up at [8,1] gives (8,1), and the marker then goes on [5,1]. With no
			// match the result falls back to [0,0].
			if(tIndex == 2){
				int posX = 0;
				int posY = 0;
				
				if (GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 5;
					posY = 29;
				}
				if (GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 6;
					posY = 29;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 7;
					posY = 29;
				}
				if (GameControll.instance.towerControll.blockGrid[8, 29].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 8;
					posY = 29;
				}
				
				if (GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 5;
					posY = 0;
				}
				if (GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 6;
					posY = 0;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 7;
					posY = 0;
				}
				if (GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 8;
					posY = 0;
				}
				
				if (GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 5;
					posY = 1;
				}
				if (GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 6;
					posY = 1;
				}
				if (GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 7;
					posY = 1;
				}
				if (GameControll.instance.towerControll.blockGrid[8, 1].GetComponent<Block>().powerUpInstance != null)
				{
					posX = 8;
					posY = 1;
				}
				
				GameControll.instance.towerControll.blockGrid[posX, posY].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, posY].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 8 has only step 1, which calls tutorialPUScale on [5,29] and [5,0] and marks
		// [5,0].
		if(GameControll.instance.maxLevel == 8)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 2 step 1 calls tutorialScale on first index 6 and tutorialPUScale on first index
		// 5, both across second index 29, 0, 1 and 28, then puts the marker on [6,28].
		if(GameControll.instance.maxLevel == 2)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 28].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().tutorialPUScale();

				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 28].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 4 step 1 scales five cells at second index 0, first index 4 down to 0. The marker
		// goes on [3,0], which is not an end of that run.
		if(GameControll.instance.maxLevel == 4)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[1, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[0, 0].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 9 has a branch only for step 2, so any other step does nothing here beyond
		// clearing allowAchievements.
		if(GameControll.instance.maxLevel == 9)
		{
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 13 step 2 follows level 9's pattern on [6,1]: it scales one cell and marks it.
		if(GameControll.instance.maxLevel == 13)
		{
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 14 step 1 calls the same methods on the same cells as level 28 step 1. Four cells
		// at first index 6 get tutorialScale and [5,0] and [5,1] get tutorialPUScale.
		if(GameControll.instance.maxLevel == 14)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 2].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialPUScale();

				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 12 pairs each tutorialScale with towerControll.scaleBubbleTutorial on the same
		// coordinates. They are passed as (x, y) in the same order as the blockGrid indices, for
		// example (6, 29) for blockGrid[6, 29].
		if(GameControll.instance.maxLevel == 12)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(6, 29);

				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(6, 0);

				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(6, 1);

				GameControll.instance.towerControll.blockGrid[6, 2].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(6, 2);
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 16 step 2 scales and marks the single cell [8,0].
		if(GameControll.instance.maxLevel == 16)
		{
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 17 has two blocks and both are tested. On step 1 this block runs first and marks
		// [5,0], and then the next block calls tutorialMarkBlock again with [5,29]. The [5,29]
		// call is therefore the later of the two on the same call.
		if(GameControll.instance.maxLevel == 17)
		{
			if(tIndex == 1){
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Second level-17 block. On step 1 it calls tutorialPUScale on [5,0] and tutorialScale on
		// [5,28] and [5,29].
		if(GameControll.instance.maxLevel == 17)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().climbPointR.position);
			}
			
			// Step 2 calls resetScale on exactly the three cells that step 1 of this block scaled.
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 18 step 2 scales [5,29] and [5,0] and marks [5,0].
		if(GameControll.instance.maxLevel == 18)
		{
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 35 step 2 calls tutorialScale on six cells, including [5,0] and [5,1], which other
		// levels with this layout give tutorialPUScale. Step 3 resets only [5,0] and [5,1],
		// leaving the four first-index-6 cells as step 2 left them.
		if(GameControll.instance.maxLevel == 35)
		{
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 2].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().resetScale();
			}
		}

		// Level 21 scales and marks [5,0] in step 2 and resets that same cell in step 3.
		if(GameControll.instance.maxLevel == 21)
		{
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().resetScale();
			}
		}

		// Level 6 step 3 follows level 12's pairing of tutorialScale with scaleBubbleTutorial. It
		// uses first index 2 and second index 28, 29, 0, 1 and 2, and marks [2,0].
		if(GameControll.instance.maxLevel == 6)
		{
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[2, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(2, 28);
				
				GameControll.instance.towerControll.blockGrid[2, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(2, 29);
				
				GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(2, 0);
				
				GameControll.instance.towerControll.blockGrid[2, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(2, 1);
				
				GameControll.instance.towerControll.blockGrid[2, 2].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.scaleBubbleTutorial(2, 2);
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 28 step 1 matches level 14 step 1. Step 2 then calls tutorialPUScale on first
		// index 3 at second index 0, 1 and 29, and marks [3,0].
		if(GameControll.instance.maxLevel == 28)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 2].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[3, 1].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[3, 29].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 46 step 1 scales three first-index-6 cells plus [5,29] and calls tutorialPUScale
		// on [5,0] and [5,1]. Step 2 calls tutorialPUScale on [7,0] and [8,0], and step 3 resets
		// just those two.
		if(GameControll.instance.maxLevel == 46)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 58 step 1 places a power-up on [6,0] before highlighting the cells around it.
		if(GameControll.instance.maxLevel == 58)
		{
			if(tIndex == 1){
				// This is set first, so hSelectSize already holds 10 when
				// getMinCombinationForArrows and setPowerUp run on the next line.
				GameControll.instance.towerControll.hSelectSize = 10;
				// The power-up type comes from translatePowerUpType applied to
				// getMinCombinationForArrows. The block keeps its current color, read from the
				// same [6,0] Block in the same call.
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().setPowerUp(GameControll.instance.towerControll.translatePowerUpType(GameControll.instance.towerControll.getMinCombinationForArrows()), GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().color);
				
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				// [6,0] gets tutorialPUScale only after setPowerUp has run on it, while its
				// neighbours at second index 29 and 1 get tutorialScale.
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 71 step 1 scales eight cells, first index 3 and 4 crossed with second index 28,
		// 29, 0 and 1. Step 2 resets only the first-index-3 cells, leaving the first-index-4 cells
		// scaled.
		if(GameControll.instance.maxLevel == 71)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[4, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[3, 28].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[3, 29].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[3, 1].GetComponent<Block>().resetScale();
			}
		}

		// Level 89 moves the highlight by one first index per step. Step 1 gives first index 6
		// tutorialPUScale and first index 5 tutorialScale. Step 2 gives 5 tutorialPUScale and 4
		// tutorialScale, and the marker moves from [5,0] to [4,0]. Step 3 resets the two
		// first-index-6 cells.
		if(GameControll.instance.maxLevel == 89)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				// [5,29] and [5,0] were given tutorialScale in step 1 and are given
				// tutorialPUScale here.
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 111 adds objects to the grid before highlighting it.
		if(GameControll.instance.maxLevel == 111)
		{
			if(tIndex == 1){
				// addRandObject runs on (6,29) and (6,0) with third argument 0 before those two
				// cells are scaled below, so the scale calls come after the additions.
				GameControll.instance.towerControll.addRandObject(6, 29, 0);
				GameControll.instance.towerControll.addRandObject(6, 0, 0);
			
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().climbPointR.position);
			}
			// Step 2 scales and marks [5,2], then calls resetScale on all four cells that step 1
			// scaled.
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[5, 2].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 2].GetComponent<Block>().climbPointR.position);
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 130 step 1 calls addBchameleon on (7,0) with third argument 0, then scales [7,0]
		// and [6,0].
		if(GameControll.instance.maxLevel == 130)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.addBchameleon(7, 0, 0);
				
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				// The marker goes on [5,0], a cell this step does not scale.
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
			// Step 2 scales and marks [7,29], and step 3 resets it.
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 143 step 1 calls addBbomb on (6,29) and (6,0) with third argument 0. Only [6,0]
		// and [7,0] are then scaled, and [6,0] is marked.
		if(GameControll.instance.maxLevel == 143)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.addBbomb(6, 29, 0);
				GameControll.instance.towerControll.addBbomb(6, 0, 0);
			
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().climbPointR.position);
			}
			// Step 2 scales and marks [4,29].
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().climbPointR.position);
			}
		}

		// Level 152 step 1 calls tutorialScale on first index 8 and tutorialPUScale on first index
		// 7, both at second index 0 and 29, and marks [8,29]. Step 2 calls tutorialPUScale on
		// [6,28] and marks it.
		if(GameControll.instance.maxLevel == 152)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[8, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[8, 29].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[6, 28].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 28].GetComponent<Block>().climbPointR.position);
			}
		}

		// Level 160 step 1 calls tutorialPUScale on [4,1] and marks it.
		if(GameControll.instance.maxLevel == 160)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[4, 1].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 1].GetComponent<Block>().climbPointR.position);
			}
			// Step 2 calls tutorialPUScale on [4,1] again and scales first index 3 down to 0 at
			// second index 1. The marker moves to [3,1].
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[4, 1].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[3, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[2, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[1, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[0, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[3, 1].GetComponent<Block>().climbPointR.position);
			}
			// Step 3 resets the two ends of the step-2 run, [4,1] and [0,1].
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[4, 1].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[0, 1].GetComponent<Block>().resetScale();
			}
		}

		// Level 176 steps 1 and 2 scale first index 2 and then first index 3, each at second index
		// 1, 0 and 29. Both steps mark the same cell, [2,0]. Step 3 resets [8,1].
		if(GameControll.instance.maxLevel == 176)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[2, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[2, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[3, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[8, 1].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 186 step 1 calls tutorialPUScale on [8,0], scales three first-index-5 cells and
		// marks [5,0]. Step 2 scales [7,0] without a marker call, and step 3 resets [8,0] and
		// [7,0].
		if(GameControll.instance.maxLevel == 186)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().resetScale();
			}
		}

		// Level 201 step 1 scales [4,29] and [5,29], calls tutorialPUScale on [4,0] and marks
		// [4,29]. Step 2 resets [4,0].
		if(GameControll.instance.maxLevel == 201)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 212 step 1 scales first index 3 at second index 0, 1 and 29, and calls
		// tutorialPUScale on [4,0], which it also marks. Step 2 resets [4,0].
		if(GameControll.instance.maxLevel == 212)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 226 scales the same cells as level 212 but marks [3,0], and it has no step-2
		// branch. The reset of [4,0] happens on step 3, and tIndex 2 does nothing here.
		if(GameControll.instance.maxLevel == 226)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 251 steps 1 and 2 both call tutorialPUScale on [6,0], [7,28] and [7,2]. They
		// differ only in the tutorialScale pair and the marked cell: [5,29] and [6,29] in step 1,
		// [5,1] and [6,1] in step 2.
		if(GameControll.instance.maxLevel == 251)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[7, 2].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[7, 2].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().climbPointR.position);
			}
			// Step 3 calls tutorialPUScale on [10,28] and [10,2] and tutorialScale on [10,1] and
			// [9,2]. The marker goes on [8,2], which this step does not scale.
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[10, 28].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[10, 2].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.towerControll.blockGrid[10, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[9, 2].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[8, 2].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 237 step 1 scales [6,0] and [7,0], calls tutorialPUScale on [7,29] and marks
		// [7,0]. Step 2 resets [7,29].
		if(GameControll.instance.maxLevel == 237)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 276 has four steps. Steps 1 to 3 each scale and mark one cell: [7,1], then [6,1],
		// then [7,28].
		if(GameControll.instance.maxLevel == 276)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().tutorialScale();
				// Step 3 resets the step-1 cell [7,1] when it scales [7,28], and step 4 then
				// resets [7,28].
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().resetScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 4){
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().resetScale();
			}
		}

		// Level 328 step 1 calls tutorialPUScale on three cells and tutorialScale on [6,0] and
		// [7,0], and marks [6,0].
		if(GameControll.instance.maxLevel == 328)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				// Step 2 calls tutorialPUScale on the two cells that step 1 gave tutorialScale,
				// and the marker moves to [7,0].
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().climbPointR.position);
			}
			// Step 3 scales [8,0] and [9,0], calls tutorialPUScale on [7,0] once more and marks
			// [8,0]. Step 4 resets [7,0] and [10,0].
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[9, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 4){
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[10, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 351 step 1 scales [7,1] and [6,1], calls tutorialPUScale on [5,1] and [5,28] and
		// marks [6,1]. Step 2 scales [8,1] and [9,1] and marks [8,1].
		if(GameControll.instance.maxLevel == 351)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[8, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[9, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[8, 1].GetComponent<Block>().climbPointR.position);
			}
			// Step 3 resets the two cells scaled in step 1 and calls tutorialPUScale on [5,28]
			// again. Step 4 resets [5,28] and [5,1], the two cells from step 1 that were left.
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().tutorialPUScale();
			}
			if(tIndex == 4){
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 426 step 1 calls tutorialPUScale on [4,0] with no marker call. Step 2 resets that
		// cell, scales [6,28] and [7,28] and marks [7,28]. Step 3 resets those two.
		if(GameControll.instance.maxLevel == 426)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialPUScale();
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[6, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[6, 28].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().resetScale();
			}
		}
		// Level 434 step 1 scales [7,1] and [8,1], calls tutorialPUScale on [8,0] and marks [7,1].
		// Step 2 scales [9,1] and [10,1] but keeps the marker on [7,1].
		if(GameControll.instance.maxLevel == 434)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[8, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[9, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[10, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().climbPointR.position);
			}
			// Step 3 resets [8,1] and [7,1], scales the same first indexes at second index 29 and
			// marks [8,29]. Step 4 resets [9,29], [10,29] and the step-1 power-up cell [8,0].
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[8, 1].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[8, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[8, 29].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 4){
				GameControll.instance.towerControll.blockGrid[9, 29].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[10, 29].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[8, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 501 step 1 scales [3,29] and [4,29], calls tutorialPUScale on [3,0], [5,2] and
		// [7,28] and marks [4,29]. Step 5 resets those three tutorialPUScale cells.
		if(GameControll.instance.maxLevel == 501)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[3, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[5, 2].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().climbPointR.position);
			}
			// Step 2 scales [5,27] and [4,27] and marks [5,27].
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[5, 27].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 27].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 27].GetComponent<Block>().climbPointR.position);
			}
			// Step 3 checks only the two step-2 cells, and [4,27] is tested last, so it wins when
			// both hold a power-up. With neither, px stays 0 and both calls below use [0,27].
			if(tIndex == 3){
				int px = 0;
				
				if (GameControll.instance.towerControll.blockGrid[5, 27].GetComponent<Block>().powerUpInstance != null)
				{
					px = 5;
				}
				if (GameControll.instance.towerControll.blockGrid[4, 27].GetComponent<Block>().powerUpInstance != null)
				{
					px = 4;
				}
				
				// The cell found by the scan gets tutorialPUScale and the marker.
				GameControll.instance.towerControll.blockGrid[px, 27].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[px, 27].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 4){
				// Step 4 calls tutorialPUScale on [4,27] without checking for a power-up, and
				// makes no marker call.
				GameControll.instance.towerControll.blockGrid[4, 27].GetComponent<Block>().tutorialPUScale();
			}
			if(tIndex == 5){
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[5, 2].GetComponent<Block>().resetScale();
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 601 step 1 follows level 111 step 1, but calls addRandBObject instead of
		// addRandObject before scaling the same four cells and marking [7,29].
		if(GameControll.instance.maxLevel == 601)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.addRandBObject(6, 29, 0);
				GameControll.instance.towerControll.addRandBObject(6, 0, 0);
			
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 701 step 1 scales first index 5 across second index 0, 1, 29, 28 and 2, and marks
		// [5,0].
		if(GameControll.instance.maxLevel == 701)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 2].GetComponent<Block>().tutorialScale();
			
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 726 step 1 only moves the marker to [5,0] and scales nothing.
		if(GameControll.instance.maxLevel == 726)
		{
			if(tIndex == 1){
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
			// Step 2 scales first index 4 down to 2 at second index 0 and marks [4,0].
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[2, 0].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().climbPointR.position);
			}
			// Step 3 scales first index 8 down to 6 at second index 28, calls tutorialPUScale on
			// [5,29] and marks [8,28].
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[8, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[7, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialPUScale();
			
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[8, 28].GetComponent<Block>().climbPointR.position);
			}
		}

		// Level 834 steps 1 to 3 each scale first index 7, 6 and 5, at second index 0, then 1,
		// then 29. Each step marks the first-index-7 cell of its set. Step 4 resets only [5,0].
		if(GameControll.instance.maxLevel == 834)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 0].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 0].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 1].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 1].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 1].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[6, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[7, 29].GetComponent<Block>().climbPointR.position);
			}
			if(tIndex == 4){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().resetScale();
			}
		}
		
		// Level 876 step 1 only places the marker, on [3,29].
		if(GameControll.instance.maxLevel == 876)
		{
			if(tIndex == 1){
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[3, 29].GetComponent<Block>().climbPointR.position);
			}
		}
		
		// Level 1001 step 1 calls tutorialPUScale on [5,0] and marks it. Step 2 scales [5,29],
		// [5,28] and [4,28] and marks [5,29].
		if(GameControll.instance.maxLevel == 1001)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
			
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 28].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().climbPointR.position);
			}
			
			// Step 3 calls tutorialPUScale on [4,0] and [3,0] but marks [4,29], a cell this step
			// does not touch.
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().climbPointR.position);
			}
		}
		// Level 1026 calls the same methods on the same cells for steps 1 to 3 as level 1001,
		// including the step-3 marker on [4,29].
		if(GameControll.instance.maxLevel == 1026)
		{
			if(tIndex == 1){
				GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().tutorialPUScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 0].GetComponent<Block>().climbPointR.position);
			}
			
			if(tIndex == 2){
				GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[5, 28].GetComponent<Block>().tutorialScale();
				GameControll.instance.towerControll.blockGrid[4, 28].GetComponent<Block>().tutorialScale();
				
				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[5, 29].GetComponent<Block>().climbPointR.position);
			}
			
			if(tIndex == 3){
				GameControll.instance.towerControll.blockGrid[4, 0].GetComponent<Block>().tutorialPUScale();
				GameControll.instance.towerControll.blockGrid[3, 0].GetComponent<Block>().tutorialPUScale();

				GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialMarkBlock(GameControll.instance.towerControll.blockGrid[4, 29].GetComponent<Block>().climbPointR.position);
			}
		}
		
	}
}
