/*
 * Starts endless mode from a button. clickEndless sets the endless pref to 1 and asks GameControll
 * to load the mode when readyToPlay allows it. readyToPlay either consumes the chosen boosters or
 * opens the life store UI.
 */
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
        PlayerPrefs.SetInt("endless", 1);
        if (readyToPlay())
            GameControll.instance.loadEndlessMode();
    }

    // Con vidas gasta los boosters elegidos y deja jugar; sin ellas abre la tienda de vidas (también LoadLevel)
    protected bool readyToPlay()
    {
        // Unlimited equal to 1 allows play even with no lives left, and no life is deducted here.
        if(PlayerPrefs.GetInt("Unlimited") == 1 || PlayerPrefs.GetInt("Lifes") > 0)
        {

            // A booster count drops by one only when its item is not available by time and its
            // Active flag is 1. The same rule repeats for boxes and bombs.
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

            return true;
        }else
        {
            // Each component fetched here must exist on these objects, or the call throws before
            // returning false.
            addBtn.GetComponent<LifeShowGet>().ShowWindow();
            addBtn.GetComponent<LifeShowGet>().activeVideoAd();
            addBtn.GetComponent<BtnSocialActivation>().checkConnection();
            soundManager.GetComponent<MapSoundManager>().playSoundClick();
            tabMenu.GetComponent<ChangeOrder>().openWindowStoreLifes();
            
            tabBtn.GetComponent<OpenTab>().clickOpenTab2();
            return false;
        }
    }

    public void closeWindow()
    {
        blockPanel.SetActive(false);
        // Writes the endless flag again, the same value clickEndless sets.
        PlayerPrefs.SetInt("endless", 1);
    }
}
