using System;
using UnityEngine;
using DG.Tweening;

// Obstaculo u objetivo sobre un bloque de la torre: golpes, temporizador, globos, laseres y emparejadores
public class WinCondition : MonoBehaviour {

	// Tipos de condicion; el objetivo de cada uno en la base de datos es su nombre en plural ("balls", "ices"...)
	public enum conditionType { star, pup1, pup2, pup3, flyingVoodie, bubble, curtain, ball, clam, lego, colorLego, mole, honeyComb, lightSerie, ice, jelly, jail, prisoner, ufo, moneyBox, bbomb, bchameleon, randBlock, randObject, randBObject, toaster, voodieJail, sewingMachine, sandClock, secuencer, randomSecuencer, magnet, matcher, poolColor, pool8, ballon, ballonGenerator, voodieBallon, voodieBallonGenerator, laserManual, laserAuto, reward, blockGenerator, target }

	public conditionType typeCondition;

	// Posicion en el grid (sigue al bloque que la lleva)
	[HideInInspector]
	public int ren, col;

	// Golpes que aguanta y color (+1) que la rompe
	public int hits = 1;
	[HideInInspector]
	public int forceColorHit;

	// Temporizador de bombas y carga de laseres
	[HideInInspector]
	public int timerCounter;

	// Orden del secuenciador, objeto que suelta la capsula, color del generador de bloques
	[HideInInspector]
	public int order, spawnObject, colorGenerator;

	// Laser horizontal; la condicion no cae con la columna; el globo espera antes de volar
	[HideInInspector]
	public bool directionIsH;
	public bool gravityOff;
	[HideInInspector]
	public bool spawnCoolDown;

	// Avisos de caida del bloque que la lleva
	public event Action OnStartFalling;
	public event Action OnEndFalling;

	// Piezas que muestran los golpes que quedan y texto del temporizador
	public Transform[] pins;
	public TextMesh timerText;

	private int matchColor;
	private bool falling;

	void Update () {
		Block block = transform.parent != null ? transform.parent.GetComponent<Block>() : null;
		if (block == null) {
			return;
		}
		ren = block.ren;
		col = block.col;
		if (block.isBussyFalling != falling) {
			falling = block.isBussyFalling;
			if (falling) {
				if (OnStartFalling != null) OnStartFalling();
			} else {
				if (OnEndFalling != null) OnEndFalling();
			}
		}
	}

	public void setPins () {
		for (int i = 0; i < pins.Length; i++) {
			pins[i].gameObject.SetActive(i < hits);
		}
	}

	// La condicion se cumple: cuenta el objetivo (si el nivel lo tiene), suelta lo que guarda y vuela a la posicion dada antes de desaparecer
	public void destroyCondition (Vector3 positionToPuff) {
		if (GameControll.instance.dataBase.winConditions.ContainsKey(typeCondition + "s")) {
			GameControll.instance.dataBase.updateWinCondition(typeCondition + "s", 1);
		}
		GameControll.instance.challengeCounter(typeCondition);
		if (typeCondition == conditionType.randObject || typeCondition == conditionType.randBObject) {
			GameControll.instance.towerControll.spawnRandObject(ren, col, spawnObject);
		}
		if (typeCondition == conditionType.blockGenerator) {
			GameControll.instance.towerControll.blockGeneratorStartSpawning(ren, col, colorGenerator);
		}
		transform.parent = null;
		transform.DOMove(positionToPuff, 0.3f).OnComplete(() => Destroy(gameObject));
	}

	// Suma al temporizador; false cuando llego a cero
	public bool updateTimer (int delta) {
		timerCounter += delta;
		if (timerText != null) {
			timerText.text = "" + timerCounter;
		}
		return timerCounter > 0;
	}

	public void normalizeTimerBy (int minVal) {
		if (timerCounter < minVal) {
			timerCounter = minVal;
			updateTimer(0);
		}
	}

	public void startShake () {
		transform.DOPunchRotation(new Vector3(0, 0, 15), 0.5f, 5, 0.3f);
	}

	public void startFan () {
		transform.DOPunchScale(Vector3.one * 0.18f, 0.4f, 6);
	}

	#region LASERS

	public void laserCharge (int amount) {
		updateTimer(amount);
	}

	public void laserReset (int value) {
		timerCounter = value;
		updateTimer(0);
	}

	public void fireLaser () {
		startShake();
	}

	public void fireLaserOnOpen () {
		startFan();
	}

	#endregion

	#region MATCHERS

	// El emparejador golpeado pasa al siguiente color y se apunta para la comparacion
	public void match () {
		matchColor = (matchColor + 1) % GameControll.instance.towerControll.avalibleMaterials;
		GameControll.instance.towerControll.addMatchElement(transform.parent.gameObject);
		startFan();
	}

	public int getMatch () {
		return matchColor;
	}

	public void setMatch (int c) {
		matchColor = c;
	}

	public void setRandMatch () {
		matchColor = UnityEngine.Random.Range(0, GameControll.instance.towerControll.avalibleMaterials);
	}

	#endregion

	#region COVERS

	// Hielo y gelatina cubren el bloque del color dado
	public void setIce (int c) {
		typeCondition = conditionType.ice;
	}

	public void setJelly (int c) {
		typeCondition = conditionType.jelly;
	}

	// Almeja y topo se cierran de nuevo al final del turno
	public void hideClam () {
		hits = 2;
		setPins();
	}

	public void hideMole () {
		hits = 2;
		setPins();
	}

	public void switchTarget () {
		transform.Rotate(0, 180, 0);
	}

	#endregion

	#region BALLONS

	// Los globos sin espera quedan fijos (trampa) hasta que la torre los suelta
	public void inflateBallon () {
		gravityOff = !spawnCoolDown;
		transform.localScale = Vector3.zero;
		transform.DOScale(1f, 0.5f);
	}

	public void inflateBallonInmediate () {
		gravityOff = !spawnCoolDown;
		transform.localScale = Vector3.one;
	}

	public void inflateVoodieBallon () {
		inflateBallon();
	}

	public void inflateVoodieBallonInmediate () {
		inflateBallonInmediate();
	}

	#endregion

	public bool isBallon () { return typeCondition == conditionType.ballon; }
	public bool isVoodieBallon () { return typeCondition == conditionType.voodieBallon; }
	public bool isBBomb () { return typeCondition == conditionType.bbomb; }
	public bool isBChameleon () { return typeCondition == conditionType.bchameleon; }
	public bool isMatcher () { return typeCondition == conditionType.matcher; }
	public bool isLaserManual () { return typeCondition == conditionType.laserManual; }
}
