using UnityEngine;

public class Rate : MonoBehaviour
{

    public GameObject winEmail;

    public void RateUs()
    {
        PlayerPrefs.SetInt("calificado", 2);
		Debug.Log ("Se abre el rate de Android");
		#if  UNITY_ANDROID
        Application.OpenURL("market://details?id=com.rensavia.kleptocatsblast");
        #endif
		#if  UNITY_IOS || UNITY_IPHONE
		Application.OpenURL("itms-apps://itunes.apple.com/app/id1262919459?action=write-review");
		#endif
        
    }

    public void NoRateUs()
    {
        PlayerPrefs.SetInt("calificado", 2);
        winEmail.SetActive(true);
    }
}
