/*
 * Controls a rewarded-video button that grants a life, and passes payment and gift results from
 * the native layer on to PaySystem. Awake registers this object as the native interface. Start
 * shows or hides the button from a saved next-available time and a saved shown flag. ShowAd asks
 * the native manager for a video, and U8ShowAd uses the outcome either to reward the player or to
 * re-enable the button.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System;
using Martian;

public class VideoAd : NativeInterface
{
    public WindowAnimation noConnectionWin;
    private Button button;

    private bool unityAdsInitialized = false;

    private int bandera;
    public WindowAnimation lifeswindow;
    public Text lifes;
    private string androidGameID = "YOUR_ANDROID_GAME_ID";
    private string iosGameID = "YOUR_IOS_GAME_ID";
	private int hoursToWait = 5;
	public GameObject[] Lifers; 
	private GameObject lifesDirector;  
	
	
    public int lifenum = 1;
	void Awake()
	{
		Martian.MonoSingleton<NativeControl>.GetInstance().initNavInterface( this );
		button = GetComponent<Button>();
	}
    void Start()
    {
		if (GameObject.FindGameObjectsWithTag("Lifes") != null) {

			Lifers = GameObject.FindGameObjectsWithTag ("Lifes");
		} else {
			Lifers = new GameObject[0];
		}
        if (PlayerPrefs.HasKey("nextLifeVideo"))
        {
            if (GameControll.instance.allowDataCollection == true) {
                // setNextADVideo writes the saved time with ToBinary, so it must be read back with
                // FromBinary.
                DateTime missionDate = DateTime.FromBinary(Convert.ToInt64(PlayerPrefs.GetString("nextLifeVideo")));
                TimeSpan timeDifference = missionDate - DateTime.Now;
                // Once the saved time has passed, the button reappears, its flag resets to 0 and a
                // new time five hours ahead is saved.
                if (timeDifference < TimeSpan.Zero) {
                    gameObject.SetActive(true);
                    PlayerPrefs.SetInt ("lifeVideoButtonAd", 0);
                    setNextADVideo ();
                } else {
                    if (PlayerPrefs.GetInt("lifeVideoButtonAd") == 0) {
                        gameObject.SetActive(true);
                    } else {
                        gameObject.SetActive(false);
                    }
                }
            } else {
                
                gameObject.SetActive (false);
            }
        }
        else
        {
            setNextADVideo();            
            if (GameControll.instance.allowDataCollection==true) {
                
                gameObject.SetActive(true);
            }
            else{
                
                gameObject.SetActive (false);
            }
        }


    }

    public void setNextADVideo()
    {
        DateTime date = System.DateTime.Now;
		// TimeSpan takes (days, hours, minutes, seconds); with hoursToWait at 5, a call at 14:00
		// saves 19:00.
		TimeSpan missionDuration = new TimeSpan(0, hoursToWait, 0, 0);
        DateTime missionDate = date.Add(missionDuration);
        PlayerPrefs.SetString("nextLifeVideo", missionDate.ToBinary().ToString());
    }

    public IEnumerator checkInternetConnection()
    {
        float timeCheck = 2f;

        // Retries until a request succeeds, sending at most one request every 2 seconds: a failure
        // that took 0.5 seconds waits another 1.5 before retrying. A success sets
        // unityAdsInitialized and ends the loop.
        while (!unityAdsInitialized) {
         
            WWW www = new WWW("http://google.com");
            float timeSent = Time.fixedTime;
            yield return www;
            if (null == www.error) {
                unityAdsInitialized = true;
                break;
            } else {
                // Wait until the requestTimeout
                float timeLeft = Time.fixedTime - timeSent;
                if (timeLeft < timeCheck) {
                    yield return new WaitForSeconds(timeCheck - timeLeft);
                }
            }
        }
    }

    public void ShowAd()
    {
        // The native callback result is reduced to a bool: only ADResult.Success counts as a
        // completed view.
        NativeManager.shareInstance().showVideo(result => U8ShowAd(result == ADResult.Success));
    }
	public void U8ShowAd(bool result){
		if (result) {
			Debug.Log ("播放成功");
			transform.gameObject.SetActive (true);
			long ticks = DateTime.Now.Ticks;
			var time = new TimeSpan (ticks);
			// Stores the current local time as seconds counted from DateTime's zero point, not as
			// a DateTime value.
			PlayerPrefs.SetString ("timeLifeAd", time.TotalSeconds + "");

			TakeTime.instance.GiveALife ();
		}else {
			// On failure the button is made clickable again.
			transform.gameObject.GetComponent<Button> ().interactable = true;
		}
	}
    public void ShowAdCoins()
    {
		bandera = 3;
		ShowAd();
    }
	public override void onPayResult( int result,  string goodsId,  string orderId ){
		GameObject.Find("Launch").GetComponent<PaySystem>().onPayResult(result, goodsId, orderId);
	}
	public override void onGiftResult( int result,  string propType,  string msg ){
		GameObject.Find("Launch").GetComponent<PaySystem>().onGiftResult(result, propType, msg);
	}
}
