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

        GameControll.instance.loadLevelAsync(level, "Defend");
    }
}
