using System.Collections;
using UnityEngine;
using DG.Tweening;

// Componente de cada bloque de la torre: color, posicion en el grid, abrir/cerrar, power ups, condiciones y caida
public class Block : MonoBehaviour {

	// Posicion del bloque en el grid de la torre
	public int ren, col;

	// Color actual (indice de material) y color original; los bloques fijos usan colores >= los materiales del nivel
	public int color, originalColor;

	// Bloque reventado (hueco) y marcas de las busquedas de camino y seleccion
	[HideInInspector]
	public bool open, visited, alreadySelected, alreadyBlinking;
	[HideInInspector]
	public int pathValue;

	// Bloque que no se mueve ni se revienta (paredes, arboles)
	public bool staticBlock;

	// Estados de caida: cayendo, desprendido de la torre, desprendible (modo defender) y de vuelta en el pool
	[HideInInspector]
	public bool isBussyFalling, isDetached, isDetachable, isDetachableDummy;
	[HideInInspector]
	public int rowsToGetDown;

	// Tiempo que falta para que el bloque abierto se cierre; el bloque abierto no se cierra mientras avoidUndone
	[HideInInspector]
	public float actualDelayToOpen;
	[HideInInspector]
	public bool avoidUndone;

	// Accion y direccion que el personaje hace al pasar por el bloque (W, J, C, F, G, P, Q, S / L, R, C)
	[HideInInspector]
	public string actionToTriger, directionToTriger;

	// Altura del bloque, oculto por estar de espaldas a la camara, golpeado por un power up
	public float blockHeight = 0.21f;
	[HideInInspector]
	public bool ocluded, powHit;

	// Condicion, power up y adorno sobre el bloque
	[HideInInspector]
	public Transform winConditionInstance, powerUpInstance;
	public Transform ornamentInstance;

	// Puntos del bloque que usan los personajes, las particulas y los efectos
	public Transform walkPoint, climbPointC, climbPointL, climbPointR, jumpPoint, jumpPointC, winPoint, spawnPoint, decalPoint, particleSpawnPoint, blockMesh;

	// Tipo de condicion puesta por la torre
	private WinCondition.conditionType winConditionType;

	// Secuenciador activo (el que se puede golpear)
	private bool green;

	// La siguiente accion sobre el bloque viene de un power up comprado: libera la condicion entera
	private bool safeAction;

	// Tiempos de apertura: espera antes de abrir, tiempo abierto y espera entre bloques de una cadena
	private float timeToOpen = 0f, timeOpen = 1.5f, timeStep = 0.05f;

	void Start () {
		blockHeight = GameControll.instance.towerControll.colHeight;
	}

	#region OPEN_CLOSE

	public void OpenClose () {
		if (!open) {
			if (winConditionInstance != null && !hitWinCondition()) {
				safeAction = false;
				return;
			}
			safeAction = false;
			open = true;
			resetPowerUp();
			blockMesh.gameObject.SetActive(false);
			Instantiate(GameControll.instance.vfxControll.particleOnOpenClose, jumpPoint.position, Quaternion.identity);
			if (isDetachable) {
				detachBlock();
			} else {
				StartCoroutine(closeCoroutine());
			}
		} else {
			open = false;
			actualDelayToOpen = 0;
			blockMesh.gameObject.SetActive(true);
		}
	}

	// Los bloques de la cadena se abren uno tras otro; las cadenas de mas de 10 bloques caben en el tiempo de 10
	public void OpenCloseDelayed (int actual, int total) {
		float step = total > 10 ? timeStep * 10 / total : timeStep;
		actualDelayToOpen = timeToOpen + actual * step + timeOpen;
		StartCoroutine(openCloseDelayedCoroutine(timeToOpen + actual * step));
	}

	IEnumerator openCloseDelayedCoroutine (float delay) {
		yield return new WaitForSeconds(delay);
		OpenClose();
	}

	IEnumerator closeCoroutine () {
		actualDelayToOpen = timeOpen;
		while (actualDelayToOpen > 0) {
			yield return null;
			actualDelayToOpen -= Time.deltaTime;
		}
		if (open && !avoidUndone) {
			OpenClose();
		}
	}

	public void setTimeToOpen (float toOpen, float opened, float step) {
		timeToOpen = toOpen;
		timeOpen = opened;
		timeStep = step;
	}

