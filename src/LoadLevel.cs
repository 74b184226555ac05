using UnityEngine;

// El botón "jugar" de la ventana de nivel del mapa. SetLevel toma el nivel elegido en el mapa
// (GameControll._selectLevel) y click lo abre; el mapa se centra después en el último nivel jugado.
public class LoadLevel : MonoBehaviour
{
    private int level;

    public void SetLevel()
    {
        level = GameControll.instance._selectLevel;
    }

    public void click()
    {
        if (GameControll.instance.dlcMap)
            PlayerPrefs.SetInt("levelPlayedDLC", level);
        else
            PlayerPrefs.SetInt("levelPlayed", level);

        // Los boosters elegidos en la ventana se gastan al jugar, como en LoadEndlessMode.clickEndless
        spendBooster("NumberArrowPowers", "ArrowPowerActive");
        spendBooster("NumberBombsPowers", "BombPowerActive");
        spendBooster("NumberBoxesPowers", "BoxPowerActive");

        GameControll.instance.loadLevelAsync(level, "Defend");
    }

    void spendBooster(string power, string active)
    {
        if (!ItemsByTime.isItemAvailable(power) && PlayerPrefs.GetInt(active) == 1)
            PlayerPrefs.SetInt(power, PlayerPrefs.GetInt(power) - 1);
    }
}
