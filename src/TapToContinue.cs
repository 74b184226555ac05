/*
 * Shows a random line from the DataBase options on a Text label, then loads the Map scene in the
 * background and shows a new line each second until loading finishes.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
public class TapToContinue : MonoBehaviour {

	public Text textIntro;
	[HideInInspector]
	public AsyncOperation operation;
	[HideInInspector]
	public bool sceneReady;

	private DataBase db;

	// Use this for initialization
	void Start () {
		// DataBase must sit on this same GameObject; loadAsync also reads db.
		db = transform.GetComponent<DataBase>();
		int valueOut = (int)Random.Range (0f, (float)(db.options.Length-1));
		textIntro.text = db.options [valueOut];

		StartCoroutine(loadAsync("Map"));
	}

	// Update is called once per frame
	void Update () {
		
	}

	public void startGame (){
		
	}

	IEnumerator loadAsync ( string levelName ){
		yield return new WaitForSeconds (1);
		operation = SceneManager.LoadSceneAsync (levelName);
		// isDone is only checked once per second, so sceneReady can be set up to a second after
		// loading completes.
		while (!operation.isDone) {
			int valueOut = (int)Random.Range (0f, (float)(db.options.Length-1));
			textIntro.text = db.options [valueOut];
			yield return new WaitForSeconds (1);
		}
		sceneReady = true;
	}
}