	// Un personaje queda atrapado en el hueco: el bloque no se cierra hasta soltarlo
	public void captureNPC () {
		avoidUndone = true;
	}

	public void releaseNPC () {
		avoidUndone = false;
		if (open && !isDetachable) {
			OpenClose();
		}
	}

	#endregion

	#region MATERIAL

	public void setMaterial (int c) {
		color = c;
		originalColor = c;
		blockMesh.GetComponent<Renderer>().material = GameControll.instance.towerControll.materials[c];
	}

	// Nuevo color al azar (reconfigurar la torre cuando no hay jugadas)
	public void changeMaterial () {
		setMaterial(Random.Range(0, GameControll.instance.towerControll.avalibleMaterials));
	}

	// Cambia a otro color (todos los bloques de un color)
	public void swapMaterial () {
		setMaterial((color + Random.Range(1, GameControll.instance.towerControll.avalibleMaterials)) % GameControll.instance.towerControll.avalibleMaterials);
		punchBlockScale();
	}

	// El camaleon cambio de bloque
	public void swap () {
		Instantiate(GameControll.instance.vfxControll.particleOpenBchameleon, jumpPoint.position, Quaternion.identity);
		punchBlockScale();
	}

	public void setStatic (bool isStatic, bool isOpen, bool withMaterial) {
		staticBlock = isStatic;
		open = isOpen;
		blockMesh.gameObject.SetActive(!isOpen);
		if (withMaterial) {
			blockMesh.GetComponent<Renderer>().material = isStatic ? GameControll.instance.towerControll.staticMaterial : GameControll.instance.towerControll.materials[color];
		}
	}

	public void showBlock () {
		blockMesh.gameObject.SetActive(!open);
	}

	#endregion

	#region SCALE

	public void tutorialScale () {
		blockMesh.localScale = new Vector3(1.15f, 1.15f, 1.15f);
	}

	public void tutorialPUScale () {
		blockMesh.localScale = new Vector3(1.3f, 1.3f, 1.3f);
	}

	public void resetScale () {
		blockMesh.localScale = Vector3.one;
	}

	public void punchBlockScale () {
		blockMesh.DOPunchScale(Vector3.one * 0.18f, 0.4f, 6);
	}

	public void deselectBlock () {
		alreadySelected = false;
		resetScale();
	}

	// El bloque es el objetivo de un power up comprado
	public void setSafeAction () {
		safeAction = true;
		punchBlockScale();
	}

	public void prepareWeb () {
		punchBlockScale();
	}

	#endregion

	#region POWER_UPS

	public void setPowerUp (int type, int c) {
		resetPowerUp();
		powerUpInstance = Instantiate(GameControll.instance.towerControll.blockPowerUps[type - 1], blockMesh.position, blockMesh.rotation);
		powerUpInstance.parent = transform;
		powerUpInstance.GetComponent<blockPowerUp>().powerUpType = type;
		powerUpInstance.GetComponent<blockPowerUp>().colorTarget = c;
	}

	public void resetPowerUp () {
		if (powerUpInstance != null) {
			Destroy(powerUpInstance.gameObject);
			powerUpInstance = null;
		}
	}

	public void firePowerUp () {
		firePowerUpStage2();
		resetPowerUp();
	}

	// Primera fase: el power up se gasta y la torre selecciona su area; la segunda fase (particulas) llega despues, aunque el bloque ya haya reventado
	public void firePowerUpStage1 () {
		int type = powerUpInstance.GetComponent<blockPowerUp>().powerUpType;
		resetPowerUp();
		GameControll.instance.towerControll.StartCoroutine(firePowerUpStage2Coroutine(ren, col, type));
	}

	IEnumerator firePowerUpStage2Coroutine (int re, int co, int type) {
		yield return new WaitForSeconds(timeStep * 2);
		GameControll.instance.towerControll.forceFirePowerUpStage2(re, co, type);
	}

	public void firePowerUpStage2 () {
		Instantiate(GameControll.instance.vfxControll.powHitBlock, jumpPoint.position, Quaternion.identity);
	}

	public void firePowerUpDelay (float delay) {
		StartCoroutine(firePowerUpDelayCoroutine(delay));
	}

