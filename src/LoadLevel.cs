using UnityEngine;

// El botón "jugar" de la ventana de nivel del mapa. SetLevel toma el nivel elegido en el mapa
// (GameControll._selectLevel) y click lo abre; el mapa se centra después en el último nivel jugado.
// Como el modo sin fin (LoadEndlessMode), juega con una vida gastando los boosters elegidos, y sin vidas abre
// la tienda de vidas.
public class LoadLevel : LoadEndlessMode
{
    private int level;
    // La cadena de la ventana: mientras cierra el nivel, no se juega (se abre con una vida, ChainController)
    public ChainController chain;

    public void SetLevel()
    {
        level = GameControll.instance._selectLevel;
    }

    public void click()
    {
        if (chain.gameObject.activeSelf || !readyToPlay())
            return;

        if (GameControll.instance.dlcMap)
            PlayerPrefs.SetInt("levelPlayedDLC", level);
        else
            PlayerPrefs.SetInt("levelPlayed", level);

        GameControll.instance.loadLevelAsync(level, "Defend");
    }
}
