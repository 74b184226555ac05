using System.Collections;
using UnityEngine;

public partial class TowerControll : MonoBehaviour {

	// Tamaño del grid (renglones y columnas) y altura de cada renglon
	private int ren = 20, col = 30;
	public float colHeight = 0.21f;

	// Bloques minimos para una jugada y colores del nivel (los demas son bloques fijos)
	private int minimunNumBlockSelection = 2;
	[HideInInspector]
	public int avalibleMaterials;

	// Espera entre jugadas, los power ups dentro de un area tambien disparan, color que no aparece tras los fuegos artificiales
	private bool touchCoolDown = true;
	private bool firePowUp = true;
	private int colorCoolDown = -1;

	// Direccion de la escala de sonidos de seleccion
	private int audioScaleIncrement = 1;

	// Los bloques abiertos no se vuelven a cerrar
	private bool avoidUndone = false;

	// El hielo y la gelatina crecen si en el turno no se rompio ninguno
	private bool allowIceExpansion = true;
	private bool allowJellyExpansion = true;

	// Sugerencias de jugada: segundos sin jugar antes de sugerir y turnos sin jugadas antes de acabar con los personajes
	private int fireSuggestionCounter = 0;
	/// <summary>
	/// helpSystem ticks once a second, so 5 means five seconds without play.
	/// </summary>
	private int suggestionFrecuency = 5;
	private int noPlayCounterLimit = 3;
	private int helpSystemCounter = 0;

	// Bloques de una combinacion para ganar flechas, bombas y fuegos artificiales
	private int minCombinationForArrows = 5;
	/// <summary>
	/// Because translatePowerUpType checks from the top, 5 to 8 blocks earn an arrow, 9 to 10 a
	/// bomb and 11 or more fireworks.
	/// </summary>
	private int minCombinationForBombs = 9;
	private int minCombinationForFireworks = 11;

	// Segundos entre los power ups que aparecen y que disparan al final del nivel
	private float endPUpSpawnRate = 0.15f;
	private float endPUpFireRate = 0.2f;

	// Radio y cantidad de bloques que suelta el generador de bloques
	private int blockGeneratorRadious = 2;
	private int blockGeneratorSpawnMin = 1;
	private int blockGeneratorSpawnMax = 3;

	// Marca de las opciones del modo "match"
	private Transform matchOptionsInstance;

	void OnEnable(){
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
	}

	void OnDestroy(){
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
	}

	// Crea el cilindro: reserva el grid y pone los bloques del pool alrededor de la torre (con los colores del template del nivel si lo hay); la fila de arriba queda oculta para reponer
	// Celda del template: un color, o condicion*10+color (como las condiciones del voodie volador); 9 es hielo y 53 gelatina sobre un color al azar
	void CreateCilinder(){
		blockGrid = new GameObject[ren, col];
		selectedBlocks = new ArrayList();
		for(int c=0;c<col;c++){
			for(int r=0;r<ren;r++){
				int code = GameControll.instance.dataBase.getTemplateBlock(r, c);
				// A coded cell gets its color from the last digit: 23 spawns color 3, and the
				// second pass adds condition 2. Codes 9 and 53 get a random color instead.
				if(code < 0 || code == 9 || code == 53) spawnBlock(r, c); else spawnBlock(r, c, code % 10);
			}
			// Row ren-1 is kept hidden as the refill row. Selection, findGroup, fireActualChain
			// and the condition pass all stop below it.
			blockGrid[ren-1, c].SetActive(false);
		}
		// Conditions go on in a second pass, once every block in the grid exists. Code 9 gives
		// addCondition(0, 9), and codes 1 to 8 get no condition.
		for(int c=0;c<col;c++){
			for(int r=0;r<ren-1;r++){
				int code = GameControll.instance.dataBase.getTemplateBlock(r, c);
				if(code == 53) addCondition(0, 53, r, c); else if(code >= 9) addCondition(code / 10, code % 10, r, c);
			}
		}
	}

