/*
 * Keeps a Spine character idle and now and then plays an action. A coroutine started in Start
 * loops forever: it waits WaitTime seconds, rolls a number, and on success plays "Action 01" for
 * AnimTime seconds before going back to "Idle".
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpineMapAnimations : MonoBehaviour 
{
	public Spine.Unity.SkeletonAnimation SpineChar;
	public float AnimTime;
	[Range(1,10)]public int AnimProbability;
	[Range(1,10)]public float WaitTime;

	private int range;
	private IEnumerator Coroutine { get; set;}

	void Start ()
    {
		SpineChar.AnimationState.SetAnimation(0,"Idle",true);
		Coroutine = RandomAnimation ();
		StartCoroutine (Coroutine);
	}

	void Update () 
	{
	}

	IEnumerator RandomAnimation()
	{
		while (true) 
		{
			yield return new WaitForSeconds (WaitTime);
			// The integer form of Random.Range excludes its upper bound, so the roll is 0 to 10.
			// An AnimProbability of 3 succeeds on 4 of the 11 values.
			range = Random.Range (0, 11);
			if (range <= AnimProbability) 
			{
				SpineChar.AnimationState.SetAnimation (0, "Action 01", true);
				yield return new WaitForSeconds (AnimTime);
				SpineChar.AnimationState.SetAnimation (0, "Idle", true);
			}
		}
	}
}
