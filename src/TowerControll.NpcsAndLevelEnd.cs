/*
 * Handles the NPCs on the block grid and the end of a level: building fall paths through the grid,
 * spawning and counting NPCs, reacting to deaths or arrivals at the top, and playing the win or
 * lose sequence. NpcChars holds one slot per NPC, indexed by npcID; a slot is nulled when its NPC
 * leaves play, and waveRemanent treats any non-null slot as a live wave. Spawning grows NpcChars
 * by one slot at a time, and a short coroutine delay separates the visual effect from the actual
 * spawn. The endSecuence flag makes the win, lose and extra-moves flows run once, so
 * cancelExtraMoves must clear it before calling looseSecuence. findNpcsNextMoveCoroutine restarts
 * itself every second, suggesting moves and reshaping the tower when none exist.
 */
#pragma warning disable 0168
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class TowerControll : MonoBehaviour {

	/// <summary>
	/// Builds the waypoints for the NPC held in the npcChar field, not for an argument. The start
	/// point comes first. If a detached or falling block lies below (r,c), the path steps sideways
	/// toward the nearer safe column, then descends row by row to the bottom. Each block that is
	/// not falling adds its walkPoint, or its spawnPoint when static. Falling blocks are tagged but
	/// skipped, so the path can jump past them.
	/// </summary>
	public Transform [] findInvaderPath(int r,int c){
		
		Transform [] WAYPOINTS;

		ArrayList WAYPOINTSlist = new ArrayList();

		int col2 = c;
		int distL = 0;
		int distR = 0;


		//1)svae start point
		npcChar.GetComponent<NPC>().actualPosition.position = npcChar.GetComponent<NPC>().npcModel.position;
		// The start is tagged as a vertical step; lateral steps get "ScaleLR" further down.
		npcChar.GetComponent<NPC>().actualPosition.tag = "Scale";

		WAYPOINTSlist.Add(npcChar.GetComponent<NPC>().actualPosition);

		//2)check Lateral movements
		findColumnCounter =0;
		// Both side searches share the findColumnCounter field, so it is reset before each one.
		if(distanceToDetachedBlockOnThisColumn(r,c)<1000){

			//2.1)find lat distances to find best lateral Path to fall
			findColumnCounter =0;
			distL = findNearestSafeColL(r,c);
			findColumnCounter =0;
			distR = findNearestSafeColR(r,c);

			// Ties go right: with distL = distR = 2, distL becomes 3 and the distR branch runs. If
			// both equal col (both sides blocked), neither branch runs and the NPC stays in column
			// c.
			if(distL == distR && distL < col){
				distL ++;
			}

			// A distance of col or more means that side met a static or ornamented block, so only
			// values below col count as a route.
			if(distL>distR && distR < col){

				blockGrid [r,c].GetComponent<Block>().walkPoint.tag = "ScaleLR";

				// Each iteration moves col2 one column, so after distR steps col2 is the safe
				// column used by the descent below.
				for(int i=0;i<distR;i ++){

					col2 = rightBlock(col2);

					blockGrid [r,col2].GetComponent<Block>().walkPoint.tag = "ScaleLR";

					if( !blockGrid [r,col2].GetComponent<Block>().isBussyFalling ){
						if( !blockGrid [r,col2].GetComponent<Block>().staticBlock ){
							WAYPOINTSlist.Add(blockGrid [r,col2].GetComponent<Block>().walkPoint);

						}else{
							WAYPOINTSlist.Add(blockGrid [r,col2].GetComponent<Block>().spawnPoint);
						}
					}
				}

				// The last lateral cell is retagged "Scale" because the vertical descent starts
				// from it.
				blockGrid [r,col2].GetComponent<Block>().walkPoint.tag = "Scale";

			}else if(distL < distR && distL < col){

				blockGrid [r,c].GetComponent<Block>().walkPoint.tag = "ScaleLR";

				for(int i=0;i<distL;i ++){

					col2 = leftBlock(col2);

					blockGrid [r,col2].GetComponent<Block>().walkPoint.tag = "ScaleLR";

					if( !blockGrid [r,col2].GetComponent<Block>().isBussyFalling ){
						if( !blockGrid [r,col2].GetComponent<Block>().staticBlock ){
							WAYPOINTSlist.Add(blockGrid [r,col2].GetComponent<Block>().walkPoint);

						}else{
							WAYPOINTSlist.Add(blockGrid [r,col2].GetComponent<Block>().spawnPoint);
						}
					}
				}

				blockGrid [r,col2].GetComponent<Block>().walkPoint.tag = "Scale";

			}

		}


		//3)for all blocks below from here
		for(int i =r+1;i<ren;i ++){

			//if is a staticBlock with tree
			if(blockGrid [i,col2].GetComponent<Block>().staticBlock && blockGrid [i,col2].GetComponent<Block>().ornamentInstance != null){


				//these two nexts instructions only works on trees asuming that all trees have a height less than 3 blocks
				i = downBlock(i);
				// ArrayList.Remove drops only the first match and does nothing when the walkPoint
				// is absent.
				WAYPOINTSlist.Remove(blockGrid[i,col2].GetComponent<Block>().walkPoint);

				//lat
				int dir = (int) Random.Range(0f,1.99f);

				// dir is 0 or 1, since the float from Random.Range(0,1.99) is truncated by the
				// cast.
				blockGrid [i,col2].GetComponent<Block>().walkPoint.tag = "ScaleLR";

				if( !blockGrid [i,col2].GetComponent<Block>().isBussyFalling ){
					if( !blockGrid [i,col2].GetComponent<Block>().staticBlock ){
						WAYPOINTSlist.Add(blockGrid [i,col2].GetComponent<Block>().walkPoint);
						
					}else{
						WAYPOINTSlist.Add(blockGrid [i,col2].GetComponent<Block>().spawnPoint);
					}
				}

				int col3 = col2;


				// The side picked at random is tried first. If that column has a detached block
				// below row i, the other side is used without being checked again.
				if(dir==0){

					col2 = rightBlock(col3);


					if(distanceToDetachedBlockOnThisColumn(i,col2) < 1000){
						col2 = leftBlock(col3);
					}

				}else{

					col2 = leftBlock(col3);

					//check if this is a tree and avoid it
					if(distanceToDetachedBlockOnThisColumn(i,col2) < 1000){
						col2 = rightBlock(col3);
					}
				}

			}



			// After a tree detour col2 holds the new column, so the rest of the descent continues
			// there.
			blockGrid [i,col2].GetComponent<Block>().walkPoint.tag = "Scale";

			if( !blockGrid [i,col2].GetComponent<Block>().isBussyFalling ){
				if( !blockGrid [i,col2].GetComponent<Block>().staticBlock ){
					WAYPOINTSlist.Add(blockGrid [i,col2].GetComponent<Block>().walkPoint);

				}else{
					WAYPOINTSlist.Add(blockGrid [i,col2].GetComponent<Block>().spawnPoint);
				}
			}

		}


		//then pass this values to a array
		WAYPOINTS = new Transform[WAYPOINTSlist.Count];
		// Copies the list into a typed array, keeping insertion order.
		int tmp = 0;
		foreach( Transform wp in WAYPOINTSlist){
			WAYPOINTS[tmp] = wp;
			tmp++;
		}


		//at this point it's done

		return WAYPOINTS;
	}




	/// <summary>
	/// Scans the rows below r in column c. A static block carrying an ornament ends the scan with
	/// 1000, meaning no hazard. An open detachable block or a falling block returns ren - i; with
	/// ren 10 and a hit at row 7 that gives 3. Callers only test against 1000.
	/// </summary>
	int distanceToDetachedBlockOnThisColumn(int r,int c){
		int distance= 1000;
		for(int i = r+1;i<ren;i++){
			if(blockGrid[i,c].GetComponent<Block>().staticBlock && blockGrid[i,c].GetComponent<Block>().ornamentInstance != null){
				return distance;
			}
			if((blockGrid[i,c].GetComponent<Block>().isDetachable && blockGrid[i,c].GetComponent<Block>().open) || blockGrid[i,c].GetComponent<Block>().isBussyFalling){
				distance = ren -i;
				return distance;
			}
		}
		return distance;

	}



	/// <summary>
	/// Counts steps rightward until a column with no hazard below returns 0; each recursion adds 1.
	/// With c unsafe and c+1 safe, the result is 1. A static or ornamented block after the first
	/// step returns col, so a blocked side totals col or more. The caller must reset
	/// findColumnCounter first.
	/// </summary>
	int findNearestSafeColR(int r,int c){

		findColumnCounter++;
		if(blockGrid[r,c].GetComponent<Block>().staticBlock || blockGrid[r,c].GetComponent<Block>().ornamentInstance != null){
			if(findColumnCounter>1){
				return col;
			}
		}
		if(distanceToDetachedBlockOnThisColumn(r,c) == 1000 ){
			return 0;
		}


		// Stops the recursion once col calls have been made on this counter.
		if(findColumnCounter >= col){
			return 0;
		}

		return findNearestSafeColR(r,this.rightBlock(c))+1;
	}


		

	/// <summary>
	/// Mirror of findNearestSafeColR, stepping with leftBlock instead.
	/// </summary>
	int findNearestSafeColL(int r,int c){

		findColumnCounter++;
		if(blockGrid[r,c].GetComponent<Block>().staticBlock || blockGrid[r,c].GetComponent<Block>().ornamentInstance != null){
			if(findColumnCounter>1){
				return col;
			}
		}
		if(distanceToDetachedBlockOnThisColumn(r,c) == 1000 ){
			return 0;
		}
		
		
		if(findColumnCounter >= col){
			return 0;
		}
		
		return findNearestSafeColL(r,this.leftBlock(c))+1;
	}




	/// <summary>
	/// Ids at or beyond NpcChars.Length are ignored. Outside Invaders mode, an empty wave with
	/// characters left starts newWave; an empty wave with none left removes the spawn markers.
	/// </summary>
	public void aNpcDie(GameObject deadNpc){

		if(NpcChars.Length>deadNpc.GetComponent<NPC>().npcID){
			
			if(GameControll.instance.typeGameplay == GameControll.gamplayType.Invaders){
				
				NpcChars[deadNpc.GetComponent<NPC>().npcID] = null;
				
			}else{
				NpcChars[deadNpc.GetComponent<NPC>().npcID] = null;
				
				if(!waveRemanent() && GameControll.instance.leftChars >0 ){
					StartCoroutine(newWave());
				}else{
					if(!waveRemanent()) deleteVoodiesSpawnPoints();
				}
				
			}
		}
		
	}


	/// <summary>
	/// Stores the arriving NPC in NpcWinners at actualWinner. actualWinner is incremented even when
	/// NpcWinners is full, so later arrivals are not stored. Invaders mode recomputes paths after
	/// half a second; other modes may start a new wave, as aNpcDie does.
	/// </summary>
	public void aNpcReachTop(GameObject deadNpc){

		if(GameControll.instance.typeGameplay == GameControll.gamplayType.Invaders){

			if(actualWinner < NpcWinners.Length && deadNpc.GetComponent<NPC>().npcID < NpcChars.Length){
				NpcWinners[actualWinner] = NpcChars[deadNpc.GetComponent<NPC>().npcID];
			}

			actualWinner++;

			if(deadNpc.GetComponent<NPC>().npcID < NpcChars.Length){
				NpcChars[deadNpc.GetComponent<NPC>().npcID] = null;
			}

			StartCoroutine(otherPathsCoroutine());

		}else{
			if(actualWinner < NpcWinners.Length && deadNpc.GetComponent<NPC>().npcID < NpcChars.Length){
				NpcWinners[actualWinner] = NpcChars[deadNpc.GetComponent<NPC>().npcID];
			}
			
			actualWinner++;
			
			if(deadNpc.GetComponent<NPC>().npcID < NpcChars.Length){
				NpcChars[deadNpc.GetComponent<NPC>().npcID] = null;
			}
			
			if(!waveRemanent() && GameControll.instance.leftChars >0 ){
				StartCoroutine(newWave()); 
			}
			
		}

	}

	/// <summary>
	/// When winChars has reached towerHealt, towerHealt is set to winChars, those characters are
	/// added back to leftChars and respawned after 1.3 s. Then every live NPC's row is passed
	/// through downBlock downBlocks times before its position is reset.
	/// </summary>
	public void getDownNpcsBy(int downBlocks){

		if(GameControll.instance.winChars >= GameControll.instance.towerHealt){
			GameControll.instance.towerHealt = GameControll.instance.winChars;
			
			GameControll.instance.leftChars += GameControll.instance.winChars;
			spawnRandNPCsDelayed(GameControll.instance.winChars,5,1.3f);
			GameControll.instance.winChars = 0;
		}


		for(int i=0;i<NpcChars.Length;i++){
			if(NpcChars[i] != null){
				int the_ren = NpcChars[i].GetComponent<NPC>().ren;
				
				for(int j=0;j<downBlocks;j++){
					the_ren = downBlock(the_ren);
				}
				
				NpcChars[i].GetComponent<NPC>().ren = the_ren;
				NpcChars[i].GetComponent<NPC>().resetNPCPosition();
			}
		}
	
	}

	public void spawnRandNPCsDelayed(int npcsNum,int heighLimit,float delay){
		StartCoroutine(spawnRandNPCsDelayedCoroutine(npcsNum,heighLimit,delay));
	}

	/// <summary>
	/// Waits the delay, then spawns in one go.
	/// </summary>
	IEnumerator spawnRandNPCsDelayedCoroutine(int npcsNum,int heighLimit,float delay){
		yield return new WaitForSeconds(delay);
		spawnRandNPCs(npcsNum,heighLimit);
	}

	/// <summary>
	/// Keeps drawing random cells until npcsNum NPCs are placed; zero or less places none. There is
	/// no attempt limit. Rows come from 0 to ren-1-heighLimit, so with ren 12 and heighLimit 5 the
	/// bound is 6. Cells with a win condition, a power-up or a static block are rejected.
	/// </summary>
	public void spawnRandNPCs(int npcsNum,int heighLimit){
		//instanciate next wave next random positions
		int r;
		int c;

		while(npcsNum>0){

			c = (int)Random.Range(0f,(float) col);

			r = (int)Random.Range(0f,(float) (ren-1-heighLimit));
			if(blockGrid[r,c].GetComponent<Block>().winConditionInstance == null && blockGrid[r,c].GetComponent<Block>().powerUpInstance == null && !blockGrid[r,c].GetComponent<Block>().staticBlock){
				// The id argument is not read by spawnNewChar, which always uses the slot it
				// appends.
				spawnNewChar(NpcChars.Length,r,c,1);
				npcsNum --;
			}
		}

	}


	/// <summary>
	/// Half a second after an NPC reaches the top, path computation is restarted for the rest.
	/// </summary>
	IEnumerator otherPathsCoroutine(){
		yield return new WaitForSeconds(0.5f);
		StartCoroutine(npcPathCoroutine());
	}

	IEnumerator respawnCoroutine(int idChar,int renNC,int colNC){
		yield return new WaitForSeconds(0.5f);
		spawnNewChar(idChar,renNC,colNC,0,1);
	}


	public void forceSpawnCharOnBlock(Block b){
		StartCoroutine(spawnNewCharOnBlockCoroutine(b));
	}

	/// <summary>
	/// Shows the spawn effect and sound, waits again, then adds one NpcChars slot. A lone empty
	/// slot is replaced rather than extended.
	/// </summary>
	IEnumerator spawnNewCharOnBlockCoroutine(Block b){
		yield return new WaitForSeconds(0.3f);

		// spawn particle effect
		Instantiate(GameControll.instance.vfxControll.voodieSpawn,b.walkPoint.position, Quaternion.Euler(-90, 0, 0));
		
		AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.voodieSpawn, GameControll.instance.soundControll.transform.position);
		
		yield return new WaitForSeconds(0.3f);
		
		//1) creer un nuevo personaje
		if( NpcChars == null || (NpcChars.Length == 1 && ( NpcChars[0] == null ) ) ){
			NpcChars = new Transform[1];
		}else{
			var newNpcChars = new Transform[NpcChars.Length+1];
			NpcChars.CopyTo(newNpcChars, 0);
			NpcChars  = newNpcChars;
		}

		charCounter ++;
		
		// Every ironclad-th character gets the (0,2) arguments. With ironclad 3, counters 1, 4 and
		// 7 match. With ironclad 1, counter%1 is never 1, so the second test makes every character
		// use them.
		if(GameControll.instance.ironclad > 0 && charCounter%GameControll.instance.ironclad == 1){
			spawnNewChar(NpcChars.Length-1,b.ren,b.col,0,2);
		}else if(GameControll.instance.ironclad == 1){
			spawnNewChar(NpcChars.Length-1,b.ren,b.col,0,2);
		}else{
			spawnNewChar(NpcChars.Length-1,b.ren,b.col,1,1);
		}
	}
	
	/// <summary>
	/// Appends one slot by copying into an array one longer, then spawns into that last index with
	/// spawnFlag false.
	/// </summary>
	public void spawnNewChar(int idChar,int renNC,int colNC,int tChar){

		if( NpcChars == null ){
			NpcChars = new Transform[1];
		}else{
			var newNpcChars = new Transform[NpcChars.Length+1];
			NpcChars.CopyTo(newNpcChars, 0);
			NpcChars  = newNpcChars;
		}

		StartCoroutine(spawnNewCharCoroutine(NpcChars.Length-1,renNC,colNC,tChar,false));

	}

	/// <summary>
	/// Does nothing for coordinates outside the grid.
	/// </summary>
	IEnumerator spawnNewCharCoroutine(int idChar,int renNC,int colNC,int tChar,bool spawnFlag){

			int the_col = colNC;
			int the_ren = renNC;

			if(the_col>=0 && the_col < col && the_ren>=0 && the_ren < ren){
				// While the cell is falling, moves one column left. After a full circle back to
				// colNC it moves one row with upBlock. The loop also ends once the_ren reaches
				// ren-1.
				while (blockGrid[the_ren,the_col].GetComponent<Block>().isBussyFalling && the_ren<ren-1) {
						the_col = leftBlock(the_col);
					if(the_col == colNC){
						the_ren = upBlock(the_ren);
					}
				}
				
				// A persistent spawn marker is added only when spawnFlag is set and leftWaves+1
				// equals waves; the single & still gives a plain boolean AND.
				if(GameControll.instance.leftWaves +1 == GameControll.instance.waves & spawnFlag){
					
					Transform voodieSpawn = (Transform)Instantiate(voodieSpawnPoint,blockGrid[the_ren,the_col].GetComponent<Block>().walkPoint.position,blockGrid[the_ren,the_col].transform.rotation);
					voodiesSpawnPointsList.Add(voodieSpawn);
					
				}
				
				// spawn particle effect
				Instantiate(GameControll.instance.vfxControll.voodieSpawn,blockGrid[the_ren,the_col].GetComponent<Block>().walkPoint.position, Quaternion.Euler(-90, 0, 0));
				
				AudioSource.PlayClipAtPoint (GameControll.instance.soundControll.voodieSpawn, GameControll.instance.soundControll.transform.position);
				
				yield return new WaitForSeconds(0.3f);

				charCounter ++;


				
				if(GameControll.instance.ironclad > 0 && charCounter%GameControll.instance.ironclad == 1){
					spawnNewChar(idChar,the_ren,the_col,0,2);
				}else if(GameControll.instance.ironclad == 1){
					spawnNewChar(idChar,the_ren,the_col,0,2);
				}else{
					spawnNewChar(idChar,the_ren,the_col,tChar,1);
				}
			}

	}


	/// <summary>
	/// Destroys every marker created in spawnNewCharCoroutine and empties the list.
	/// </summary>
	public void deleteVoodiesSpawnPoints(){
		foreach(Transform voodieSpawn in voodiesSpawnPointsList){
			Destroy(voodieSpawn.gameObject);
		}
		voodiesSpawnPointsList.Clear();
	}

	/// <summary>
	/// Returns the highest model y among live NPCs. It returns 0 when there are none or all lie
	/// below 0.
	/// </summary>
	public float maxCharHeight(){
		float max=0;

		for(int i=0 ; i < NpcChars.Length ;i ++){
			if(NpcChars[i] != null && NpcChars[i].GetComponent<NPC>().npcModel.position.y > max){
				max = NpcChars[i].GetComponent<NPC>().npcModel.position.y;
			}
		}

		return max;
	}

	public int getCol(){
		return col;
	}

	public int getRen(){
		return ren;
	}

	/// <summary>
	/// Returns the clip at the current index, then moves the index, reversing at either end. With
	/// three clips starting at 0 going up, calls return 0, 1, 2, 1, 0, 1.
	/// </summary>
	public AudioClip nextScaleClip(){
		int originalIndex=0;

		originalIndex = audioScaleIndex;

		if(audioScaleIndex + audioScaleIncrement >= GameControll.instance.soundControll.selectionAudioScale.Length){
			audioScaleIncrement = -1;
		}
		
		if(audioScaleIndex + audioScaleIncrement < 0){
			audioScaleIncrement = 1;
		}
		
		audioScaleIndex += audioScaleIncrement;

		return GameControll.instance.soundControll.selectionAudioScale[originalIndex];
	}

	/// <summary>
	/// Runs once per level end. It locks the exit script, the pause button, the power-up panels and
	/// the kill box. In Invaders mode live NPCs celebrate with delay i+2 and winners with delay i;
	/// in other modes both play the lose animation.
	/// </summary>
	public void winSecuence(){


		if(!endSecuence){
			endSecuence = true;

			if(GameControll.instance.ExitScript){
				GameControll.instance.ExitScript.enabled = false;
			}

			GameControll.instance.cameraControll.gameHuds.pauseButton.interactable = false;
			GameControll.instance.cameraControll.gameHuds.disablePUPanels();

			GameControll.instance.cameraControll.disableKillBox();

			GameControll.instance.cameraControll.gameHuds.tigerControl.playWin();
			
			// The loop is bounded by NpcChars.Length, so NpcWinners entries at higher indexes are
			// not animated.
			for(int i=0;i<NpcChars.Length;i++){
				
				if(i<NpcChars.Length && NpcChars[i] != null){
					if(GameControll.instance.typeGameplay ==  GameControll.gamplayType.Invaders){
						NpcChars[i].GetComponent<NPC>().winSecuenceByTime(i+2);
					}else{
						
						NpcChars[i].GetComponent<NPC>().looseSecuence();
					}
				}
				if(i<NpcWinners.Length && NpcWinners[i] != null){
					if(GameControll.instance.typeGameplay ==  GameControll.gamplayType.Invaders){
						NpcWinners[i].GetComponent<NPC>().winSecuenceByTime(i);
					}else{
						
						NpcWinners[i].GetComponent<NPC>().looseSecuence();
					}
				}
			}

			StartCoroutine(divideTimeForWinSecuence(1));
		}
	}

	/// <summary>
	/// The reward is loaded on every step at the maximum level. Step 1 waits, then speeds time to
	/// 1.33 times baseTimeValue and sets winSecuenceFire. Step 2 restores the base time, computes
	/// stars and shows the win screen.
	/// </summary>
	IEnumerator divideTimeForWinSecuence(int step){

		if(GameControll.instance.level == GameControll.instance.maxLevel){
			GameControll.instance.cameraControll.gameHuds.loadReward();
		}

		if(step == 1){

			GameControll.instance.cameraControll.gameHuds.doWoolyBlast();


			yield return new WaitForSeconds(GameControll.instance.cameraControll.gameHuds.delayForUpdate+1f);
			
			Time.timeScale = baseTimeValue*1.33f;

			addEndingPup();

			yield return new WaitForSeconds(0.1f);
			GameControll.instance.winSecuenceFire = true;

		}else if(step == 2){
			
			GameControll.instance.cameraControll.gameHuds.hidePUPanels();

			Time.timeScale = baseTimeValue;

			GameControll.instance.calcStars();

			if(!skipEndingSecuenceFlag){
				GameControll.instance.cameraControll.gameHuds.skipEnding();
				skipEndingCelebrationFlag = false;
			}

			
			yield return new WaitForSeconds(0.1f);
			GameControll.instance.cameraControll.gameHuds.onWin();

			updateStarChallenge();
		}

	}

	/// <summary>
	/// Adds one star-challenge count per star above lastPlayStars. From 1 to 3 stars that is two
	/// calls; with no gain there are none.
	/// </summary>
	public void updateStarChallenge(){

		for(int i= GameControll.instance.lastPlayStars ; i < GameControll.instance.stars;i ++){
			GameControll.instance.challengeCounter(WinCondition.conditionType.star);
		}

	}

	/// <summary>
	/// Setting endSecuence here also blocks the win and lose flows while the extra-moves prompt is
	/// shown.
	/// </summary>
	public void requestExtraMoves(){
		
		
		if(!endSecuence){
			endSecuence = true;
			
			GameControll.instance.cameraControll.gameHuds.tigerControl.playSad();
			
			//1) ask to continue
			StartCoroutine(requestExtraMovesCoroutine());
		}
	}

	
	IEnumerator requestExtraMovesCoroutine(){
		
		yield return new WaitForSeconds( 1f );
		
		GameControll.instance.cameraControll.gameHuds.requestExtraMoves();
	}

	/// <summary>
	/// endSecuence must be cleared first, or looseSecuence would return without acting.
	/// </summary>
	public void cancelExtraMoves(){
		GameControll.instance.stop = true;
		endSecuence = false;
		looseSecuence();
	}

	/// <summary>
	/// Raises the moves loss condition to at least 5, then reopens play.
	/// </summary>
	public void addExtraMoves(){

		if((int)GameControll.instance.dataBase.looseConditions["moves"] <5)
			GameControll.instance.dataBase.looseConditions["moves"] = 5;

		endSecuence = false;
		GameControll.instance.stop = false;
		GameControll.instance.cameraControll.gameHuds.tigerControl.playIdle();
	}

	public void addExtraPUP(){
	}
	
	public void looseSecuence(){
		
		
		
		if(!endSecuence){
			endSecuence = true;
			
			
			if(GameControll.instance.ExitScript){
				GameControll.instance.ExitScript.enabled = false;
			}
			
			GameControll.instance.cameraControll.gameHuds.pauseButton.interactable = false;
			StartCoroutine(looseSecuenceCoroutine());
		}
	}

	/// <summary>
	/// Empty or all-null arrays give false.
	/// </summary>
	public bool waveRemanent(){
		
		for(int i=0;i<NpcChars.Length;i++){
			if(NpcChars[i] != null){
				return true;
			}
		}
		
		return false;
	}

	/// <summary>
	/// Reversed roles: in Invaders mode the NPCs lose, in other modes they celebrate with the same
	/// i+2 and i delays as in winSecuence.
	/// </summary>
	IEnumerator looseSecuenceCoroutine(){
		
		crownInstance.GetComponent<CrownControll>().winBox.GetComponent<WinBox>().looseSecuence();
		
		yield return new WaitForSeconds(0.1f);
		
		GameControll.instance.cameraControll.disableKillBox();
		
		for(int i=0;i<NpcChars.Length;i++){
			
			if(i<NpcChars.Length && NpcChars[i] != null){
				if(GameControll.instance.typeGameplay ==  GameControll.gamplayType.Invaders){
					NpcChars[i].GetComponent<NPC>().looseSecuence();
				}else{
					
					NpcChars[i].GetComponent<NPC>().winSecuenceByTime(i+2);
				}
			}
			
			if(i<NpcWinners.Length && NpcWinners[i] != null){
				if(GameControll.instance.typeGameplay ==  GameControll.gamplayType.Invaders){
					NpcWinners[i].GetComponent<NPC>().looseSecuence();
				}else{
					
					NpcWinners[i].GetComponent<NPC>().winSecuenceByTime(i);
				}
			}
		}

		StartCoroutine(divideTimeForLooseSecuence(1));
	}

	IEnumerator divideTimeForLooseSecuence(int step){
		
		if(step == 1){
			
			yield return new WaitForSeconds(0.3f);
			
			GameControll.instance.winSecuenceFire = false;
			
			GameControll.instance.cameraControll.gameHuds.onLoose();
			
		}
		
	}

	/// <summary>
	/// Spawns the floor characters after one second and starts pathing one second later, unless the
	/// game was stopped in the meantime.
	/// </summary>
	public IEnumerator newWave(){

		float delay = 1f;
		
		yield return new WaitForSeconds(delay);
		
		spawnCharsFloor();
		
		yield return new WaitForSeconds(1f);
		
		if(!GameControll.instance.stop){

			StartCoroutine(invaderPathCoroutine());
		}

	}

	//Corutina maldosa que reajusta el matchmaking para que el pepino sea jugable toda la vida!
	IEnumerator findNpcsNextMoveCoroutine(){

		// Waits in 0.1 s polls while the tutorial index is 0.
		while(GameControll.instance.cameraControll.gameHuds.gameTutorial.tutorialIndex == 0){
			yield return new WaitForSeconds(0.1f);
		}

		// The counter rises about once a second. When it reaches suggestionFrecuency, a search
		// runs. A failed search reshapes the tower and counts a no-play. Once noPlayCounter
		// reaches its limit and a second search also fails, the remaining NPCs are killed. Each
		// branch starts a fresh copy of this coroutine.
		if(fireSuggestionCounter == suggestionFrecuency){
			clearLastBlinkingBlocks();

			yield return new WaitForSeconds(1);

			if(!findNpcsNextMove()){
				reconfigureTower();
				noPlayCounter++;
			}

			if(noPlayCounter >= noPlayCounterLimit && !findNpcsNextMove()){
				killRemainingNPCs();
			}

			fireSuggestionCounter = 0;
			StartCoroutine(findNpcsNextMoveCoroutine());
		}else{
			
			yield return new WaitForSeconds(1);
			if(fireSuggestionCounter < suggestionFrecuency){
				fireSuggestionCounter ++;
			}
			StartCoroutine(findNpcsNextMoveCoroutine());
		}
	}


	/// <summary>
	/// Called to restart the hint timer and the no-play count together.
	/// </summary>
	void resetFireSuggestionCounter(){
		clearLastBlinkingBlocks();
		fireSuggestionCounter=0;
		noPlayCounter=0;
	}

	/// <summary>
	/// Clears the blinking flag on each stored block and starts a new list; a null list is left
	/// alone.
	/// </summary>
	void clearLastBlinkingBlocks(){

		if(blinkingBlocks != null ){
			
			foreach( GameObject ablock in blinkingBlocks){
				ablock.GetComponent<Block>().alreadyBlinking = false;
			}

			blinkingBlocks = new ArrayList();
		}
	
	}


	/// <summary>
	/// NPCs in the bottom row (ren-1) are skipped. The first three blocks of each found combination
	/// are collected for blinking. The result is true if any NPC has a move.
	/// </summary>
	bool findNpcsNextMove(){
		
		blinkingBlocks = new ArrayList();
		
		
		bool isFree = false;
		
		GameObject [] blocks = null;
		
		for(int i = 0;i<NpcChars.Length;i++){
			if(NpcChars[i] != null && NpcChars[i].GetComponent<NPC>().ren < ren-1){
				blocks = minimunBlockCombination(NpcChars[i].GetComponent<NPC>().ren,NpcChars[i].GetComponent<NPC>().col,NpcChars[i].GetComponent<NPC>().typeNpc);
				if(blocks != null){
					isFree = true;
					
					blinkingBlocks.Add(blocks[0]);
					blinkingBlocks.Add(blocks[1]);
					blinkingBlocks.Add(blocks[2]);
				}
			}
		}
		
		return isFree;
	}


	/// <summary>
	/// Wraps a column by one grid width only. With col 8, -2 maps to 6 and 9 maps to 1.
	/// </summary>
	public int mapColumn(int c){
		if(c<0){
			return col + c;
		}else if(c >= col){
			return c -col;
		}else{
			return c;
		}
	}


	/// <summary>
	/// Walks left from c while the block below is open (or r is 0) and the current block is closed,
	/// trying a left combination at each column. It then tries the stop column, and for non-normal
	/// NPC types one column further with the flag set. The same is then done to the right. Left
	/// results win, and null means nothing was found.
	/// </summary>
	public GameObject [] minimunBlockCombination(int r,int c,NPC.npcType npcT){

		GameObject [] combination = null;
		int column = c;

		//walk to the left while the block below is open and this one is closed
		for(int i=0; i<col && ((blockGrid[downBlock(r),column].GetComponent<Block>().open || r == 0) && !blockGrid[r,column].GetComponent<Block>().open); column = leftBlock(column), i++){
			combination = minimunBlockCombinationLeft(r,column,false);
			if(combination != null){
				return combination;
			}
		}

		combination = minimunBlockCombinationLeft(r,column,false);
		if(combination != null){
			return combination;
		}

		column = leftBlock(column);

		if(npcT != NPC.npcType.normal){
			combination = minimunBlockCombinationLeft(r,column,true);
			if(combination != null){
				return combination;
			}
		}

		//then the same to the right
		column = c;

		for(int i=0; i<col && ((blockGrid[downBlock(r),column].GetComponent<Block>().open || r == 0) && !blockGrid[r,column].GetComponent<Block>().open); column = rightBlock(column), i++){
			combination = minimunBlockCombinationRight(r,column,false);
			if(combination != null){
				return combination;
			}
		}

		combination = minimunBlockCombinationRight(r,column,false);
		if(combination != null){
			return combination;
		}

		column = rightBlock(column);

		if(npcT != NPC.npcType.normal){
			combination = minimunBlockCombinationRight(r,column,true);
			if(combination != null){
				return combination;
			}
		}

		return null;
	}

}
