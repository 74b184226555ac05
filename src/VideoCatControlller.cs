/*
 * Decides when a scene starts whether to show the video cat for 20 seconds. An eight-hour deadline
 * is stored in PlayerPrefs as a DateTime binary value, and when it is missing or has passed, a new
 * one is written and the offer becomes available again. Showing also needs the availability flag,
 * a per-session gap that grows with each show, level 9 or higher, permission to collect data and a
 * reachable network.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System;

public class VideoCatControlller : MonoBehaviour 
{
	int minutesToWait = 5;
	int hoursToWait = 8;
	public GameObject catVideo;
	public AudioClip appearingSound;
	void Start ()
	{
		if(!PlayerPrefs.HasKey("VCatDate"))
		{
			// Writes the key first so that the parse below always has a value.
			setNextCatVideo ();
		}

		DateTime futureDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("VCatDate")));

		// A negative span means the deadline has passed, so a new one is set 8 hours from now.
		TimeSpan ts = futureDate - DateTime.Now;
		if (ts < TimeSpan.Zero)
		{
			setNextCatVideo ();
		}

		int maxLevel = SqlQuery.getMaxLevel ();
		// Time.time counts seconds since startup, and each show raises the required wait by 5
		// minutes. The first show can happen at once, and after two shows it needs 600 seconds.
		if (PlayerPrefs.GetInt ("VideoCatAvailable") == 1 && Time.time >= (minutesToWait*GameControll.instance.videoCatCount) * 60 
			&& maxLevel >= 9 && GameControll.instance.allowDataCollection && Application.internetReachability != NetworkReachability.NotReachable)
		{
			GameControll.instance.videoCatCount++;
			StartCoroutine(ShowCatVideo ());
		}
	}

	public void setNextCatVideo()
	{
		System.DateTime timePlusSeven = System.DateTime.Now;
		TimeSpan addTime = new TimeSpan (0, hoursToWait, 0, 0);
		DateTime futureDate = timePlusSeven.Add(addTime);
		PlayerPrefs.SetString("VCatDate", futureDate.ToBinary().ToString());
		PlayerPrefs.SetInt("VideoCatAvailable", 1);
	}

	IEnumerator ShowCatVideo()
	{
		if (appearingSound != null)
		{
			// The clip is played at the main camera's position so that it is heard at full level.
			AudioSource.PlayClipAtPoint (appearingSound, Camera.main.transform.position);
		}				
		catVideo.SetActive (true);
		yield return new WaitForSeconds (20f);
		catVideo.SetActive (false);
	}
}
