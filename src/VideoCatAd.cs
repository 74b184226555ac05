/*
 * Offers a rewarded video. ShowAd reports a view event, then shows a no-connection window when the
 * network is unreachable or requests a video from NativeManager. Only an ADResult.Success result
 * calls sawVideoSucessfully, which clears the availability flag, grants coinsToGive coins, opens
 * the reward panel with a single coin gift and hides this offer.
 */
using System.Collections.Generic;
using UnityEngine;
using Martian;

public class VideoCatAd : MonoBehaviour 
{
	int coinsToGive = 5;
    [SerializeField] private WindowAnimation noConnectionWin;
	public void ShowAd()
	{        
        GameControll.instance.afView("INFLYINGADD", true);                   

        if (Application.internetReachability == NetworkReachability.NotReachable)
        {
            noConnectionWin.ShowWindow();
        }
        else
        {
            NativeManager.shareInstance().showVideo(result => { if (result == ADResult.Success) sawVideoSucessfully(); });
        }
	}

	public void sawVideoSucessfully()
	{
		// With the flag at 0, VideoCatControlller will not show the cat again until
		// setNextCatVideo sets it back to 1.
		PlayerPrefs.SetInt ("VideoCatAvailable", 0);
		// The coins are granted here. The one-entry list built next gives the reward panel the
		// same amount, shown as "x5".
		GiftsManager.Instance.GivePresent (GiftsManager.TypeOfPresent.Monedas, coinsToGive);
		List<GiftsManager.Gift> ListOfGifts = new List<GiftsManager.Gift> ();
		GiftsManager.Gift coins = new GiftsManager.Gift (1, coinsToGive, "x" + coinsToGive, GiftsManager.TypeOfPresent.Monedas, 1,false, 2);
		ListOfGifts.Add (coins);
		GiftsManager.Instance.rewardObject.SetActive (true);
		GiftsManager.Instance.rewardPickUp.DeactivateBetterRewards ();
		GiftsManager.Instance.rewardPickUp.ClaimGifts (ListOfGifts);
		// The reward panel and pickup are prepared before the gifts are claimed.
		GiftsManager.Instance.GiftIndexType = 7;	
		this.gameObject.SetActive (false);
	}

}