	#region SELECTION

	// Toque sobre un bloque: arma la seleccion que revienta On_TouchUp (el grupo del mismo color, los power ups juntos o el bloque del power up comprado)
	void On_TouchDown(Gesture gesture){
		GameObject picked = gesture.pickedObject;
		if(GameControll.instance.stop || !touchCoolDown || endSecuence || picked == null || picked.GetComponent<Block>() == null){
			return;
		}
		if(GameControll.instance.typeGameplay == GameControll.gamplayType.Match){
			// A tap on a block of the current match selection keeps that selection instead of
			// starting over.
			if(firstMatch != null && selectedBlocks.Contains(picked)){
				return;
			}
			resetMatch();
			firstMatch = picked;
		}
		// The previous selection is cleared before the checks below, so tapping an open or static
		// block still drops it.
		resetSelection();
		conditionList = new ArrayList();
		Block block = picked.GetComponent<Block>();
		if(block.open || block.staticBlock || block.isBussyFalling || block.ren >= ren-1){
			return;
		}
		lastSelectedBlock = picked;
		// findGroup skips visited blocks, so flags left by an earlier search would cut the group
		// short.
		resetVisits(ren);
		if(GameControll.instance.powerUps()){
			selectedBlocks.Add(picked);
		}else{
			// Color -1 makes findGroup collect the joined power-up blocks instead of a color
			// group.
			findGroup(block.ren, block.col, block.powerUpInstance != null ? -1 : block.color, selectedBlocks);
		}
		// This runs before showPowArea, so hSelectSize and vSelectSize describe the tapped
		// selection, not the area.
		setSelectionSize();
		if(block.powerUpInstance != null || GameControll.instance.powerUps()){
			// The copy keeps the tapped selection. What showPowArea leaves in selectedBlocks
			// becomes fakePowSelection, and the copy becomes selectedBlocks again.
			originalPowSelection = new ArrayList(selectedBlocks);
			showPowArea(block.ren, block.col);
			fakePowSelection = selectedBlocks;
			selectedBlocks = originalPowSelection;
			resetVisits(ren);
			foreach(GameObject item in fakePowSelection){
				item.GetComponent<Block>().alreadySelected = true;
			}
		}else{
			addNeighbourConditions();
		}
		resetHelpSystem(true);
	}

	// Junta en group los bloques unidos del mismo color (color -1: los bloques con power up)
	void findGroup(int r, int c, int groupColor, ArrayList group){
		// Only rows are bounded here. Columns come from rightBlock and leftBlock. The recursion
		// can go as deep as 19 × 30 = 570 blocks.
		if(r < 0 || r >= ren-1){
			return;
		}
		Block block = blockGrid[r, c].GetComponent<Block>();
		// A block with a win condition never joins a group. A power-up block joins only a color -1
		// search.
		if(block.visited || block.open || block.staticBlock || block.isBussyFalling || block.winConditionInstance != null
			|| (groupColor < 0 ? block.powerUpInstance == null : (block.powerUpInstance != null || block.color != groupColor))){
			return;
		}
		block.visited = true;
		group.Add(blockGrid[r, c]);
		findGroup(r+1, c, groupColor, group);
		findGroup(r-1, c, groupColor, group);
		findGroup(r, rightBlock(c), groupColor, group);
		findGroup(r, leftBlock(c), groupColor, group);
	}

	// Enciende la marca (decal) de los bloques cuyo grupo ya gana un power up y la apaga en los demas
	void selectDecals(){
		// Blocks marked visited by one group give empty groups later, so each group is sized once.
		// The final reset leaves the flags clear for the next search.
		resetVisits(ren);
		for(int r=0;r<ren-1;r++){
			for(int c=0;c<col;c++){
				ArrayList group = new ArrayList();
				findGroup(r, c, blockGrid[r, c].GetComponent<Block>().color, group);
				foreach(GameObject item in group){
					item.GetComponent<Block>().decalPoint.gameObject.SetActive(group.Count >= minCombinationForArrows);
				}
			}
		}
		resetVisits(ren);
	}

