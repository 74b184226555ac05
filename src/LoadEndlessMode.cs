using UnityEngine;

public class LoadEndlessMode : MonoBehaviour 
{
    public GameObject addBtn;
    public GameObject soundManager;
    public GameObject tabMenu;
    public GameObject tabBtn;
    public GameObject blockPanel;

	void Start () {
        
	}
	
    public void ShowWindow() {
        
    }

	void Update () {
		
	}

    public void clickEndless()
    {
        if(PlayerPrefs.GetInt("Unlimited") == 1 || PlayerPrefs.GetInt("Lifes") > 0)
        {

            if (ItemsByTime.isItemAvailable("NumberArrowPowers") == false && PlayerPrefs.GetInt("ArrowPowerActive") == 1)
            {
                Debug.Log("POWER ACTIVE " + PlayerPrefs.GetInt("ArrowPowerActive") + " NUMBER " + PlayerPrefs.GetInt("NumberArrowPowers"));
                int number = PlayerPrefs.GetInt("NumberArrowPowers");
                number = number - 1;
            
                PlayerPrefs.SetInt("NumberArrowPowers", number);
            }
            if (ItemsByTime.isItemAvailable("NumberBoxesPowers") == false && PlayerPrefs.GetInt("BoxPowerActive") == 1)
            {
                int number = PlayerPrefs.GetInt("NumberBoxesPowers");
                number = number - 1;
           
                PlayerPrefs.SetInt("NumberBoxesPowers", number);
            }
            if (ItemsByTime.isItemAvailable("NumberBombsPowers") == false && PlayerPrefs.GetInt("BombPowerActive") == 1)
            {
                int number = PlayerPrefs.GetInt("NumberBombsPowers");
                number = number - 1;
           
                PlayerPrefs.SetInt("NumberBombsPowers", number);
            }

            PlayerPrefs.SetInt("endless", 1);
            GameControll.instance.loadEndlessMode();
        }else
        {
            PlayerPrefs.SetInt("endless", 1);
            addBtn.GetComponent<LifeShowGet>().ShowWindow();
            addBtn.GetComponent<LifeShowGet>().activeVideoAd();
            addBtn.GetComponent<BtnSocialActivation>().checkConnection();
            soundManager.GetComponent<MapSoundManager>().playSoundClick();
            tabMenu.GetComponent<ChangeOrder>().openWindowStoreLifes();
            
            tabBtn.GetComponent<OpenTab>().clickOpenTab2();
        }
    }

    public void closeWindow()
    {
        blockPanel.SetActive(false);
        PlayerPrefs.SetInt("endless", 1);
    }
}
