/*
 * Makes a Spine character hop back and forth now and then. A coroutine loops forever: it waits
 * WaitTime seconds, records the current local position, and on a successful roll plays
 * "Snow_action" and uses DOTween to jump the skeleton to the target over duration seconds with
 * height altura. It then moves the target to the recorded position, flips the skeleton and picks
 * one of two idles.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SpineWaypointController : MonoBehaviour 
{
	public Spine.Unity.SkeletonAnimation SpineChar;
	public Transform posfinal;
	public float duration;
	public float altura;
	[Range(1,10)]public int AnimProbability;
	[Range(1,10)]public float WaitTime;

	private int range;
	private Vector3 posinicial;
	private IEnumerator Coroutine{ get; set; }

	void Start ()
    {
		SpineChar.AnimationState.SetAnimation(0,"Snow_idle",true);

		// The end position is captured once here, so only its Y and Z stay fixed for every jump.
		Coroutine = WaypointAnimation (posfinal.localPosition, duration);
		StartCoroutine (Coroutine);
	}

	IEnumerator WaypointAnimation(Vector3 endPosition,float time)
	{
		while (true) 
		{
			yield return new WaitForSeconds (WaitTime);

			posinicial = transform.localPosition;
			range = Random.Range (0, 11);
			if (range <= AnimProbability) 
			{
				SpineChar.AnimationState.SetAnimation (0, "Snow_action", true);
				// X is read from posfinal each time, so the jump follows the swapped target, while
				// Y and Z come from the Start capture.
				SpineChar.transform.DOLocalJump (new Vector3(posfinal.localPosition.x,endPosition.y, endPosition.z), altura, 1, time);
				yield return new WaitForSeconds (time);
				// Moving the target to the pre-jump position makes the next jump head back along
				// X, and the flip turns the character to face that way.
				posfinal.localPosition = posinicial;
				SpineChar.skeleton.flipX = !SpineChar.skeleton.flipX; 
				// Integer division halves AnimProbability. With 5, rolls 3 to 5 give "Snow_idle2"
				// and rolls 0 to 2 give "Snow_idle".
				SpineChar.AnimationState.SetAnimation (0, range > AnimProbability/2 ? "Snow_idle2" : "Snow_idle", true);
			}
		}
	}
}