	// Las condiciones junto a la seleccion tambien reciben el golpe
	void addNeighbourConditions(){
		foreach(GameObject item in selectedBlocks){
			Block block = item.GetComponent<Block>();
			GameObject[] neighbours = { blockGrid[upBlock(block.ren), block.col], blockGrid[downBlock(block.ren), block.col], blockGrid[block.ren, rightBlock(block.col)], blockGrid[block.ren, leftBlock(block.col)] };
			foreach(GameObject n in neighbours){
				// A condition next to several selected blocks is listed only once.
				if(n.GetComponent<Block>().winConditionInstance != null && !n.GetComponent<Block>().open && !selectedBlocks.Contains(n) && !conditionList.Contains(n)){
					conditionList.Add(n);
				}
			}
		}
	}

	// Marca la seleccion y guarda su tamaño: renglones, columnas y el bloque mas alto
	void setSelectionSize(){
		ArrayList rows = new ArrayList();
		ArrayList cols = new ArrayList();
		// Minimums start at the grid size and maximums at 0, so the first block sets them all. An
		// empty selection leaves both sizes at 0.
		minSelectSize = ren;
		maxSelectSize = 0;
		minSelectCol = col;
		maxSelectCol = 0;
		foreach(GameObject item in selectedBlocks){
			Block block = item.GetComponent<Block>();
			block.alreadySelected = true;
			if(!rows.Contains(block.ren)) rows.Add(block.ren);
			if(!cols.Contains(block.col)) cols.Add(block.col);
			minSelectSize = Mathf.Min(minSelectSize, block.ren);
			minSelectCol = Mathf.Min(minSelectCol, block.col);
			maxSelectCol = Mathf.Max(maxSelectCol, block.col);
			// With >=, a tie for the highest row goes to the later block in the list.
			if(block.ren >= maxSelectSize){
				maxSelectSize = block.ren;
				lastSelectionHigerRenglon = block.ren;
				lastSelectionHigerColumn = block.col;
			}
		}
		// These count distinct rows and columns. For example, 3 blocks along row 4 plus 2 above
		// one of them give h 3 and v 3, and a tie earns the vertical arrow.
		vSelectSize = rows.Count;
		hSelectSize = cols.Count;
	}

