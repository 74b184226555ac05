/*
 * Runs an endless jump loop for a Spine character: each cycle tweens a jump toward posfinal's x,
 * waits for it, moves posfinal to this object's earlier position, sometimes plays "Action 01" for
 * AnimTime seconds, then flips the skeleton.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;

public class SpineSharkAnimations : MonoBehaviour 
{
	public Spine.Unity.SkeletonAnimation SpineChar;
	public Transform posfinal;
	public float duration;
	public float AnimTime;
	public float altura;
	[Range(1,10)]public int AnimProbability;

	[Range(1,10)]private int range;
	private IEnumerator Coroutine { get; set;}
	private Vector3 posinicial;
	void Start ()
    {
		SpineChar.AnimationState.SetAnimation(0,"Idle",true);

		Coroutine = SharkAnimation (posfinal.localPosition, duration);
		StartCoroutine (Coroutine);
	}

	void Update () 
	{
	}

	IEnumerator SharkAnimation(Vector3 endPosition,float time)
	{
		while (true) 
		{
			posinicial = transform.localPosition;
			// The integer Random.Range excludes its maximum, giving 0 to 10. With AnimProbability
			// 5, six of the eleven values play the action.
			range = Random.Range (0, 11);
			SpineChar.transform.DOLocalJump (new Vector3(posfinal.localPosition.x,endPosition.y, endPosition.z), altura, 1, time);
			yield return new WaitForSeconds (time);
			// Storing the pre-jump position in posfinal makes the next jump head back.
			posfinal.localPosition = posinicial;
			if (range <= AnimProbability) 
			{
				SpineChar.AnimationState.SetAnimation (0, "Action 01", true);
				yield return new WaitForSeconds (AnimTime);
				SpineChar.AnimationState.SetAnimation (0, "Idle", true);
			}

			SpineChar.skeleton.flipX = !SpineChar.skeleton.flipX; 
		}
	}
}
