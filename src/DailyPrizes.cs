/*
 * Shows the reward popup for daily gifts, either as a small single-gift layout or a big multi-gift
 * layout. Both entry points first reset all subwindows and infinity signs through
 * deactivateUIElementes, then make this object visible by restoring scale 1. CloseWidow hides it
 * again by scaling to zero. Icons are picked by each gift's icon index into PrizesIcons, and texts
 * come from GameControll's database through assignName and getGiftDescription.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public class DailyPrizes : MonoBehaviour
{
    [Header("Imagenes de los regalos")]
    public Sprite[] PrizesIcons;
    [Header("Componentes para el regalo pequeño")]
    public GameObject SmallGiftWindow;
    public Image SmallGiftImage;
    public Text quantityText;
    public Text DescriptionText;
    public GameObject InfinitySingSmall;
    [Header("Componentes para el regalo Grande")]
    public GameObject BigGiftWindow;
    public Image[] BigGiftImages;
    public Text[] BugquantityTexts;
    public GameObject[] InfinitySingBig;


    public void ShowSmallWindowPrizes(GiftsManager.Gift gift)
    {
        deactivateUIElementes();

        // Visibility is controlled by scale, not by active state, so the object stays active while
        // closed.
        this.transform.localScale = new Vector3(1f, 1f, 1f);

        SmallGiftWindow.SetActive(true);
        // gift.icon indexes both PrizesIcons here and the description switch in
        // getGiftDescription.
        SmallGiftImage.sprite = PrizesIcons[gift.icon];
        quantityText.text = assignName(gift);
        DescriptionText.text = getGiftDescription(gift.icon);

        if (gift.type == GiftsManager.TypeOfPresent.VidasInfinitas)
        {
            InfinitySingSmall.SetActive(true);
        }
    }

    public void ShowBigWindowPrizes(List<GiftsManager.Gift> gifts)
    {
        deactivateUIElementes();

        this.transform.localScale = new Vector3(1f, 1f, 1f);

        BigGiftWindow.SetActive(true);
        // Iterates over BigGiftImages, so gifts needs at least that many entries and
        // BugquantityTexts must be as long. Any extra gifts are ignored.
        for (int i = 0; i < BigGiftImages.Length; i++)
        {
            BigGiftImages[i].sprite = PrizesIcons[gifts[i].icon];
            if (gifts[i].type == GiftsManager.TypeOfPresent.Monedas)
            {
                // Coins show the full desText plus the coin word. Other types show desText
                // unchanged, unlike the small window, which trims the first character.
                BugquantityTexts[i].text = gifts[i].desText + " " + GameControll.instance.dataBase.getGUI_Text("monedas");
            }
            else
            {
                BugquantityTexts[i].text = gifts[i].desText;
            }

            if (gifts[i].type == GiftsManager.TypeOfPresent.VidasInfinitas)
            {
                InfinitySingBig[i].SetActive(true);
            }
        }
    }

    public void CloseWidow()
    {
        this.transform.localScale = new Vector3(0f, 0f, 0f);
    }

    public void deactivateUIElementes()
    {
        SmallGiftWindow.SetActive(false);
        BigGiftWindow.SetActive(false);
        // Reset before every show so signs from an earlier gift don't linger.
        InfinitySingSmall.SetActive(false);

        for (int i = 0; i < InfinitySingBig.Length; i++)
        {
            InfinitySingBig[i].SetActive(false);
        }
    }

    public string assignName(GiftsManager.Gift gift)
    {
        string tempDesText = gift.desText;
        // Drops the first character for every type except coins, which use the full desText. For
        // example, a four-character desText keeps its last three characters, and an empty one
        // makes Substring throw.
        tempDesText = tempDesText.Substring(1);

        switch (gift.type)
        {
            case GiftsManager.TypeOfPresent.FlechasBombas:
                return tempDesText + " " + GameControll.instance.dataBase.getInGameText("r_bombsArrows");
            case GiftsManager.TypeOfPresent.CincoMovimientos:
                return tempDesText + " " + GameControll.instance.dataBase.getInGameText("r_moves");
            case GiftsManager.TypeOfPresent.Escudo:
                return tempDesText + " " + GameControll.instance.dataBase.getInGameText("r_shield");
            case GiftsManager.TypeOfPresent.Avion:
                return tempDesText + " " + GameControll.instance.dataBase.getInGameText("r_plane");
            case GiftsManager.TypeOfPresent.Taladro:
                return tempDesText + " " + GameControll.instance.dataBase.getInGameText("r_driller");
            case GiftsManager.TypeOfPresent.Varita:
                return tempDesText + " " + GameControll.instance.dataBase.getInGameText("r_vacuum");
            case GiftsManager.TypeOfPresent.TNT:
                return tempDesText + " " + GameControll.instance.dataBase.getInGameText("nameTNT");
            case GiftsManager.TypeOfPresent.Unicornio:
                return tempDesText + " " + GameControll.instance.dataBase.getInGameText("unicorn");
            case GiftsManager.TypeOfPresent.Monedas:
                return gift.desText + " " + GameControll.instance.dataBase.getGUI_Text("monedas");
            case GiftsManager.TypeOfPresent.VidasInfinitas:
                // Infinite lives show only the trimmed text; ShowSmallWindowPrizes adds the
                // infinity sign separately.
                return tempDesText;
            default:
                break;
        }
        // Types not listed in the switch get an empty label.
        return "";
    }

    public string getGiftDescription(int iconIndex)
    {
        // Maps the icon index, not the gift type, to a description key. Indices 9 and 10, and any
        // index not listed, give an empty description.
        switch (iconIndex)
        {
            case 0:
                return GameControll.instance.dataBase.getInGameText("c_shield");
            case 1:
                return GameControll.instance.dataBase.getInGameText("c_moves");
            case 2:
                return GameControll.instance.dataBase.getInGameText("c_bombsArrow");
            case 3:
                return GameControll.instance.dataBase.getInGameText("pu2");
            case 4:
                return GameControll.instance.dataBase.getInGameText("pu3");
            case 5:
                return GameControll.instance.dataBase.getInGameText("pu6");
            case 6:
                return GameControll.instance.dataBase.getInGameText("pu4");
            case 7:
                return GameControll.instance.dataBase.getInGameText("pu5");
            case 8:
                return GameControll.instance.dataBase.getInGameText("r_Lives");
            case 9:
                return "";
            case 10:
                return "";

        }
        return "";
    }

}
