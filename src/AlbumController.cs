using UnityEngine;
using UnityEngine.UI;

// El álbum de gatos: cada gato conseguido muestra su retrato y el elegido su corona. Tocar en el mapa la caja de
// regalo de un gato (MapCatGiftController) lo da, lo pone en su lugar del mapa y abre el álbum.
public class AlbumController : MonoBehaviour
{
    public Image[] catImages;
    public GameObject[] crowns;
    public Sprite lockedSprite;

    public void SetUpCats(bool showWindow)
    {
        for (int i = 0; i < GameControll.instance.Cats.Length; i++)
        {
            int index = GameControll.instance.Cats[i].UIIndex;
            bool owned = GameControll.instance.Cats[i].Status == 2;
            catImages[index].sprite = owned ? Resources.Load<Sprite>("KleptoBioPhotos/Portraits_Bio_" + index) : lockedSprite;
            crowns[index].SetActive(owned && PlayerPrefs.GetInt("SelectedCat") == index && PlayerPrefs.GetInt("RandomSelectionActive") == 0);
        }

        if (showWindow)
            GetComponent<WindowAnimation>().ShowWindow();
    }

    public void buyCatFromMap(int index, Transform pivotSpawn)
    {
        for (int i = 0; i < GameControll.instance.Cats.Length; i++)
        {
            if (GameControll.instance.Cats[i].UIIndex == index)
                GameControll.instance.Cats[i].Status = 2;
        }
        GameControll.instance.SaveCatStatus();

        foreach (Transform gift in pivotSpawn)
            Destroy(gift.gameObject);
        Instantiate(Resources.Load<GameObject>("KleptoSpines/SpineMap_" + index), pivotSpawn);

        SetUpCats(true);
    }
}
