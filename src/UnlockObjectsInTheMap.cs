/*
 * Fills one quad of the map according to the player's progress. Start reads the highest level
 * reached, keeps a "SpawnLevelParticule" marker in PlayerPrefs and switches on every item whose
 * level has been reached. The item whose level equals the marker gets a particle effect and a
 * delayed activation, and the marker then moves past the highest level. createCats then picks the
 * quad's cats by order index and, at each pivot, creates either a Spine figure or a buy-gift
 * prefab.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class UnlockObjectsInTheMap : MonoBehaviour {
	public GameObject[] MapItems = new GameObject[18];
	public Transform[] CatPivots = new Transform[2];
	public int QuaIndex;
	int NumberOfCatsPerQuad = 2;
	int NumberOfItemsPerQuad = 18;
	string[] animations = {"ButtLicking","Greeting","Hunting","LickingHand","Sitting","Sleeping","Standing","YarnBall"};
	void Start () 
	{
		int maxLevel = SqlQuery.getMaxLevel ();

		// The marker is created when it is missing and a level exists, or raised when progress
		// passes it. It is never lowered here, and with no key and maxLevel 0 nothing is stored.
		if(!PlayerPrefs.HasKey("SpawnLevelParticule") && maxLevel!=0)
		{
			PlayerPrefs.SetInt("SpawnLevelParticule", maxLevel);
		}
		else if(maxLevel > PlayerPrefs.GetInt("SpawnLevelParticule"))
		{
			PlayerPrefs.SetInt("SpawnLevelParticule", maxLevel);
		}
			

		for (int i = 0; i < MapItems.Length; i++) 
		{
			if (MapItems [i] != null)
			{
				// The level of item i is i + 1 + QuaIndex * 18 - (QuaIndex + 1) / 2, using integer
				// division. Quad 0 covers levels 1 to 18, quad 1 covers 18 to 35 and quad 2 covers
				// 36 to 53.
				if (maxLevel>=(i+1 + ((QuaIndex * NumberOfItemsPerQuad)) - ((QuaIndex + 1 )/2)))
				{
					// Setting the marker to maxLevel + 1 means the effect plays just once, when
					// the next level is first reached. Other unlocked items switch on at once.
					if (PlayerPrefs.GetInt ("SpawnLevelParticule") == (i + 1) + (QuaIndex * NumberOfItemsPerQuad) - ((QuaIndex + 1) / 2))
					{
						PlayerPrefs.SetInt ("SpawnLevelParticule", maxLevel + 1);
						GiftsManager.Instance.SpawnParticule (MapItems [i].transform.GetChild (0));
						// The item appears 2 seconds after the particle effect is spawned on its
						// first child.
						StartCoroutine (turnObjectOn (MapItems [i]));
					} 
					else 
					{
						MapItems [i].SetActive (true);
					}
				}
			}
		}

		createCats ();
	}

	public void createCats()
	{
		// Each quad takes two consecutive order indices, so quad 3 starts at 6.
		int orderIndex = NumberOfCatsPerQuad * QuaIndex;
		for (int i = 0; i < NumberOfCatsPerQuad; i++) 
		{
			// Wraps an index past the end of the cat list. When numberOfCats equals Cats.Length
			// this works as a modulo, so 9 with 8 cats becomes 1.
			if (orderIndex >= GameControll.instance.Cats.Length) 
			{
				int j = orderIndex / GameControll.instance.numberOfCats; 
				orderIndex = orderIndex - (GameControll.instance.Cats.Length * j);
			}

			// Every cat with a matching OrderIndex is instantiated under pivot i.
			for (int j = 0; j < GameControll.instance.Cats.Length; j++) 
			{
				if (orderIndex == GameControll.instance.Cats [j].OrderIndex) 
				{
					// Status 2 loads the Spine prefab named by UIIndex. A random animation is set
					// only when the copy is active and has a SkeletonAnimation.
					if (GameControll.instance.Cats [j].Status == 2) 
					{						
						GameObject game = (GameObject)Instantiate (Resources.Load<GameObject> ("KleptoSpines/SpineMap_" + GameControll.instance.Cats [j].UIIndex), CatPivots [i]);
						Spine.Unity.SkeletonAnimation SpineChar = game.GetComponent<Spine.Unity.SkeletonAnimation> ();
						if (game.activeSelf && SpineChar != null) 
						{
							int ran = UnityEngine.Random.Range (0, animations.Length);
							SpineChar.AnimationName = animations [ran];
						}
					} 
					else 
					{
						// Any other status gets the buy-gift prefab, doubled in scale, lifted 2
						// units, and given the cat's UIIndex and pivot.
						GameObject game2 = (GameObject)Instantiate (Resources.Load<GameObject> ("MapGiftCat/CatBuyMap"), CatPivots [i]);
						game2.transform.localScale = new Vector3 (2, 2, 2);
						game2.transform.localPosition = new Vector3 (0, 2, 0);
						game2.GetComponent<MapCatGiftController> ().index = GameControll.instance.Cats [j].UIIndex;
						game2.GetComponent<MapCatGiftController> ().pivotSpawn = CatPivots [i];
					}
				}
			}
			orderIndex++;
		}
	}

	IEnumerator turnObjectOn(GameObject paretn)
	{
		yield return new WaitForSeconds (2f);
		paretn.SetActive (true);
	}
}
