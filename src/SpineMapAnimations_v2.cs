/*
 * Plays a configurable idle animation and, in an endless coroutine, after each WaitTime seconds
 * rolls whether to play ActionName for AnimTime seconds. A particle system is turned on and off
 * along with the action. If no skeleton is assigned, the one on this object is used.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class SpineMapAnimations_v2 : MonoBehaviour 
{
	public Spine.Unity.SkeletonAnimation SpineChar;
	public float AnimTime;
	[Range(1,10)]public int AnimProbability;
	[Range(1,10)]public float WaitTime;
	private int range;
	private IEnumerator Coroutine { get; set;}
	public string ActionName;
    public string IdleName;
    public ParticleSystem particleSys;

	void Start ()
    {
        // The fallback lookup must run before the first SetAnimation call, or that call would fail
        // with no skeleton.
        if (SpineChar == null)
        {
            SpineChar = gameObject.GetComponent<Spine.Unity.SkeletonAnimation>();
        }
		SpineChar.AnimationState.SetAnimation(0,IdleName, true);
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
			// The roll is 0 to 10, so an AnimProbability of 10 plays the action on every cycle and
			// 1 plays it on 2 of the 11 values.
			range = Random.Range (0, 11);
			if (range <= AnimProbability) 
			{
				SpineChar.AnimationState.SetAnimation (0, ActionName, true);
                if(particleSys != null)
                {
                    // Passing true plays and stops the child particle systems too.
                    particleSys.Play(true);
                }
				yield return new WaitForSeconds (AnimTime);
				SpineChar.AnimationState.SetAnimation (0, IdleName, true);
                if(particleSys != null)
                {
                    particleSys.Stop(true);
                }
			}
		}
	}
}
