/*
 * Rotates a world object about its x axis under vertical drags, keeps track of which level faces
 * the view, and loads a level when a tapped marker names an unlocked one. Start creates two world
 * prefabs under the world, sets the starting angle from currentLevel, then builds the
 * unlocked-level list. On_Drag stores the drag deltas that movingY_v2 turns into rotation.
 * storePos carries the accumulated angle between those calls.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class Swipe_v1 : MonoBehaviour 
{
	private float deltaDirection;
	private float deltaElevation;
	private float deltaTime;
	private float rot;
	public float factor = 0.1f;
	public GameObject world;

	private Vector3 storePos;
	private int cont; 
	private int pos;
	public bool move = true;
	private float yPos;
	public int currentLevel = 1;
	/// <summary>
	/// Upper bound for currentLevel. Downward drags stop once it is reached, just as level 0 stops
	/// upward drags.
	/// </summary>
	private int stopHere = 20;
	private GameObject world1;
	private GameObject world2;
	private int currentWorld=1;//Debe tener el mundo actual que se está visualizando current
	//Se va a generar los dos siguientes mi nexto y mi despúes
	private int inicialPotition = 24;
	public GameObject pos1;
	private List<string> niveles = new List<string>();
	Dictionary<int, int>levels = new Dictionary<int, int>();
	void Start()
	{
		storePos = world.transform.eulerAngles;
		world1 = new GameObject();
		world2 = new GameObject();

		//Saber que mundo se va a generar
		int nextWorld = currentWorld+1;

		//Buscar los prefabs para crearlos y añadirlos a los gameObjects

		world1 = Instantiate(Resources.Load("World_0"+currentWorld))as GameObject;
		world2 = Instantiate(Resources.Load("World_0"+nextWorld))as GameObject;

		//Establecer los padres de Word_1 y Word_2;
		world1.transform.SetParent(world.transform);
		world2.transform.SetParent(world.transform);

		//Modificar la escala y la poscisión (world1)
		world1.transform.localScale = new Vector3(1,1,1);
		world2.transform.localScale = new Vector3(1,1,1);

		//Establecer la posición y la escala de los mundos
		world1.transform.localPosition = pos1.transform.localPosition;
		world2.transform.localPosition = pos1.transform.localPosition;
		world2.transform.Rotate(new Vector3((int)((world2.transform.localRotation.x+(-180))),world2.transform.localRotation.y,world2.transform.localRotation.z)); 

		// Each level spans 8.3 degrees of x rotation, with level 4 at zero. For level 1,
		// (-3)(-8.3)=24.9, truncated to 24.
		inicialPotition = (int)((-4+currentLevel)*(-8.3));
		Vector3 estore = world.transform.eulerAngles;
		estore = new Vector3(estore.x+inicialPotition,storePos.y, storePos.z);
		world.transform.eulerAngles = estore;
		storePos = estore;

		fillLevels();
	}


	private void fillLevels()
	{
		//Cargar los niveles desbloqueados
		levels = SqlQuery.getAvailableLevels();
		// Keys must run from 1 to Count. Each entry becomes a name like World0{value}_{key}, so
		// the value is the world number and the key is the level.
		for (int i = 1; i <= levels.Count;i++) 
		{
			string nombre = ("World0" + levels [i] + "_" + i);
			niveles.Add (nombre);
		}
		// The third child of world1 holds the level markers, and each marker named in niveles gets
		// a cube 1.5 units above it.
		Transform map = world1.transform.GetChild (2);

		//dibujar las cajitas
		foreach (Transform go in map) 
		{
			if (niveles.Contains (go.name)) {

				GameObject cubo = GameObject.CreatePrimitive (PrimitiveType.Cube);
				cubo.transform.SetParent (map);
				cubo.transform.localPosition = new Vector3 (go.transform.localPosition.x, 1.5f, 0);
			}
		}
	}

	void Update()
	{
	}

	void OnEnable()
	{
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
		EasyTouch.On_Drag += On_Drag;


	}

	void OnDestroy()
	{
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
		EasyTouch.On_Drag -= On_Drag;

	}

	void On_Drag(Gesture gesture)
	{
		float angle = gesture.GetSwipeOrDragAngle();
		deltaDirection = gesture.deltaPosition.x;
		deltaElevation = gesture.deltaPosition.y;

		movingY_v2 ();
	}

	void On_TouchDown(Gesture gesture)
	{
	}

	void On_TouchUp(Gesture gesture)
	{
		yPos = Input.mousePosition.y;
		Debug.Log ("clicked");
		GameObject obj = null;
		if (gesture.pickedObject != null) {
			obj = gesture.pickedObject;
		}
		if (obj != null && obj.GetComponent<Transform> ().gameObject.name.Contains ("World0")) 
		{
			string name = obj.GetComponent<Transform> ().gameObject.name;
			// Dropping the six-character World0 prefix leaves the world and level numbers, so
			// World02_5 gives 2 and 5.
			string[] separatedName = name.Substring (6).Split ('_');
			int world = Convert.ToInt32 (separatedName[0]);
			int gameLevel = Convert.ToInt32 (separatedName[1]);//Convertir a entero
			Debug.Log ("It's working! world: " +world + " level: " + gameLevel );
			if (niveles.Contains (name)) 
			{
				Debug.Log ("Si trae");
				// Because niveles was filled in key order, the index plus one equals the level
				// key.
				GameControll.instance.loadLevelAsync ((niveles.IndexOf (name)+1),"Defend");
			}
		}
	}



	public void movingY_v2()
	{
		// Eases the stored frame time 10% toward the current one on each call.
		deltaTime += (Time.deltaTime - deltaTime) * .1f;
		// The step grows with drag distance and frame time, so 10 pixels at 0.02 s gives 0.6
		// degrees.
		rot = deltaElevation*3*Time.deltaTime;
		if (move) 
		{
			if (deltaElevation > 0) 
			{
				if (currentLevel != 0) 
				{
					cont++;

					storePos = new Vector3(storePos.x+rot,storePos.y, storePos.z);
					world.transform.eulerAngles = storePos;
					float estoreX = storePos.x - rot;
					// Inverts the start formula using the angle from before this step: 24/-8.3+4
					// is about 1.1, truncated to 1. storePos keeps the unwrapped angle, so
					// wrapping of eulerAngles to 0..360 does not enter here.
					currentLevel = (int)((estoreX)/((-1)*8.3)+4);


					pos++;
					// pos counts drag steps and wraps within 0 to 180.
					if(pos>=180)
					{
						pos=0;
					}
				}

			} 
			else 
			{
				if (currentLevel != stopHere) 
				{

					storePos = new Vector3(storePos.x+rot,storePos.y, storePos.z);
					world.transform.eulerAngles = storePos; 
					cont--;
					pos--;
					if(pos<=0)
					{
						pos=180;
					}
					float estoreX = storePos.x - rot;
					currentLevel = (int)((estoreX)/((-1)*8.3)+4);
				}
			}
		}
	}
}
