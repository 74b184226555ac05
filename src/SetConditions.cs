using UnityEngine;

// La ventana de nivel del mapa: los objetivos del nivel elegido, las estrellas ganadas en él, la cadena que
// cierra el siguiente nivel hasta que se abre con una vida (ChainController) y el aviso de nivel difícil.
public class SetConditions : MonoBehaviour
{
    public HintsManager conditions;
    public GameObject[] stars;
    public ChainController chain;
    public GameObject dificultySign;

    // Objetivos en el orden y con los iconos de CameraControll.mapWinConditions
    private string[] conditionKeys = { "color1", "color2", "color3", "color4", "color5", "bubbles", "pup1", "pup2", "pup3", "balls", "ices", "jails", "legos", "colorLegos", "prisoners", "moneyBoxs", "chars", "color6", "color7", "bbombs", "bchameleons", "randBlocks", "randObjects", "toasters", "poolColors", "voodieJails", "sewingMachines", "sandClocks", "secuencers", "magnets", "matchers", "ballons", "laserManuals", "randomSecuencers", "randBObjects", "flyingVoodies", "rewards", "moles", "clams", "targets", "jellys", "ufos", "curtains", "honeyCombs", "lightSeries" };
    private int[] conditionIcons = { 8, 9, 10, 11, 12, 17, 22, 24, 25, 15, 16, 20, 18, 19, 13, 14, 4, 108, 109, 110, 111, 112, 113, 114, 115, 116, 200, 210, 220, 230, 240, 250, 260, 310, 320, 330, 370, 510, 520, 530, 540, 550, 560, 570, 580 };

    public void set()
    {
        GameControll.instance.level = GameControll.instance._selectLevel;
        GameControll.instance.dataBase.resetConditions();
        GameControll.instance.dataBase.loadWinConditions();

        int numActualData = 0;
        for (int i = 0; i < conditionKeys.Length && numActualData < conditions.m_hintsArray.Length; i++)
        {
            int val = (int)GameControll.instance.dataBase.winConditions[conditionKeys[i]];
            if (val > -1)
            {
                conditions.m_hintsArray[numActualData].setNewVal(conditionIcons[i], val);
                numActualData++;
            }
        }

        for (; numActualData < conditions.m_hintsArray.Length; numActualData++)
            conditions.m_hintsArray[numActualData].setNewVal(0, 0);
    }

    public void setStars(int numStars)
    {
        for (int i = 0; i < stars.Length; i++)
            stars[i].SetActive(i < numStars);
    }

    // Solo el siguiente nivel, mientras no se haya abierto (ChainController.UnlockLevel guarda "Unlock-N")
    public void setChain(int level, int nextLevel)
    {
        if (level == nextLevel && PlayerPrefs.GetInt(string.Format("Unlock-{0}", level)) != 1)
            chain.turnChainOn();
        else
            chain.turnChainOff();
    }

    public void setDificultySign(bool isHard)
    {
        dificultySign.SetActive(isHard);
    }
}
