using System.Collections;
using UnityEngine;

// Personaje que escala la torre: sigue el camino que le calcula la torre, muere al caer o con los golpes y gana al llegar arriba
public class NPC : MonoBehaviour {

	public enum npcType { soldier, archer, fauno, goblin, spider, invader, normal }

	public npcType typeNpc;

	// Bloque en el que esta el personaje
	[HideInInspector]
	public int ren, col;
	[HideInInspector]
	public Block actualBlock;

	[HideInInspector]
	public int npcID;

	public int hitPoints = 1;

	// Modelo que recorre el camino, punto de partida del camino y armadura de los personajes de dos golpes
	public Transform npcModel;
	public Transform actualPosition;
	public Transform ironCladPiece;
	public Animator npcModelAnimator;

	[HideInInspector]
	public bool reachTopFlag;

	public float speed = 1f;

	Transform[] walkPath;

	void Start () {
		npcModelAnimator = npcModel.GetComponent<Animator>();
	}

	public void newWalkPath (Transform[] path) {
		walkPath = path;
	}

	public void moveOnPath () {
		StopAllCoroutines();
		StartCoroutine(moveOnPathCoroutine());
	}

	// Recorre los puntos del camino; la etiqueta de cada punto dice la animacion (Walk, Climb, Jump, Fall...)
	IEnumerator moveOnPathCoroutine () {
		for (int i = 0; i < walkPath.Length; i++) {
			Transform point = walkPath[i];
			if (point == null) {
				continue;
			}
			playAnimation(point.tag);
			while (point != null && npcModel.position != point.position) {
				npcModel.position = Vector3.MoveTowards(npcModel.position, point.position, speed * Time.deltaTime);
				yield return null;
			}
			Block block = point != null ? point.GetComponentInParent<Block>() : null;
			if (block != null) {
				ren = block.ren;
				col = block.col;
				actualBlock = block;
				// Cada escalon: el tigre avisa si un personaje ya esta cerca de arriba
				GameControll.instance.towerControll.checkDangerousNPC();
			}
		}
		playAnimation("Stand");
	}

	void playAnimation (string state) {
		if (npcModelAnimator != null) {
			npcModelAnimator.Play(state);
		}
	}

	// Bloque donde termina el camino actual
	public Block getFinalPathElementPos () {
		if (walkPath == null || walkPath.Length == 0 || walkPath[walkPath.Length - 1] == null) {
			return null;
		}
		return walkPath[walkPath.Length - 1].GetComponentInParent<Block>();
	}

	public void updateToNearestBlock () {
		TowerControll tower = GameControll.instance.towerControll;
		ren = Mathf.Clamp(Mathf.RoundToInt(npcModel.position.y / tower.colHeight), 0, tower.getRen() - 1);
		actualBlock = tower.blockGrid[ren, col].GetComponent<Block>();
	}

	public void resetNPCPosition () {
		StopAllCoroutines();
		actualBlock = GameControll.instance.towerControll.blockGrid[ren, col].GetComponent<Block>();
		npcModel.position = actualBlock.walkPoint.position;
	}

	public void getHit (int hitPower) {
		hitPoints -= hitPower;
		if (hitPoints <= 0) {
			killNPC();
		} else if (ironCladPiece != null) {
			ironCladPiece.gameObject.SetActive(false);
		}
	}

	// El personaje cae de la torre: cuenta para el objetivo de personajes
	public void killNPC () {
		StopAllCoroutines();
		if (GameControll.instance.dataBase.winConditions.ContainsKey("chars")) {
			GameControll.instance.dataBase.updateWinCondition("chars", 1);
		}
		GameControll.instance.leftChars--;
		GameControll.instance.towerControll.aNpcDie(gameObject);
		Instantiate(GameControll.instance.vfxControll.particleOnDestroy, npcModel.position, Quaternion.identity);
		Destroy(gameObject);
	}

	public void reachTop () {
		if (!reachTopFlag) {
			reachTopFlag = true;
			GameControll.instance.winChars++;
			GameControll.instance.leftChars--;
			GameControll.instance.towerControll.aNpcReachTop(gameObject);
			// Los que llegan arriba gastan la salud de la torre: sin salud se acaba la partida (escudo, movimientos extra o derrota)
			if (GameControll.instance.winChars >= GameControll.instance.towerHealt)
				GameControll.instance.stop = true;
		}
	}

	public void winSecuenceByTime (int time) {
		StopAllCoroutines();
		StartCoroutine(winSecuenceCoroutine(time));
	}

	IEnumerator winSecuenceCoroutine (int time) {
		yield return new WaitForSeconds(time * 0.25f);
		playAnimation("Win");
	}

	public void looseSecuence () {
		StopAllCoroutines();
		playAnimation("Loose");
	}
}