	IEnumerator firePowerUpDelayCoroutine (float delay) {
		yield return new WaitForSeconds(delay);
		if (powerUpInstance != null) {
			GameControll.instance.towerControll.fireBlockPowerUp(ren, col, powerUpInstance.GetComponent<blockPowerUp>().powerUpType, 0);
			GameControll.instance.towerControll.fireActualChain();
		}
	}

	public bool isValidForPU () {
		return !staticBlock && !open && !isDetached;
	}

	#endregion

	#region WIN_CONDITIONS

	// Golpea la condicion; devuelve true cuando ya no queda condicion (la capsula puede dejar otra) y el bloque puede abrirse
	bool hitWinCondition () {
		WinCondition condition = winConditionInstance.GetComponent<WinCondition>();
		if ((isSecuencer() || isRandomSecuencer()) && !green && !safeAction || isLaserManual() || isLaserAuto()) {
			return false;
		}
		condition.hits--;
		condition.setPins();
		if (condition.hits > 0 && !safeAction) {
			punchBlockScale();
			return false;
		}
		freeWinCondition(condition);
		return winConditionInstance == null;
	}

	void freeWinCondition (WinCondition condition) {
		TowerControll tower = GameControll.instance.towerControll;
		tower.destroyIce(gameObject);
		tower.destroyJelly(gameObject);
		tower.destroyClam(gameObject);
		tower.destroyMole(gameObject);
		tower.destroyTarget(gameObject);
		winConditionInstance = null;
		green = false;
		tower.destroySecuencer(gameObject);
		tower.destroyRandomSecuencer(gameObject);
		condition.destroyCondition(jumpPoint.position);
		spawnUpdateConditionParticle();
	}

	// Quita la condicion sin contarla
	public void inmediateFreeWinCondition () {
		if (winConditionInstance != null) {
			Destroy(winConditionInstance.gameObject);
			winConditionInstance = null;
		}
	}

	public void spawnUpdateConditionParticle () {
		GameControll.instance.vfxControll.spawnUpdateConditionParticle(jumpPoint.position);
	}

	public void spawnEatParticles () {
		Instantiate(GameControll.instance.vfxControll.particleOnDestroyBlock, jumpPoint.position, Quaternion.identity);
	}

	// La bomba llego a cero
	public void explode () {
		Instantiate(GameControll.instance.vfxControll.particleOpenBbomb, jumpPoint.position, Quaternion.identity);
		inmediateFreeWinCondition();
	}

	bool isWinCondition (WinCondition.conditionType type) {
		return winConditionInstance != null && winConditionType == type;
	}

	public bool isLaserManual () { return isWinCondition(WinCondition.conditionType.laserManual); }
	public bool isLaserAuto () { return isWinCondition(WinCondition.conditionType.laserAuto); }
	public bool isMatcher () { return isWinCondition(WinCondition.conditionType.matcher); }
	public bool isClam () { return isWinCondition(WinCondition.conditionType.clam); }
	public bool isTarget () { return isWinCondition(WinCondition.conditionType.target); }
	public bool isMole () { return isWinCondition(WinCondition.conditionType.mole); }
	public bool isBallonGenerator () { return isWinCondition(WinCondition.conditionType.ballonGenerator); }
	public bool isVoodieBallonGenerator () { return isWinCondition(WinCondition.conditionType.voodieBallonGenerator); }
	public bool isIceGenerator () { return isWinCondition(WinCondition.conditionType.ice) && winConditionInstance.GetComponent<WinCondition>().typeCondition != WinCondition.conditionType.ice; }
	bool isSecuencer () { return isWinCondition(WinCondition.conditionType.secuencer); }
	bool isRandomSecuencer () { return isWinCondition(WinCondition.conditionType.randomSecuencer); }
	public bool isSecuencerGreen () { return isSecuencer() && green; }
	public bool isRandomSecuencerGreen () { return isRandomSecuencer() && green; }
	public void setSecuencerGreen () { green = true; }
	public void setRandomSecuencerGreen () { green = true; }

