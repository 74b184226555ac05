/*
 * Blinks the electric particle in a loop: hidden for a random 2 to 5 whole seconds, shown for 1
 * second, then restarted. With no particle assigned, it does nothing.
 */
using UnityEngine;
using System.Collections;

public class Pulsar : MonoBehaviour {

	public GameObject particleElectric;
	// Use this for initialization
	void Start () {
		StartCoroutine(pulsarCoroutine());
	}

	IEnumerator pulsarCoroutine(){
		if (particleElectric) {

			int time = (int)Random.Range (2f, 6f);

			particleElectric.SetActive (false);
			yield return new WaitForSeconds (time);
			particleElectric.SetActive (true);
			yield return new WaitForSeconds (1);
			StartCoroutine(pulsarCoroutine());
		}
	}
}
