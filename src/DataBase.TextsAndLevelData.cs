using System.Collections;
using UnityEngine;

public partial class DataBase : MonoBehaviour
{
    // Fila 0 del template: datos; fila 1: metadatos y columnas de los spawners; luego la torre (reservedRows)
    private string[] templateDataKeys = { "arcade", "spawners", "plays", "flyingVoodieSpawnCondition1", "flyingVoodieSpawnCondition2", "flyingVoodieSpawnCondition3" };
    private string[] templateMetaDataKeys = { "flyingVoodieSpawnRate" };

    #region Texts
    public string getInGameText(string key)
    {
        return inGameTextBase[key] as string;
    }

    public string getGUI_Text(string key)
    {
        return GUI_TextsBase[key] as string;
    }

    public string getcatDesText(string key)
    {
        return catDesTextBase[key] as string;
    }
    #endregion

    #region Level Data
    // Los niveles sin tabla propia (evento, DLC, endless) usan la del nivel listado mas cercano por debajo ("level" de cada tabla)
    private Hashtable levelData(Hashtable[] levels)
    {
        // levels[0] is the fallback when the current level is below every listed "level". An empty
        // array throws here.
        Hashtable data = levels[0];
        // The last match wins, so the array must be in ascending "level" order.
        foreach (Hashtable level in levels)
            if ((int)level["level"] <= GameControll.instance.level)
                data = level;
        return data;
    }

    private float levelValue(Hashtable[] levels, string key, float missing)
    {
        object value = levelData(levels)[key];
        // Convert.ToSingle accepts any boxed numeric; only "level" itself has to be an int.
        return value == null ? missing : System.Convert.ToSingle(value);
    }

    public float getDataForLevelConquer(string key)
    {
        return levelValue(levelsConquerData, key, 0);
    }

    public float getDataForLevelDefend(string key)
    {
        return levelValue(levelsDefendData, key, 0);
    }

    public float getConditionForLevelDefend(string key)
    {
        // -1 for an absent key reads as "no condition", matching the -1 slots in the tables.
        return levelValue(levelsDefendData, key, -1);
    }

    public float getInitialConditionForLevelDefend(string key)
    {
        return levelValue(levelsDefendData, key + "_initial", 0);
    }

    public float getFrecuencyConditionForLevelDefend(string key)
    {
        return levelValue(levelsDefendData, key + "_frecuency", 0);
    }

    // frecuencyConditions: cada cuantos bloques destruidos aparece; frecuencyInterval: el siguiente limite
    public void setFrecuencyCondition(string key, int frecuency)
    {
        frecuencyConditions[key] = frecuency;
        // Both start equal, so the first match comes when blocksDestroyed reaches frecuency.
        frecuencyInterval[key] = frecuency;
    }

    public bool matchFrecuencyForCondition(string key, int blocksDestroyed)
    {
        // Absent keys and frequencies of 0 or less never match.
        if (!frecuencyConditions.ContainsKey(key) || (int)frecuencyConditions[key] <= 0 || blocksDestroyed < (int)frecuencyInterval[key])
            return false;

        // The next limit counts from the actual total, not the old limit: with frecuency 5, a
        // match at 7 sets the next at 12.
        frecuencyInterval[key] = blocksDestroyed + (int)frecuencyConditions[key];
        return true;
    }

    // El modo arcade empieza a contar sus frecuencias desde cero
    public void loadArcadeFrecuency()
    {
        frecuencyConditions.Clear();
        frecuencyInterval.Clear();
    }
    #endregion

    #region Templates
    public void castToInt(string[,] grid)
    {
        towerTemplateGrid = new int[grid.GetLength(0), grid.GetLength(1)];
        // TryParse leaves 0 in every cell that is not an integer, such as blank or text cells.
        for (int x = 0; x < grid.GetLength(0); x++)
            for (int y = 0; y < grid.GetLength(1); y++)
                int.TryParse(grid[x, y], out towerTemplateGrid[x, y]);
    }

    public float getTemplateData(string key)
    {
        if (!findTowerTemplate)
            return 0;
        // An unknown key makes IndexOf return -1, which throws IndexOutOfRangeException.
        return towerTemplateGrid[System.Array.IndexOf(templateDataKeys, key), 0];
    }

    public float getTemplateMetaData(string key)
    {
        if (!findTowerTemplate)
            return 0;
        return towerTemplateGrid[System.Array.IndexOf(templateMetaDataKeys, key), 1];
    }