	public void setWinConditionBall () { winConditionType = WinCondition.conditionType.ball; }
	public void setWinConditionClam () { winConditionType = WinCondition.conditionType.clam; }
	public void setWinConditionTarget () { winConditionType = WinCondition.conditionType.target; }
	public void setWinConditionLego () { winConditionType = WinCondition.conditionType.lego; }
	public void setWinConditionMole () { winConditionType = WinCondition.conditionType.mole; }
	public void setWinConditionHoneyComb () { winConditionType = WinCondition.conditionType.honeyComb; }
	public void setWinConditionLightSerie () { winConditionType = WinCondition.conditionType.lightSerie; }
	public void setWinConditionColorLego () { winConditionType = WinCondition.conditionType.colorLego; }
	public void setWinConditionIce () { winConditionType = WinCondition.conditionType.ice; }
	public void setWinConditionJelly () { winConditionType = WinCondition.conditionType.jelly; }
	public void setWinConditionJail () { winConditionType = WinCondition.conditionType.jail; }
	public void setWinConditionPrisoner () { winConditionType = WinCondition.conditionType.prisoner; }
	public void setWinConditionUfo () { winConditionType = WinCondition.conditionType.ufo; }
	public void setWinConditionMoneyBox () { winConditionType = WinCondition.conditionType.moneyBox; }
	public void setWinConditionBbomb () { winConditionType = WinCondition.conditionType.bbomb; }
	public void setWinConditionBchameleon () { winConditionType = WinCondition.conditionType.bchameleon; }
	public void setWinConditionRandBlock () { winConditionType = WinCondition.conditionType.randBlock; }
	public void setWinConditionRandObject () { winConditionType = WinCondition.conditionType.randObject; }
	public void setWinConditionRandBObject () { winConditionType = WinCondition.conditionType.randBObject; }
	public void setWinConditionBallon () { winConditionType = WinCondition.conditionType.ballon; }
	public void setWinConditionBallonGenerator () { winConditionType = WinCondition.conditionType.ballonGenerator; }
	public void setWinConditionVoodieBallon () { winConditionType = WinCondition.conditionType.voodieBallon; }
	public void setWinConditionVoodieBallonGenerator () { winConditionType = WinCondition.conditionType.voodieBallonGenerator; }
	public void setWinConditionLaserManual () { winConditionType = WinCondition.conditionType.laserManual; }
	public void setWinConditionLaserAuto () { winConditionType = WinCondition.conditionType.laserAuto; }
	public void setWinConditionToaster () { winConditionType = WinCondition.conditionType.toaster; }
	public void setWinConditionVoodieJail () { winConditionType = WinCondition.conditionType.voodieJail; }
	public void setWinConditionSewingMachine () { winConditionType = WinCondition.conditionType.sewingMachine; }
	public void setWinConditionSandClock () { winConditionType = WinCondition.conditionType.sandClock; }
	public void setWinConditionSecuencer () { winConditionType = WinCondition.conditionType.secuencer; green = false; }
	public void setWinConditionRandomSecuencer () { winConditionType = WinCondition.conditionType.randomSecuencer; green = false; }
	public void setWinConditionMagnet () { winConditionType = WinCondition.conditionType.magnet; }
	public void setWinConditionMatcher () { winConditionType = WinCondition.conditionType.matcher; }
	public void setWinConditionPoolColor () { winConditionType = WinCondition.conditionType.poolColor; }
	public void setWinConditionPool8 () { winConditionType = WinCondition.conditionType.pool8; }
	public void setWinConditionReward () { winConditionType = WinCondition.conditionType.reward; }
	public void setWinConditionBlockGenerator () { winConditionType = WinCondition.conditionType.blockGenerator; }

	// Sueltan la condicion del bloque que quedo en la fila re y siguen la cascada en la columna
	public void releasePool8 (int re) {
		ren = re;
		if (isWinCondition(WinCondition.conditionType.pool8)) {
			inmediateFreeWinCondition();
			GameControll.instance.towerControll.releasePool8Cascade(ren, col);
		}
	}

	public void releasePrisoner (int re) {
		ren = re;
		if (isWinCondition(WinCondition.conditionType.prisoner)) {
			freeWinCondition(winConditionInstance.GetComponent<WinCondition>());
			GameControll.instance.towerControll.releasePrisonerCascade(ren, col);
		}
	}

	public void releaseBallon (int re) {
		ren = re;
		if (isWinCondition(WinCondition.conditionType.ballon)) {
			freeWinCondition(winConditionInstance.GetComponent<WinCondition>());
			GameControll.instance.towerControll.releaseBallonCascade(ren, col);
		}
	}

