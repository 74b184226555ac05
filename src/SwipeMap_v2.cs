/*
 * Turns a parent world object about its X axis as the mouse is dragged vertically, after loading
 * neighbouring level prefabs under it. Start loads up to three prefabs from Resources, parents
 * them to world and places them at pos1 with different X turns. ClickDown records the mouse Y, and
 * each movingY call turns world by the Y change since the last call, times factor. storePos holds
 * the running Euler angles, so each turn builds on the stored value.
 */
using UnityEngine;

public class SwipeMap_v2 : MonoBehaviour {

	float xPos;
	float yPos;
	
	float rot;
	
	public float factor = 0.1f;
	
	float speed;
	
	Vector3 storePos;
	
	public GameObject world;
	
	public GameObject pos1;
	public GameObject cube1;
	public GameObject cube2;
	public GameObject cube3;
	
	GameObject world1;
	GameObject world2;
	GameObject world3;
	GameObject world4;
	
	int currentLevel = 3;
	
	int pos;
	
	GameObject[] listGO = new GameObject[4];
	
	void Start ()
	{
		speed = 1;
		
		// Seeded from world's current angles so the first drag continues from its starting
		// orientation.
		storePos = world.transform.eulerAngles;
		
		world1 = new GameObject();
		world2 = new GameObject();
		world3 = new GameObject();
		world4 = new GameObject();
		
		//Get level
		if(currentLevel != 1)
		{	
			int preLevel = currentLevel-1;
			int nextLevel = currentLevel+1;
			
			// With currentLevel 3 this loads World_02, then World_03 and World_04. At level 1 this
			// branch is skipped, so world1 stays the empty object made above.
			world1 = (GameObject)Instantiate(Resources.Load("World_0" + preLevel));
			
			world2 = (GameObject)Instantiate(Resources.Load("World_0" + currentLevel));
			world3 = (GameObject)Instantiate(Resources.Load("World_0" + nextLevel));
		}
		else
		{
			int nextLevel = currentLevel+1;
			
			world2 = (GameObject)Instantiate(Resources.Load("World_0" + currentLevel));
			world3 = (GameObject)Instantiate(Resources.Load("World_0" + nextLevel));
		}
		
		world1.transform.SetParent (world.transform);
		world2.transform.SetParent (world.transform);
		world3.transform.SetParent (world.transform);
		world4.transform.SetParent (world.transform);
		
		world1.transform.localScale = new Vector3(1,1,1);
		world2.transform.localScale = new Vector3(1,1,1);
		world3.transform.localScale = new Vector3(1,1,1);
		world4.transform.localScale = new Vector3(1,1,1);
		
		listGO[0] = world1;
		listGO[1] = world2;
		listGO[2] = world3;
		
		listGO[0].transform.localPosition = pos1.transform.localPosition;
		listGO[1].transform.localPosition = pos1.transform.localPosition;
		listGO[1].transform.Rotate(new Vector3(listGO[1].transform.localRotation.x -90, listGO[1].transform.localRotation.y, listGO[1].transform.localRotation.z));
		listGO[2].transform.localPosition = pos1.transform.localPosition;
		listGO[2].transform.Rotate(new Vector3(listGO[1].transform.localRotation.x -270, listGO[2].transform.localRotation.y, listGO[2].transform.localRotation.z));
	}
	
	void Update () 
	{
	}
	
	public void movingY()
	{	
		// Worked example: yPos 300 and mouse at 280 give pos 20, so rot is 2 with factor 0.1 and
		// the X angle drops by 2.
		float pos = yPos - Input.mousePosition.y;
		rot = pos * factor;
		
		if(pos > 0)
		{
			storePos = new Vector3(storePos.x - rot, storePos.y, storePos.z);
			
			world.transform.eulerAngles = storePos;
			
			// Both branches apply the same rotation. Only this counter's direction differs, and it
			// wraps within 0 to 180.
			this.pos ++;
			if(this.pos >= 180) this.pos = 0;
		}
		else
		{
			storePos = new Vector3(storePos.x - rot, storePos.y, storePos.z);
			
			world.transform.eulerAngles = storePos;
			
			this.pos --;
			if(this.pos <= 0) this.pos = 180;
		}
		
		// Stored so the next call measures only new movement. ClickDown must run first to seed
		// yPos at the press point.
		yPos = Input.mousePosition.y;
		
	}
	
	public void ClickDown()
	{
		yPos = Input.mousePosition.y;
	}

}