	// Revienta los bloques seleccionados en orden: cuenta colores y puntos, gasta un movimiento (los del final ya los gasto la secuencia de victoria), suena el combo, el tigre festeja las cadenas grandes y repone las columnas
	public void fireActualChain(){
		if(selectedBlocks == null || selectedBlocks.Count == 0){
			return;
		}
		// This refers to the same list, not a copy.
		ArrayList chain = selectedBlocks;
		int actual = 0;
		int lastPoints = GameControll.instance.actualPoints;
		foreach(GameObject item in chain){
			Block block = item.GetComponent<Block>();
			// Un bloque que otra cadena ya revento (o que volvio al pool y a la fila oculta) queda fuera, como en las selecciones
			if(block.open || block.isDetached || block.ren >= ren-1){
				continue;
			}
			// actual counts only the blocks that burst. It orders the delays and sizes the combo,
			// while chain.Count still includes skipped blocks.
			actual++;
			// Color 0 updates "color1". Only colors below avalibleMaterials count toward the goal.
			if(block.winConditionInstance == null && block.color < avalibleMaterials && GameControll.instance.dataBase.updateWinCondition("color" + (block.color+1), 1)){
				block.spawnUpdateConditionParticle();
			}
			GameControll.instance.actualPoints += GameControll.instance.dataBase.blockValue;
			destroyBubble(block.ren, block.col);
			destroyCurtain(block.ren, block.col);
			// La mosca que esta sobre el bloque recibe el golpe (una copia: al morir se quita de la lista)
			foreach(Transform flyingVoodie in new ArrayList(flyingVoodieList)){
				if(flyingVoodie != null && flyingVoodie.GetComponent<FliyingNPC>().ren == block.ren && flyingVoodie.GetComponent<FliyingNPC>().col == block.col){
					flyingVoodie.GetComponent<FliyingNPC>().getHit(1);
				}
			}
			block.OpenCloseDelayed(actual, chain.Count);
		}
		if(!endSecuence){
			GameControll.instance.dataBase.updateLooseCondition("moves", 1);
		}
		GameControll.instance.cameraControll.gameHuds.actualPoints.text = "" + GameControll.instance.actualPoints;
		triggerCombo(translatePowerUpType(actual));
		GameControll.instance.cameraControll.gameHuds.tigerControl.playCombo(actual);
		// La barra de estrellas sigue los puntos; el tigre festeja cada estrella la primera vez que se pasa
		GameControll.instance.cameraControll.gameHuds.starSliderBar.value = GameControll.instance.actualPoints;
		int[] starPoints = { GameControll.instance.dataBase.star1, GameControll.instance.dataBase.star2, GameControll.instance.dataBase.star3 };
		for(int s=0;s<3;s++){
			// A star plays only when this chain crosses it. With star1 at 1000, going from 950 to
			// 1020 plays it, and the next chain from 1020 does not.
			if(lastPoints < starPoints[s] && GameControll.instance.actualPoints >= starPoints[s]){
				GameControll.instance.cameraControll.gameHuds.tigerControl.playStar(s+1);
				GameControll.instance.cameraControll.gameHuds.tigerControl.playStarSound(s+1);
			}
		}
		resetFireSuggestionCounter();
		StartCoroutine(refillColumnsCoroutine());
		if(!GameControll.instance.cameraControll.gameHuds.gameTutorial.disableTutorial){
			GameControll.instance.cameraControll.gameHuds.gameTutorial.showTutorialDefend();
		}
	}

	// Cuando los bloques ya se abrieron (medio segundo), las columnas con bloques desprendidos caen y se reponen
	IEnumerator refillColumnsCoroutine(){
		yield return new WaitForSeconds(0.6f);
		for(int c=0;c<col;c++){
			if(isDetachOnThisColumn(c)){
				detachColumn(0, c, 0);
			}
		}
		recalculateNPCPaths();
		flyingVoodiesFly();
	}

	// Cuenta los bloques nuevos de la columna y, segun la frecuencia de cada condicion, la pone en el bloque nuevo de arriba
	void increaseTotalBlocksDestroyed(int column, int amount){
		// The whole amount is counted, but only one condition spawn is tried for the column.
		totalBlocksDestroyed += amount;
		spawnObstacleConditions(column, 1);
	}

	#endregion

	#region POWER_UPS

	// El primer bloque de una combinacion grande se queda como power up en lugar de reventar
	void spawnPowerUp(GameObject blockObject, int numBlocks){
		int type = translatePowerUpType(numBlocks);
		// A block under a win condition never becomes a power up. Removing the block keeps it from
		// bursting with the rest.
		if(type > 0 && blockObject.GetComponent<Block>().winConditionInstance == null){
			blockObject.GetComponent<Block>().setPowerUp(type, blockObject.GetComponent<Block>().color);
			selectedBlocks.Remove(blockObject);
		}
	}

	// Power up que gana una combinacion: 1 flecha horizontal, 2 vertical (segun la forma de la seleccion), 3 bomba, 4 fuegos artificiales, 0 ninguno
	public int translatePowerUpType(int numBlocks){
		if(numBlocks >= minCombinationForFireworks){
			return 4;
		}
		if(numBlocks >= minCombinationForBombs){
			return 3;
		}
		if(numBlocks >= minCombinationForArrows){
			// This uses the sizes from the last setSelectionSize call.
			return hSelectSize > vSelectSize ? 1 : 2;
		}
		return 0;
	}

