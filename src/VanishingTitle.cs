/*
 * Drives an intro title panel: crashOne and crashTwo play the sword sound, and crashOne also picks
 * the intro text from the database by gameplay mode. titleShow plays the swap sound, and
 * disablePanel hides the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

public class VanishingTitle : MonoBehaviour
{
    public Text introText;
    public Image sparks;

    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    public void crashOne()
    {
        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swordSound, new Vector3(0f, 0f, 0f), 1f);

        // Conquer mode reads the "conquer" text; every other mode falls back to "defend".
        if (GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer)
        {
            introText.text = GameControll.instance.dataBase.getInGameText("conquer");
        }
        else
        {
            introText.text = GameControll.instance.dataBase.getInGameText("defend");
        }
    }

    public void crashTwo()
    {
        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swordSound, new Vector3(0f, 0f, 0f), 1f);
    }

    public void titleShow()
    {

        AudioSource.PlayClipAtPoint(GameControll.instance.soundControll.swapSound, Camera.main.transform.position, 1f);
    }

    public void disablePanel()
    {


        gameObject.SetActive(false);
    }
}
