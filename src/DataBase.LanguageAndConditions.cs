/*
 * Part of the DataBase MonoBehaviour that chooses the active localized text tables, loads a
 * level's tower template, and sets up the level's win conditions. updateLang reads the language
 * choice from PlayerPrefs or the operating system and points every shared *Base field at one
 * language's tables. It also makes sure the stored achievement arrays are long enough.
 * readTowerTemplate picks a CSV asset under Resources/TowerTemplates, parses it into
 * towerTemplateGrid, then fills the row count, star thresholds, HUD star markers and arcade mode
 * from it. loadWinConditions fills every condition key from the level data, and resetConditions
 * writes -1 to the same keys; ComparadorDeDiccionarios is a debug pass that logs entries whose
 * text matches the English table.
 */
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using UnityEngine;

using Stores;

public partial class DataBase : MonoBehaviour
{
    /// <summary>
    /// Coroutine that runs the dictionary comparison after a delay. It only does anything once it
    /// is started with StartCoroutine; calling it as a plain method just builds the iterator.
    /// </summary>
    private IEnumerator delayCompare ()
    {
        // Waits two seconds of scaled game time before comparing, so a Time.timeScale of 0 holds
        // the comparison back.
        yield return new WaitForSeconds(2f);
        ComparadorDeDiccionarios();
    }

