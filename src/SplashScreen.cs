/*
 * Loads the scene at build index 1 once delaytime seconds have passed and the coroutine has set
 * done, one frame after Start.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class SplashScreen : MonoBehaviour
{
	public float delaytime = 1f;

	private bool done;

	private float timer;

	private void Start()
	{
		timer = delaytime;
		StartCoroutine("countdown");
	}

	private void Update()
	{
		timer -= Time.deltaTime;
		if (!(timer > 0f) && done)
		{
			SceneManager.LoadScene(1);
		}
	}

	private IEnumerator countdown()
	{
		yield return null;
		done = true;
	}
}
