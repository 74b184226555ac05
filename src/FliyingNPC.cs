/*
 * Controls a flying enemy that hops between blocks of the tower grid, takes hits and dies.
 * flyToRandBlock counts down spawnMoves. While the count is positive it picks a random free block
 * nearby and calls flyTo, which tweens the object there; on arrival stopFly starts an idle
 * animation loop. When the count reaches zero it adds a spawn condition on its current block
 * instead. Damage through getHit ends in killNPCCorutine, which reports the kill, plays effects
 * and destroys the object.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class FliyingNPC : MonoBehaviour {


    /// <summary>
    /// Grid row and column of the current cell; flyToRandBlock measures from these and updates them
    /// only when a destination is accepted.
    /// </summary>
    public int ren, col;
    [HideInInspector] public Block actualBlock;

    public int npcID;
    Transform[] walkPath;
    int walkPathIndex = 0;
    public Transform npcModel;
    public Animator npcModelAnimator;

    public AudioClip deathSound;
    public Transform deathParticles;

    public AudioClip winSound;
    public Transform winParticles;

    public AudioClip surviveSound;
    public Transform surviveHitParticle;

    public AudioClip walkSound;
    public AudioClip scaleSound;
    public AudioClip jumpSound;

	public int flyingVoodieSpawnCondition;
	public int flyingVoodieSpawnRate;


	float speed = 3f;
	int blockRadius = 4;
    public int hitPoints = 1;

	public GameObject flyPivot;

	/// <summary>
	/// Moves left before the next spawn; -1 means no count has been rolled, so the next
	/// flyToRandBlock draws a new one.
	/// </summary>
	int spawnMoves = -1;

	bool flying = false;
	/// <summary>
	/// When false, flyToRandBlock widens its search and passes false to isValidForFlyingVoodie.
	/// </summary>
	bool checkPlayOnCol = true;

	public Transform actualPosition;

	/// <summary>
	/// Failed destination picks in a row, which choose the fallback step in flyToRandBlock.
	/// </summary>
	int tryBlocks = 0;

    // Use this for initialization
    void Start () {
        npcModelAnimator =  npcModel.GetComponent<Animator>();
    }
	
	// Update is called once per frame
	void Update () {

	}

    /// <summary>
    /// Subtracts hitPower and starts the death sequence once hitPoints reaches zero or below; with
    /// 1 hit point, a hit of power 1 kills.
    /// </summary>
    public void getHit(int hitPower)
    {

        hitPoints -= hitPower;
        if(hitPoints <= 0)
        {
            killNPC();
        }

    }

    public void killNPC()
    {
        StartCoroutine(killNPCCorutine());
    }

   public  void spawnUpdateConditionParticle()
    {
        Instantiate(GameControll.instance.vfxControll.updateConditionPrefab, transform.position, Quaternion.identity).DOMove(GameControll.instance.cameraControll.gameHuds.winConditionsPosition(), GameControll.instance.cameraControll.gameHuds.delayForUpdate).SetEase(Ease.InQuart, 1f, -1f);
    }

    /// <summary>
    /// Reports the kill to the challenge counter and win conditions, disables the collider so
    /// colliders stop registering hits, and unregisters from the tower. It destroys the object
    /// after a short wait so the effects spawn first.
    /// </summary>
    IEnumerator killNPCCorutine()
    {
        GameControll.instance.challengeCounter(WinCondition.conditionType.flyingVoodie);
        GameControll.instance.cameraControll.gameHuds.tigerControl.playKill();
        if (GameControll.instance.dataBase.updateWinCondition("flyingVoodies", 1))
        {
            spawnUpdateConditionParticle();
        }


        GetComponent<Collider>().enabled = false;
        AudioSource.PlayClipAtPoint(deathSound, GameControll.instance.soundControll.transform.position);
        Instantiate(deathParticles, npcModel.transform.position, Quaternion.identity);

        GameControll.instance.towerControll.removeFlyingVoodie(transform);

        yield return new WaitForSeconds(0.1f);
        Destroy(gameObject);
    }

    public void flyToRandBlock()
    {
		// Integer Random.Range excludes its maximum, so the count runs from 1 to
		// flyingVoodieSpawnRate minus one.
		if (spawnMoves < 0)
			spawnMoves = Random.Range (1, flyingVoodieSpawnRate);
		
		if (spawnMoves != 0) {
			// With blockRadius 4 each offset falls in -4..3.
			int rR = Random.Range (-1 * blockRadius, blockRadius);
			int cR = Random.Range (-1 * blockRadius, blockRadius);

			// The wide search pushes each offset outward by blockRadius, e.g. 2 becomes 6 and -1
			// becomes -5, so cells further away are tried.
			if (!checkPlayOnCol) {
				if (rR < 0)
					rR -= blockRadius;
				else
					rR += blockRadius;
				if (cR < 0)
					cR -= blockRadius;
				else
					cR += blockRadius;
			}
			int destR = ren;
			int destC = col;

			// The do-while always steps at least once, so an offset of 0 still moves one column
			// left; 2 steps left twice and -3 steps right three times.
			if (cR >= 0)
				do {
					cR--;
					destC = GameControll.instance.towerControll.leftBlock (destC);
				} while(cR > 0);
			
			else
				do {
					cR++;
					destC = GameControll.instance.towerControll.rightBlock (destC);
				} while(cR < 0);
			
			if (rR >= 0)
				do {
					rR --;
					destR = GameControll.instance.towerControll.upBlock (destR);
				} while(rR > 0);
			
			else
				do {
					rR++;
					destR = GameControll.instance.towerControll.downBlock (destR);
				} while(rR < 0);

            // A cell is accepted only if its block allows it and no other flying NPC already
            // occupies it.
            if ((GameControll.instance.towerControll.blockGrid[destR, destC].GetComponent<Block>().isValidForFlyingVoodie(checkPlayOnCol)
                && !GameControll.instance.towerControll.flyingVoodieIn(destR, destC, transform))
            )
            {
                ren = destR;
				col = destC;
				tryBlocks = 0;

				checkPlayOnCol = true;

				flyTo (GameControll.instance.towerControll.blockGrid [ren, col]);
				spawnMoves--;
			}else{
				// Failures 1 to 3 retry nearby and failures 4 to 7 retry with the wider search.
				// After that the move is given up and counted, falling through to spawning if it
				// was the last move.
				tryBlocks++;
				if(tryBlocks < blockRadius){
					checkPlayOnCol = true;
					flyToRandBlock();
				}else if(tryBlocks < blockRadius*2){
					checkPlayOnCol = false;
					flyToRandBlock();
				}else{
					spawnMoves--;
					if(spawnMoves == 0){
						flyToRandBlock();
					}
				}
			}
		} else {
			// spawnMoves is zero here: spawn on the current block if it is valid, otherwise add
			// one move and fly again.
			if(GameControll.instance.towerControll.blockGrid [ren, col].GetComponent<Block> ().isValidForFlyingVoodie (checkPlayOnCol)) {

                AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.flySpawn, GameControll.instance.soundControll.transform.position);
                AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.openRandObject, GameControll.instance.soundControll.transform.position);
                Instantiate (GameControll.instance.vfxControll.voodieSpawn, npcModel.transform.position, Quaternion.identity);

                int i = Random.Range (0, GameControll.instance.towerControll.flyingVoodieSpawnCondition.Count);
				flyingVoodieSpawnCondition = (int)GameControll.instance.towerControll.flyingVoodieSpawnCondition [i];

				// The chosen code packs two values in its digits, e.g. 23 passes 2 and 3.
				GameControll.instance.towerControll.addCondition ((int)(flyingVoodieSpawnCondition / 10), (int)(flyingVoodieSpawnCondition % 10), ren, col);
				// This leaves spawnMoves at -1, so the next call rolls a new count.
				spawnMoves--;
			} else {
				spawnMoves++;
				flyToRandBlock ();
			}
		}
	}

	public void flyTo(GameObject blockDest){
		// Flying to the block already held does nothing.
		if ((blockDest.GetComponent<Block> () != this.actualBlock)) {
			flying = true;
			// Flight time grows with distance, e.g. 5 units gives 6.5 seconds.
			float timeToFly = Vector3.Distance (blockDest.GetComponent<Block> ().jumpPoint.position, npcModel.transform.position) *1.3f;
			npcModel.LookAt (blockDest.GetComponent<Block>().jumpPoint.position, actualPosition.up);
			npcModelAnimator.Play("Mosca_fly");
            AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.flyFlies, GameControll.instance.soundControll.transform.position);
            
            // The collider is off from a quarter of timeToFly until arrival.
            StartCoroutine (invinceble(timeToFly/4));
            
			transform.DOMove (blockDest.transform.position, timeToFly).OnComplete (() => stopFly());
			transform.DORotate (blockDest.transform.rotation.eulerAngles, timeToFly);
			// The pivot swings out to -0.33 over the first half and back to 0 over the second,
			// which arcs the flight.
			flyPivot.transform.DOLocalMoveX (-.33f, timeToFly / 2).SetEase (Ease.InSine);
			flyPivot.transform.DOLocalMoveX (0, timeToFly / 2).SetEase (Ease.OutSine).SetDelay (timeToFly / 2);

			this.actualBlock = blockDest.GetComponent<Block> ();
		}
	}

    /// <summary>
    /// Waits time, disables the collider, then re-enables it after three times as long; flyTo
    /// passes a quarter of the flight, so the collider comes back on at landing.
    /// </summary>
    IEnumerator invinceble(float time)
    {
        yield return new WaitForSeconds(time);
        GetComponent<Collider>().enabled = false;
        yield return new WaitForSeconds(time * 3);
        GetComponent<Collider>().enabled = true;
    }

	/// <summary>
	/// Runs when the move tween completes and restarts the idle loop.
	/// </summary>
	public void stopFly(){
		flying = false;
		npcModelAnimator.Play ("None");
        StartCoroutine(randMovementCoroutine());
    }


    /// <summary>
    /// Idle loop: after 1 to 3 seconds it plays the fly animation for one second, then repeats.
    /// Each check of flying lets a new flight end the loop.
    /// </summary>
    IEnumerator randMovementCoroutine()
    {
        float rndTime = Random.Range(1f, 3f);
        yield return new WaitForSeconds(rndTime);
        if (!flying)
        {
            npcModelAnimator.Play("Mosca_fly");
        }
        yield return new WaitForSeconds(1);
        if (!flying)
        {
            npcModelAnimator.Play("None");
            StartCoroutine(randMovementCoroutine());
        }
    }
}