	public void shootFireWorkParticles(Vector3 position, int targetColor){
		Instantiate(GameControll.instance.vfxControll.particleFireWorkStart, position, Quaternion.identity);
		for(int r=0;r<ren-1;r++){
			for(int c=0;c<col;c++){
				// This matches originalColor rather than color and skips open blocks and the
				// hidden row.
				if(blockGrid[r, c].GetComponent<Block>().originalColor == targetColor && !blockGrid[r, c].GetComponent<Block>().open){
					Instantiate(GameControll.instance.vfxControll.particleFireWorkEnd, blockGrid[r, c].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
				}
			}
		}
	}

	public void shootUnicornParticles(Vector3 position){
		Instantiate(GameControll.instance.vfxControll.particleUnicornStart, position, Quaternion.identity);
	}

	IEnumerator shootTNTParticles(int re, int co){
		Instantiate(GameControll.instance.vfxControll.tnt, blockGrid[re, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
		yield return new WaitForSeconds(0.3f);
		Instantiate(GameControll.instance.vfxControll.tnt_right, blockGrid[re, co].GetComponent<Block>().jumpPoint.position, Quaternion.identity);
	}

	public void destroyParticle(Transform particle){
		Destroy(particle.gameObject);
	}

	#endregion

	#region HELP

	// Si el jugador no juega durante un rato, hace brincar una combinacion valida
	IEnumerator helpSystem(){
		while(!endSecuence){
			yield return new WaitForSeconds(1f);
			helpSystemCounter++;
			// While touchCoolDown is false the counter keeps rising, so a suggestion comes in the
			// first second after the cooldown ends.
			if(helpSystemCounter >= suggestionFrecuency && touchCoolDown){
				resetHelpSystem(true);
				blinkingBlocks = findSuggestion();
				foreach(GameObject item in blinkingBlocks){
					item.GetComponent<Block>().punchBlockScale();
				}
			}
		}
	}

	public void resetHelpSystem(bool clearBlinking){
		helpSystemCounter = 0;
		if(clearBlinking){
			clearLastBlinkingBlocks();
		}
	}

	ArrayList findSuggestion(){
		ArrayList group = new ArrayList();
		resetVisits(ren);
		// The search stops at the first group of at least 2 blocks. If no group is found, an empty
		// list is returned.
		for(int r=0;r<ren-1 && group.Count < minimunNumBlockSelection;r++){
			for(int c=0;c<col && group.Count < minimunNumBlockSelection;c++){
				group = new ArrayList();
				findGroup(r, c, blockGrid[r, c].GetComponent<Block>().color, group);
			}
		}
		resetVisits(ren);
		return group.Count >= minimunNumBlockSelection ? group : new ArrayList();
	}

	#endregion

	#region MATCH

	// Primer toque en modo "match": el grupo queda listo para reventar con el segundo toque, o se muestran las opciones de cambio
	void activateMatchOptions(){
		// matchState is 1 for a group large enough to burst and 2 otherwise. disableMatchOptions
		// sets it back to 0.
		matchState = selectedBlocks.Count >= minimunNumBlockSelection ? 1 : 2;
		if(firstMatch != null && selectionPrefab != null){
			matchOptionsInstance = Instantiate(selectionPrefab, firstMatch.GetComponent<Block>().jumpPoint.position, Quaternion.identity);
		}
	}

	void cancelSwapMatchBlocks(){
		if(firstMatch != null){
			firstMatch.GetComponent<Block>().resetScale();
		}
	}

	void disableMatchOptions(){
		if(matchOptionsInstance != null){
			Destroy(matchOptionsInstance.gameObject);
		}
		matchState = 0;
	}

	public void resetMatch(){
		// firstMatch is cleared last because cancelSwapMatchBlocks reads it.
		cancelSwapMatchBlocks();
		disableMatchOptions();
		resetSelection();
		firstMatch = null;
	}

	#endregion
}