	public void releaseVoodieBallon (int re) {
		ren = re;
		if (isWinCondition(WinCondition.conditionType.voodieBallon)) {
			freeWinCondition(winConditionInstance.GetComponent<WinCondition>());
			GameControll.instance.towerControll.releaseVoodieBallonCascade(ren, col);
		}
	}

	public bool isValidForFlyingVoodie (bool checkPlayOnCol) {
		return !staticBlock && !open && !isBussyFalling && winConditionInstance == null && powerUpInstance == null
			&& ren < GameControll.instance.towerControll.getRen() - 1
			&& (!checkPlayOnCol || !GameControll.instance.towerControll.isPlayOnThisColumn(ren, col));
	}

	public bool isValidForBlockGenerator () {
		return !staticBlock && !open && !isBussyFalling && winConditionInstance == null && powerUpInstance == null
			&& ren < GameControll.instance.towerControll.getRen() - 1;
	}

	#endregion

	#region FALL

	// Vuelve a la torre desde el pool
	public void enableBlock () {
		open = false;
		visited = false;
		isDetached = false;
		alreadySelected = false;
		gameObject.SetActive(true);
		blockMesh.gameObject.SetActive(true);
		resetScale();
	}

	// Revienta en modo defender: sale de la torre y vuelve al pool cuando otro bloque ocupa su lugar
	public void detachBlock () {
		isDetached = true;
		StartCoroutine(toPoolWhenReplacedCoroutine());
	}

	IEnumerator toPoolWhenReplacedCoroutine () {
		yield return new WaitWhile(() => GameControll.instance.towerControll.blockGrid[ren, col] == gameObject);
		toPool();
	}

	public void getDown () {
		if (!isBussyFalling) {
			forceGetDown();
		}
	}

	public void forceGetDown () {
		moveRows(-rowsToGetDown);
	}

	// Sube (globos): rowsToGetDown es negativo
	public void getUp () {
		moveRows(-rowsToGetDown);
	}

	// El bloque que cae golpea al personaje que esta en su nuevo lugar
	void moveRows (int rows) {
		isBussyFalling = true;
		ren += rows;
		GameControll.instance.towerControll.updateBlockPosition(ren, col, gameObject);
		if (rows < 0) {
			GameControll.instance.towerControll.killNPC(ren, col);
		}
		float time = Mathf.Abs(rows) * GameControll.instance.timeForBlockFall;
		transform.DOMoveY(ren * GameControll.instance.towerControll.colHeight, time).OnComplete(() => {
			isBussyFalling = false;
			rowsToGetDown = 0;
		});
	}

	// El bloque que ocupaba el lugar de otro vuelve al pool si ya no esta en el grid
	public void forceToPoolDelayed () {
		StartCoroutine(forceToPoolDelayedCoroutine());
	}

	IEnumerator forceToPoolDelayedCoroutine () {
		yield return new WaitForSeconds(GameControll.instance.timeForBlockFall);
		TowerControll tower = GameControll.instance.towerControll;
		if (ren < 0 || ren >= tower.getRen() || tower.blockGrid[ren, col] != gameObject) {
			toPool();
		}
	}

	public void destroyBlock () {
		Instantiate(GameControll.instance.vfxControll.particleOnDestroyBlock, jumpPoint.position, Quaternion.identity);
		toPool();
	}

	void toPool () {
		if (isDetachableDummy) {
			return;
		}
		isDetachableDummy = true;
		transform.DOKill();
		resetPowerUp();
		inmediateFreeWinCondition();
		isBussyFalling = false;
		gameObject.SetActive(false);
		if (color < GameControll.instance.towerControll.avalibleMaterials) {
			GameControll.instance.towerControll.initialBlockList.Add(transform);
		} else {
			GameControll.instance.towerControll.remanentBlockList.Add(transform);
		}
	}

	// El bloque nuevo de la fila oculta deja su punto de victoria sobre la torre
	public void fixWinPoint () {
		winPoint.position = new Vector3(winPoint.position.x, (ren + 1) * GameControll.instance.towerControll.colHeight, winPoint.position.z);
	}

	#endregion
}
