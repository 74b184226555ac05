/*
 * Fills the cat biography window for one cat UI index. It loads the portrait from Resources, looks
 * up the name, data lines and joke lines in GameControll's text database, and reveals jokes
 * according to the daily mission count stored in PlayerPrefs. The paper clip moves to one of three
 * heights or hides based on that count, and the crown or equip button shows whether this cat is
 * the selected one. SetUpWindowFromUI writes the selection to PlayerPrefs, then rebuilds this
 * window and the album so both reflect it.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class CatInfoWindow : MonoBehaviour
{

    public Image catImage;

    public Text CatName;
    public Text shareText;

    public Text[] DataTexts;
    public Text[] JokeTexts;

    public GameObject[] CensorBars;
    public GameObject PaperClip;

    /// <summary>
    /// Local y positions for the paper clip when 0–2, 3–4 or exactly 5 missions are done.
    /// </summary>
    float FirstPos = -227;
    float SecontPos = -328;
    float ThirthPos = -383;

    public Text TopText;
    public Text MiddleText;

    public Text equipText;
    public GameObject equipBtn;
    /// <summary>
    /// The index last passed to SetUpWindow, which openPhoto and SetUpWindowFromUI reuse.
    /// </summary>
    int internalIndex;

    public ZoomBioImage zoomWindow;

    public AlbumController album;

    public GameObject crown;

    public GameObject sharebutton;

    [HideInInspector]
    public int catBioCheckIndex;

    public void SetUpWindow(int UIindex)
    {
        shareText.text = GameControll.instance.dataBase.getInGameText("shareFB");
        internalIndex = UIindex;
        int Missions = 0;

        // When the daily level is at its maximum, 6 missions count as done whatever DailyLevel
        // holds.
        if (PlayerPrefs.GetInt("atMaxDailyLevel") == 0)
        {
            Missions = PlayerPrefs.GetInt("DailyLevel");
        }
        else
        {
            Missions = 6;
        }

        catImage.sprite = Resources.Load<Sprite>("KleptoBioPhotos/Portraits_Bio_" + UIindex);

        // The name comes from the first cat whose UIIndex matches. If none matches, the previous
        // name text remains.
        for (int i = 0; i < GameControll.instance.Cats.Length; i++)
        {
            if (GameControll.instance.Cats[i].UIIndex == UIindex)
            {
                CatName.text = GameControll.instance.dataBase.getcatDesText(GameControll.instance.Cats[i].UIIndex + "_CatName");
                break;
            }
        }

        for (int i = 0; i < DataTexts.Length; i++)
        {
            DataTexts[i].text = "• " + GameControll.instance.dataBase.getcatDesText(UIindex + "_Data_" + i);
        }


        // Only jokes with an index below Missions get text and lose their censor bar. The rest are
        // left untouched, so bars hidden by an earlier call stay hidden. CensorBars needs an entry
        // for each revealed joke index.
        for (int i = 0; i < JokeTexts.Length; i++)
        {
            if (i < Missions)
            {
                JokeTexts[i].text = "• " + GameControll.instance.dataBase.getcatDesText(UIindex + "_Joke_" + i);
                CensorBars[i].SetActive(false);
            }
        }

        // Example: 3 missions place the clip at SecontPos, 5 at ThirthPos, and 6 hide it. The clip
        // is never reactivated here.
        if (Missions <= 2)
        {
            PaperClip.transform.localPosition = new Vector3(PaperClip.transform.localPosition.x, FirstPos, PaperClip.transform.localPosition.z);
        }
        else if(Missions <= 4)
        {
            PaperClip.transform.localPosition = new Vector3(PaperClip.transform.localPosition.x, SecontPos, PaperClip.transform.localPosition.z);
        }else if(Missions <= 5)
        {
            PaperClip.transform.localPosition = new Vector3(PaperClip.transform.localPosition.x, ThirthPos, PaperClip.transform.localPosition.z);
        }else if(Missions > 5)
        {
            PaperClip.SetActive(false);
        }

        TopText.text = GameControll.instance.dataBase.getInGameText("Kle_CatInfo_Note_1");
        MiddleText.text = GameControll.instance.dataBase.getInGameText("Kle_CatInfo_Note_2");
        equipText.text = GameControll.instance.dataBase.getInGameText("Equip_Album");

        // The crown shows only for an explicit selection; while random selection is active no cat
        // gets it.
        if (PlayerPrefs.GetInt("SelectedCat") == UIindex && PlayerPrefs.GetInt("RandomSelectionActive") == 0)
        {
            crown.SetActive(true);
            crown.transform.DOPunchScale(Vector3.one * 0.18f, 0.4f, 6);
            equipBtn.SetActive(false);           
        }
        else
        {
            crown.SetActive(false);
            equipBtn.SetActive(true);
        }

        sharebutton.SetActive(GameControll.instance.allowDataCollection);
    }

    public void openPhoto()
    {
        catImage.transform.DOPunchScale(Vector3.one * 0.08f, 0.6f, 10, 5);
        zoomWindow.OpenZoom(internalIndex);
    }

    public void SetUpWindowFromUI()
    {
        // Clearing random selection first makes the following SetUpWindow show the crown for this
        // cat.
        PlayerPrefs.SetInt("RandomSelectionActive", 0);

        PlayerPrefs.SetInt("SelectedCat", internalIndex);

        SetUpWindow(internalIndex);

        album.SetUpCats(false);
    }

    public void setUpCatInfoFromPickUp()
    {
        // catBioCheckIndex is hidden from the Inspector, so it must be set from code before this
        // call.
        SetUpWindow(catBioCheckIndex);
    }
}
