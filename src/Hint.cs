using UnityEngine;
using UnityEngine.UI;

// Una casilla de objetivo: icono del objetivo y cuantos faltan
public class Hint : MonoBehaviour
{
    public Image icon;
    public Text counter;
    public bool readyForParticle;

    private int iconCode = -1;

    // iconCode 0 = casilla vacia; los codigos estan en CameraControll.mapWinConditions
    public void setNewVal(int iconCode, int count)
    {
        if (this.iconCode != iconCode)
        {
            this.iconCode = iconCode;
            icon.sprite = Resources.Load<Sprite>("Hints/" + iconCode);
            icon.gameObject.SetActive(iconCode != 0);
        }
        counter.text = iconCode != 0 ? "" + count : "";
        readyForParticle = iconCode != 0 && count > 0;
    }
}