    /// <summary>
    /// Debug check that logs every entry whose text in another language is the same as the English
    /// text. Only keys found in the English table are visited, and a key absent from a target table
    /// is skipped without a message. Nothing is changed; the method only writes to the console.
    /// </summary>
    public void ComparadorDeDiccionarios()
    {
        // The English in-game table is read as DictionaryEntry pairs, so it is a non-generic
        // IDictionary; each key is checked against ten other language tables in turn.
        foreach (DictionaryEntry kvp in inGameTextEng)
        {
            // Contains is checked before the indexer so that keys missing from this table are
            // skipped instead of compared.
            if (inGameTextSpa.Contains(kvp.Key))
            {
                if (inGameTextSpa[kvp.Key] == kvp.Value)
                {
                    // The colour tags are Unity console rich text: blue marks the in-game tables
                    // and red highlights the key.
                    Debug.Log(" <color=blue> inGameText </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextRus.Contains(kvp.Key))
            {
                if (inGameTextRus[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextRU </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextFre.Contains(kvp.Key))
            {
                if (inGameTextFre[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextFR </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextPor.Contains(kvp.Key))
            {
                if (inGameTextPor[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextPR </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextIta.Contains(kvp.Key))
            {
                if (inGameTextIta[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextIT </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextDeu.Contains(kvp.Key))
            {
                if (inGameTextDeu[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextDE </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextJap.Contains(kvp.Key))
            {
                if (inGameTextJap[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextJAP </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextKor.Contains(kvp.Key))
            {
                if (inGameTextKor[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextKor </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextSimCh.Contains(kvp.Key))
            {
                if (inGameTextSimCh[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextSimCh </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextTraCh.Contains(kvp.Key))
            {
                if (inGameTextTraCh[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextTraCh </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (inGameTextTha.Contains(kvp.Key))
            {
                if (inGameTextTha[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=blue> inGameTextThai </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
        }

        // Second pass over the English GUI strings, compared against seven GUI tables and logged
        // in green. The Korean and Japanese GUI tables are not part of this pass.
        foreach (DictionaryEntry kvp in GUI_Texts_ENG)
        {
            if (GUI_Texts.Contains(kvp.Key))
            {
                if (GUI_Texts[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=green> GUI_Texts </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (GUI_Texts_RU.Contains(kvp.Key))
            {
                if (GUI_Texts_RU[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=green> GUI_Texts_RU </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (GUI_Texts_FR.Contains(kvp.Key))
            {
                if (GUI_Texts_FR[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=green> GUI_Texts_FR </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (GUI_Texts_PR.Contains(kvp.Key))
            {
                if (GUI_Texts_PR[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=green> GUI_Texts_PR </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (GUI_Texts_IT.Contains(kvp.Key))
            {
                if (GUI_Texts_IT[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=green> GUI_Texts_IT </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (GUI_Texts_DE.Contains(kvp.Key))
            {
                if (GUI_Texts_DE[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=green> GUI_Texts_DE </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
            if (GUI_TextsZH.Contains(kvp.Key))
            {
                if (GUI_TextsZH[kvp.Key] == kvp.Value)
                {
                    Debug.Log(" <color=green> GUI_TextsZH </color> NT --> KEY: <color=red>" + kvp.Key + "</color> VALUE: " + kvp.Value);
                }
            }
        }
    }

    /// <summary>
    /// Points every *Base field at the text tables of the chosen language, then loads or
    /// initializes the achievement arrays. Other code reads the *Base fields, so this has to run
    /// again whenever the language preferences change for the new text to appear.
    /// </summary>
    public void updateLang()
    {
        // Starts from the Spanish tutorial, in-game, category, item and GUI tables before the
        // language branches below run.
        tutorialsDataBase = tutorialsData;

        tutorialsDialogBase = tutorialsDialog;

        inGameTextBase = inGameTextSpa;

        catDesTextBase = catDesTextSpa;

        ItemDesTextBase = ItemDesTextSpa;

        GUI_TextsBase = GUI_Texts;



        // A DefaultLanguage of 0, which is also what GetInt returns when the key was never saved,
        // means the device language is followed.
        if (PlayerPrefs.GetInt("DefaultLanguage") == 0)
        {
            osLang = Application.systemLanguage;
        }
        else
        {
            // Maps the stored menu index to a SystemLanguage, for example 8 gives German. An index
            // outside 0 to 12 matches no case and leaves osLang at whatever value it already held.
            switch (PlayerPrefs.GetInt("SelectedLanguage"))
            {
                case (0):
                    osLang = SystemLanguage.English;
                    break;
                case (1):
                    osLang = SystemLanguage.Spanish;
                    break;
                case (2):
                    osLang = SystemLanguage.French;
                    break;
                case (3):
                    osLang = SystemLanguage.Portuguese;
                    break;
                case (4):
                    osLang = SystemLanguage.Russian;
                    break;
                case (5):
                    osLang = SystemLanguage.ChineseSimplified;
                    break;
                case (6):
                    osLang = SystemLanguage.ChineseTraditional;
                    break;
                case (7):
                    osLang = SystemLanguage.Japanese;
                    break;
                case (8):
                    osLang = SystemLanguage.German;
                    break;
                case (9):
                    osLang = SystemLanguage.Italian;
                    break;
                case (10):
                    osLang = SystemLanguage.Korean;
                    break;
                case (11):
                    osLang = SystemLanguage.Thai;
                    break;
                case (12):
                    osLang = SystemLanguage.Catalan;
                    break;
            }       
        }

        // The tutorial object can be null, for example outside a tutorial scene, so every
        // tutorialWoolyDialogBase assignment is guarded.
        if (GameControll.instance.gameTutorial != null)
        {
            tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogSpa;
        }

        if (osLang == SystemLanguage.Russian)
        {
            // Every language except Spanish reuses the English tutorial data and dialog; only the
            // in-game, category, item, GUI and wooly tutorial tables are localized.
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextRus;

            catDesTextBase = catDesTextRus;

            ItemDesTextBase = ItemDesTextRus;

            GUI_TextsBase = GUI_Texts_RU;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogRus;
            }
        }
        else if(osLang == SystemLanguage.Korean)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextKor;

            catDesTextBase = catDesTextKor;

            ItemDesTextBase = ItemDesTextKor;

            GUI_TextsBase = GUI_TextsCOR;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogKor;
            }
        }
        else if (osLang == SystemLanguage.Japanese)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextJap;

            catDesTextBase = catDesTextJap;

            ItemDesTextBase = ItemDesTextJap;

            GUI_TextsBase = GUI_TextsJAP;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogJap;
            }
        }
        else if (osLang == SystemLanguage.ChineseSimplified)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextSimCh;

            catDesTextBase = catDesTextSimCh;

            ItemDesTextBase = ItemDesTextSimCh;

            // Simplified Chinese uses the shared GUI_TextsZH table for GUI strings, and the
            // Traditional Chinese branch below uses the same one.
            GUI_TextsBase = GUI_TextsZH;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogSimCh;
            }
        }
        else if (osLang == SystemLanguage.ChineseTraditional)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextTraCh;

            catDesTextBase = catDesTextTraCh;

            ItemDesTextBase = ItemDesTextTraCh;

            GUI_TextsBase = GUI_TextsZH;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogTraCh;
            }
        }
        else if (osLang == SystemLanguage.German)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextDeu;

            catDesTextBase = catDesTextDeu;

            ItemDesTextBase = ItemDesTextDeu;

            GUI_TextsBase = GUI_Texts_DE;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogDeu;
            }
        }
        else if(osLang == SystemLanguage.Italian)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextIta;

            catDesTextBase = catDesTextIta;

            ItemDesTextBase = ItemDesTextIta;

            GUI_TextsBase = GUI_Texts_IT;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogIta;
            }
        }
        else if (osLang == SystemLanguage.Portuguese)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextPor;

            catDesTextBase = catDesTextPor;

            ItemDesTextBase = ItemDesTextPor;

            GUI_TextsBase = GUI_Texts_PR;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogPor;
            }
        }
        else if (osLang == SystemLanguage.French)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextFre;

            catDesTextBase = catDesTextFre;

            ItemDesTextBase = ItemDesTextFre;

            GUI_TextsBase = GUI_Texts_FR;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogFre;
            }
        }
        else if (osLang == SystemLanguage.Thai)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextTha;

            catDesTextBase = catDesTextTha;

            ItemDesTextBase = ItemDesTextTha;

            // Thai has its own in-game, category and item tables but uses the English GUI strings.
            GUI_TextsBase = GUI_Texts_ENG;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogTha;
            }
        }
        else if (osLang == SystemLanguage.Catalan)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            // SystemLanguage.Catalan, index 12 in the switch above, is served by the *Mal tables
            // and the English GUI strings.
            inGameTextBase = inGameTextMal;

            catDesTextBase = catDesTextMal;

            ItemDesTextBase = ItemDesTextMal;

            GUI_TextsBase = GUI_Texts_ENG;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogMal;
            }
        }
        else if (osLang == SystemLanguage.Spanish)
        {
            // The Spanish branch restores the same tables used as the starting values, including
            // the Spanish tutorial data rather than the English one.
            tutorialsDataBase = tutorialsData;

            tutorialsDialogBase = tutorialsDialog;

            inGameTextBase = inGameTextSpa;

            catDesTextBase = catDesTextSpa;

            ItemDesTextBase = ItemDesTextSpa;

            GUI_TextsBase = GUI_Texts;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogSpa;
            }
        }
        else
        {
            // Any language not matched above, for example a device set to Dutch, falls back to the
            // full English set.
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;

            inGameTextBase = inGameTextEng;

            catDesTextBase = catDesTextEng;

            ItemDesTextBase = ItemDesTextEng;

            GUI_TextsBase = GUI_Texts_ENG;

            if (GameControll.instance.gameTutorial != null)
            {
                tutorialWoolyDialogBase = GameControll.instance.gameTutorial.tutorialWoolyDialogEng;
            }
        }
        // The achievement progress and claim arrays are loaded each time the language is applied.
        achivements = PlayerPrefsX.GetIntArray("Achivements");
        achivementsClaim = PlayerPrefsX.GetIntArray("AchivementsClaim");
        // A missing array, or one shorter than achivementAvailable, is replaced by a zero-filled
        // array of that length and saved at once. Any values the shorter array held are lost. An
        // array that is already long enough, or longer, is kept as it is.
        if (achivements == null || achivements.Length < achivementAvailable)
        {
            achivements = new int[achivementAvailable];
            PlayerPrefsX.SetIntArray("Achivements", achivements);
        }
        if (achivementsClaim == null || achivementsClaim.Length < achivementAvailable)
        {
            achivementsClaim = new int[achivementAvailable];
            PlayerPrefsX.SetIntArray("AchivementsClaim", achivementsClaim);
        }
    }

    /// <summary>
    /// Picks and parses the tower template for GameControll.instance.level, then derives the grid
    /// row count, star thresholds, HUD star marker positions and arcade mode from it. If no asset
    /// is found under the chosen name, none of these are updated and findTowerTemplate is not set
    /// here.
    /// </summary>
    public void readTowerTemplate()
    {
        // Ends up holding whichever TextAsset the branches below load. It is null when
        // Resources.Load finds no asset or the asset is not a TextAsset, because of the as cast.
        TextAsset towerData;

        // The file name prefix depends on the gameplay type first, then on whether the level is a
        // special event or a DLC map. The level number is appended after " - ".
        if (GameControll.instance.typeGameplay == GameControll.gamplayType.Conquer)
        {
            if (GameControll.instance.specialEvent)
            {
                // Special event checks come before dlcMap, so a level flagged as both loads the
                // special event template.
                towerData = Resources.Load("TowerTemplates/tcse1 - " + GameControll.instance.level, typeof(TextAsset)) as TextAsset;
            }
            else if (GameControll.instance.dlcMap)
            {
                towerData = Resources.Load("TowerTemplates/tcdlc1 - " + GameControll.instance.level, typeof(TextAsset)) as TextAsset;
            }
            else
            {
                towerData = Resources.Load("TowerTemplates/tc1 - " + GameControll.instance.level, typeof(TextAsset)) as TextAsset;
            }
            
        }
        else
        {
            if (GameControll.instance.specialEvent)
            {
                towerData = Resources.Load("TowerTemplates/tdse1 - " + GameControll.instance.level, typeof(TextAsset)) as TextAsset;
            }
            else if(GameControll.instance.dlcMap)
            {
                towerData = Resources.Load("TowerTemplates/tddlc1 - " + GameControll.instance.level, typeof(TextAsset)) as TextAsset;
            }
            else
            {
                // Levels numbered 10000 and up choose one of several template variants at random.
                // The highest possible suffix grows with the player's maxLevel.
                if(GameControll.instance.level >= 10000)
                {
                    // For a maxLevel up to 20 the value stays 0, so only the unsuffixed template
                    // is used. Above that, the float Range upper bound is inclusive and the result
                    // is rounded to the nearest integer. For example, with maxLevel 100, Range(0,
                    // 2f) might return 1.3, which rounds to 1 and loads the "a" variant. The end
                    // values 0 and the top bound are each reached only through half a rounding
                    // interval.
                    float mode = 0;
                    if(GameControll.instance.maxLevel <= 20)
                    {
                        mode = 0;
                    }
                    else if (GameControll.instance.maxLevel <= 60)
                    {
                        mode = UnityEngine.Random.Range(0, 1f);
                    }
                    else if (GameControll.instance.maxLevel <= 160)
                    {
                        mode = UnityEngine.Random.Range(0, 2f);
                    }
                    else if (GameControll.instance.maxLevel <= 220)
                    {
                        mode = UnityEngine.Random.Range(0, 3f);
                    }
                    else if (GameControll.instance.maxLevel <= 700)
                    {
                        mode = UnityEngine.Random.Range(0, 4f);
                    }
                    else if (GameControll.instance.maxLevel <= 750)
                    {
                        mode = UnityEngine.Random.Range(0, 5f);
                    }
                    else if (GameControll.instance.maxLevel <= 800)
                    {
                        mode = UnityEngine.Random.Range(0, 6f);
                    }
                    else
                    {
                        mode = UnityEngine.Random.Range(0, 6f);
                    }
                    // The rounded value picks the suffix: 0 has none and 1 to 6 append "a" to "f".
                    // The top bands (maxLevel over 750) can reach "f".
                    switch (Mathf.RoundToInt(mode))
                    {
                        case (0):
                            towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level, typeof(TextAsset)) as TextAsset;
                            Debug.Log("LEVEL ENDLESS");
                            break;
                        case (1):
                            towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level + "a", typeof(TextAsset)) as TextAsset;
                            Debug.Log("LEVEL ENDLESS A");
                            break;
                        case (2):
                            towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level + "b", typeof(TextAsset)) as TextAsset;
                            Debug.Log("LEVEL ENDLESS B");
                            break;
                        case (3):
                            towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level + "c", typeof(TextAsset)) as TextAsset;
                            Debug.Log("LEVEL ENDLESS C");
                            break;
                        case (4):
                            towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level + "d", typeof(TextAsset)) as TextAsset;
                            Debug.Log("LEVEL ENDLESS D");
                            break;
                        case (5):
                            towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level + "e", typeof(TextAsset)) as TextAsset;
                            Debug.Log("LEVEL ENDLESS E");
                            break;
                        case (6):
                            towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level + "f", typeof(TextAsset)) as TextAsset;
                            Debug.Log("LEVEL ENDLESS F");
                            break;
                        default:
                            towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level, typeof(TextAsset)) as TextAsset;
                            Debug.Log("LEVEL ENDLESS");
                            break;
                    }

                }
                else
                {
                    // Normal levels below 10000 first try a "b" variant that may only be played a
                    // limited number of times. The count is stored in PlayerPrefs under the same
                    // name as the asset.
                    int towerGridTmp = 0;
                    int towerCount = 0;
                    towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level + "b", typeof(TextAsset)) as TextAsset;
                    if (towerData != null)
                    {
                        // The "b" grid is parsed here only to read its play limit. The grid is
                        // parsed again further down from whichever template is finally kept.
                        castToInt(CSVReader.readCSV(towerData.text));
                        // Cell [2, 0] of the "b" template holds how many times that variant may be
                        // used.
                        towerGridTmp = towerTemplateGrid[2, 0];
                        towerCount = PlayerPrefs.GetInt("td1 - " + GameControll.instance.level + "b");
                        if (towerCount < towerGridTmp)
                        {
                            // The counter is raised before the fallback check, but that check uses
                            // towerCount, read before the increment. For example, with a limit of
                            // 3 the first three loads read counts 0, 1 and 2, keep "b" and leave
                            // the counter at 3. From the fourth load on, 3 is not less than 3, so
                            // the counter stays at 3 and the plain template is used.
                            PlayerPrefs.SetInt("td1 - " + GameControll.instance.level + "b", towerCount + 1);
                        }
                    }

                    // Falls back to the unsuffixed template when there is no "b" asset or its
                    // limit has been reached. A limit of 0 sends every load to the plain template.
                    if (towerData == null || towerCount >= towerGridTmp)
                    {
                        towerData = Resources.Load("TowerTemplates/td1 - " + GameControll.instance.level, typeof(TextAsset)) as TextAsset;
                    }
                }
                
            }
            
        }

        if (towerData != null)
        {
            // Parses the final template into towerTemplateGrid, replacing any grid parsed earlier
            // from the "b" check.
            castToInt(CSVReader.readCSV(towerData.text));
            findTowerTemplate = true;


            // Length of the 2-D grid counts every cell, so dividing by the column count gives the
            // number of rows. For example, 90 cells with 9 columns give 10 rows.
            rowCountTmp = Mathf.CeilToInt(towerTemplateGrid.Length / GameControll.instance.towerControll.getCol());

            // Star point data is loaded before the three per-level thresholds are read from it.
            loadStarPoints();
            star1 = readStarPointsForLevel(1, GameControll.instance.level);
            star2 = readStarPointsForLevel(2, GameControll.instance.level);
            star3 = readStarPointsForLevel(3, GameControll.instance.level);
            // The slider runs from its minimum up to the three-star score.
            GameControll.instance.cameraControll.gameHuds.starSliderBar.maxValue = star3;
            // Each marker's x is star * 64 / star3 - 31, which maps scores from 0 to star3 onto x
            // positions -31 to 33. For example, star1 = 500 and star3 = 2000 gives 500 * 64 / 2000
            // = 16, then 16 - 31 = -15. Only x changes; the marker's y and z are kept.
            GameControll.instance.cameraControll.gameHuds.starSlider1.transform.localPosition = new Vector3(star1 * 64/star3 - 31,GameControll.instance.cameraControll.gameHuds.starSlider1.transform.localPosition.y,GameControll.instance.cameraControll.gameHuds.starSlider1.transform.localPosition.z);
            GameControll.instance.cameraControll.gameHuds.starSlider2.transform.localPosition = new Vector3(star2 * 64 / star3 - 31, GameControll.instance.cameraControll.gameHuds.starSlider2.transform.localPosition.y, GameControll.instance.cameraControll.gameHuds.starSlider2.transform.localPosition.z);

            // Reads the arcade setting from the template data and truncates it to an int.
            GameControll.instance.arcadeMode = (int)getTemplateData("arcade");
            // Values above 2 are reset to 0, so the mode stays within 0 to 2 unless the template
            // gives a negative number.
            if (GameControll.instance.arcadeMode > 2)
            {
                GameControll.instance.arcadeMode = 0;
            }
        }

    }

    /// <summary>
    /// Copies every win condition of the current level into setWinCondition, with each value
    /// truncated to an int. The key list matches resetConditions.
    /// </summary>
    public void loadWinConditions ()
    {
		// Fills color1 to color7 from the level keys c1 to c7, read through getDataForLevelDefend
		// rather than getConditionForLevelDefend.
		for (int a = 0; a < 7; a++)
        {
            setWinCondition("color" + (a + 1), (int)getDataForLevelDefend("c" + (a + 1)));
		}
        setWinCondition("bubbles", (int)getConditionForLevelDefend("bubbles"));
        setWinCondition("balls", (int)getConditionForLevelDefend("balls"));
        setWinCondition("ices", (int)getConditionForLevelDefend("ices"));
        setWinCondition("jails", (int)getConditionForLevelDefend("jails"));
        setWinCondition("legos", (int)getConditionForLevelDefend("legos"));
        setWinCondition("colorLegos", (int)getConditionForLevelDefend("colorLegos"));
        setWinCondition("prisoners", (int)getConditionForLevelDefend("prisoners"));
        setWinCondition("moneyBoxs", (int)getConditionForLevelDefend("moneyBoxs"));
        setWinCondition("pup1", (int)getConditionForLevelDefend("pup1"));
        setWinCondition("pup2", (int)getConditionForLevelDefend("pup2"));
        setWinCondition("pup3", (int)getConditionForLevelDefend("pup3"));
        setWinCondition("chars", (int)getConditionForLevelDefend("chars"));
        // color6 and color7 are set a second time here, after the loop, this time from
        // getConditionForLevelDefend with the keys c6 and c7.
        setWinCondition("color6", (int)getConditionForLevelDefend("c6"));
        setWinCondition("color7", (int)getConditionForLevelDefend("c7"));
        setWinCondition("bbombs", (int)getConditionForLevelDefend("bbombs"));
        setWinCondition("bchameleons", (int)getConditionForLevelDefend("bchameleons"));
        setWinCondition("randBlocks", (int)getConditionForLevelDefend("randBlocks"));
        setWinCondition("randObjects", (int)getConditionForLevelDefend("randObjects"));
        setWinCondition("toasters", (int)getConditionForLevelDefend("toasters"));
        setWinCondition("voodieJails", (int)getConditionForLevelDefend("voodieJails"));
        setWinCondition("poolColors", (int)getConditionForLevelDefend("poolColors"));
        setWinCondition("sewingMachines", (int)getConditionForLevelDefend("sewingMachines"));
        setWinCondition("sandClocks", (int)getConditionForLevelDefend("sandClocks"));
        setWinCondition("secuencers", (int)getConditionForLevelDefend("secuencers"));
        setWinCondition("magnets", (int)getConditionForLevelDefend("magnets"));
        setWinCondition("matchers", (int)getConditionForLevelDefend("matchers"));
        setWinCondition("ballons", (int)getConditionForLevelDefend("ballons"));
        setWinCondition("laserManuals", (int)getConditionForLevelDefend("laserManuals"));
        setWinCondition("randomSecuencers", (int)getConditionForLevelDefend("randomSecuencers"));
        setWinCondition("voodieBallons", (int)getConditionForLevelDefend("voodieBallons"));
        setWinCondition("randBObjects", (int)getConditionForLevelDefend("randBObjects"));
        setWinCondition("flyingVoodies", (int)getConditionForLevelDefend("flyingVoodies"));
        setWinCondition("rewards", (int)getConditionForLevelDefend("rewards"));
        setWinCondition("moles", (int)getConditionForLevelDefend("moles"));
        setWinCondition("clams", (int)getConditionForLevelDefend("clams"));
        setWinCondition("targets", (int)getConditionForLevelDefend("targets"));
        setWinCondition("jellys", (int)getConditionForLevelDefend("jellys"));
        setWinCondition("ufos", (int)getConditionForLevelDefend("ufos"));
        setWinCondition("curtains", (int)getConditionForLevelDefend("curtains"));
        setWinCondition("honeyCombs", (int)getConditionForLevelDefend("honeyCombs"));
        setWinCondition("lightSeries", (int)getConditionForLevelDefend("lightSeries"));
    }

    /// <summary>
    /// Writes -1 to every condition key that loadWinConditions sets, so each key loaded there is
    /// overwritten. A new condition key has to be added to both methods to stay in step.
    /// </summary>
    public void resetConditions ()
    {
        for (int a = 0; a < 7; a++)
        {
            setWinCondition("color" + (a + 1), -1);
        }
        setWinCondition("bubbles", -1);
        setWinCondition("balls", -1);
        setWinCondition("ices", -1);
        setWinCondition("jails", -1);
        setWinCondition("legos", -1);
        setWinCondition("colorLegos", -1);
        setWinCondition("prisoners", -1);
        setWinCondition("moneyBoxs", -1);
        setWinCondition("pup1", -1);
        setWinCondition("pup2", -1);
        setWinCondition("pup3", -1);
        setWinCondition("chars", -1);
        setWinCondition("color6", -1);
        setWinCondition("color7", -1);
        setWinCondition("bbombs", -1);
        setWinCondition("bchameleons", -1);
        setWinCondition("randBlocks", -1);
        setWinCondition("randObjects", -1);
        setWinCondition("toasters", -1);
        setWinCondition("voodieJails", -1);
        setWinCondition("poolColors", -1);
        setWinCondition("sewingMachines", -1);
        setWinCondition("sandClocks", -1);
        setWinCondition("secuencers", -1);
        setWinCondition("magnets", -1);
        setWinCondition("matchers", -1);
        setWinCondition("ballons", -1);
        setWinCondition("laserManuals", -1);
        setWinCondition("randomSecuencers", -1);
        setWinCondition("voodieBallons", -1);
        setWinCondition("randBObjects", -1);
        setWinCondition("flyingVoodies", -1);
        setWinCondition("rewards", -1);
        setWinCondition("moles", -1);
        setWinCondition("clams", -1);
        setWinCondition("targets", -1);
        setWinCondition("jellys", -1);
        setWinCondition("ufos", -1);
        setWinCondition("curtains", -1);
        setWinCondition("honeyCombs", -1);
        setWinCondition("lightSeries", -1);
    }
}
