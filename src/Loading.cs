/*
 * Holds scene-loading helpers. click waits 3 seconds, disables and destroys the FriendsManager
 * instance, then loads the Map scene. loadAsync preloads a scene without activating it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class Loading : MonoBehaviour {

	[HideInInspector] public AsyncOperation operation;
	[HideInInspector] public bool sceneReady;

	void Start () {
		
	}
	void Update () {
		
	}

    public void click(){
        StartCoroutine(initLoadCoroutine());
    }

    IEnumerator initLoadCoroutine() {
		yield return new WaitForSeconds(3);
        FriendsManager._instance.gameObject.SetActive(false);
        
        Destroy(FriendsManager._instance );
        SceneManager.LoadSceneAsync("Map");
    } 

    IEnumerator loadAsync(string levelName) {
		operation = SceneManager.LoadSceneAsync(levelName);
		// With activation off, progress halts at 0.9, which is why the loop exits there. Setting
		// allowSceneActivation on operation later finishes the switch.
		operation.allowSceneActivation = false;

		while (!operation.isDone && operation.progress < 0.9f) {
			yield return operation.isDone;
			Debug.Log("loading progress: " + operation.progress);
		}
		Debug.Log("load done");

        this.gameObject.SetActive(false);
        sceneReady = true;
    }
}