    // Color del bloque (ren, col) de la torre en el template, de abajo hacia arriba tras las filas reservadas; -1 fuera del template
    public int getTemplateBlock(int ren, int col)
    {
        if (!findTowerTemplate || ren + reservedRows >= rowCountTmp || col >= towerTemplateGrid.GetLength(0))
            return -1;
        return towerTemplateGrid[col, ren + reservedRows];
    }

    public void loadSpawners()
    {
        // Spawner columns start at 1 because column 0 of row 1 holds flyingVoodieSpawnRate. With
        // "spawners" 3, they are columns 1 to 3.
        charSpawners = new int[(int)getTemplateData("spawners")];
        for (int i = 0; i < charSpawners.Length; i++)
            charSpawners[i] = towerTemplateGrid[i + 1, 1];
    }

    // stars: una fila por nivel; columna 0 el nivel, 1 a 3 los puntos de cada estrella, 4 nivel dificil
    public void loadStarPoints()
    {
        TextAsset starsData = Resources.Load("TowerTemplates/stars", typeof(TextAsset)) as TextAsset;
        // castToInt overwrites towerTemplateGrid, so the tower grid is saved and put back around
        // the call.
        int[,] towerGrid = towerTemplateGrid;
        castToInt(CSVReader.readCSV(starsData.text));
        starTemplateGrid = towerTemplateGrid;
        towerTemplateGrid = towerGrid;
    }

    public int readStarPointsForLevel(int star, int level)
    {
        int row = 0;
        // Keeps the last row whose level is positive and at most the current level, so rows must
        // be ascending. Rows with 0 in column 0 are skipped. With rows for levels 1, 10 and 20,
        // level 15 gets the row for 10.
        for (int y = 0; y < starTemplateGrid.GetLength(1); y++)
            if (starTemplateGrid[0, y] > 0 && starTemplateGrid[0, y] <= level)
                row = y;
        return starTemplateGrid[star, row];
    }
    #endregion

    #region Conditions
    public void setWinCondition(string key, int value)
    {
        winConditions[key] = value;
    }

    // true = cuenta para el objetivo; al cumplir todos se detiene la partida
    public bool updateWinCondition(string key, int value)
    {
        // Unboxing throws if setWinCondition was never called for this key.
        int actual = (int)winConditions[key];
        // Conditions at 0 (done) or below 0 (unused) do not count toward the goal.
        if (actual <= 0)
            return false;

        // Clamped so that overshooting stays at 0: 3 left minus 5 gives 0.
        winConditions[key] = Mathf.Max(actual - value, 0);
        if (winConditionsAchived())
            GameControll.instance.stop = true;
        return true;
    }

    public bool winConditionsAchived()
    {
        // Needs no condition still above 0 and at least one at exactly 0. A table holding only -1
        // entries never wins.
        bool anyCondition = false;
        foreach (DictionaryEntry condition in winConditions)
        {
            if ((int)condition.Value > 0)
                return false;
            if ((int)condition.Value == 0)
                anyCondition = true;
        }
        return anyCondition;
    }

    public void setLooseCondition(string key, int value)
    {
        looseConditions[key] = value;
    }

    // -1 = sin condicion; al llegar a 0 se pierde
    public void resetLooseConditions()
    {
        setLooseCondition("moves", -1);
        setLooseCondition("bbombs", -1);
        setLooseCondition("pool8s", -1);
        setLooseCondition("voodieBallons", -1);
    }

    // Una condicion gastada se queda en 0 (el final de los primeros niveles gasta 10 movimientos aunque queden menos)
    public void updateLooseCondition(string key, int value)
    {
        // Negative values add back, so -5 turns 0 moves into 5. An unused -1 only moves further
        // from 0 (-2, -3, ...), so it never causes a loss.
        if ((int)looseConditions[key] == 0 && value > 0)
            return;
        looseConditions[key] = (int)looseConditions[key] - value;
        if (looseConditionsAchived())
            GameControll.instance.stop = true;
    }

    public bool looseConditionsAchived()
    {
        foreach (DictionaryEntry condition in looseConditions)
            if ((int)condition.Value == 0)
                return true;
        return false;
    }

    // Solo se ofrecen movimientos extra cuando lo unico que falta son movimientos
    public bool canGetExtraMoves()
    {
        // This throws if "moves" was never set; resetLooseConditions sets it.
        foreach (DictionaryEntry condition in looseConditions)
            if ((int)condition.Value == 0 && (string)condition.Key != "moves")
                return false;
        return (int)looseConditions["moves"] == 0;
    }
    #endregion
}
