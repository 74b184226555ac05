/*
 * Keeps the game's shared data component: localized text tables, a few grid and cell-value fields,
 * and a persistent achievement system. Awake picks one language and points the private *Base
 * fields at that language's tutorial, dialog, in-game, description and GUI tables, then loads or
 * creates the achievement arrays through initAchivements. Gameplay code calls the achivement*
 * methods when events occur; each one checks that the arrays are loaded and that any active
 * tutorial allows achievements. It then advances one or more counters in achivements, opens the
 * achievement window through addCoins when a counter reaches its target, and saves the array to
 * PlayerPrefsX. A parallel achivementsClaim array tracks claim state and is read and advanced by
 * getNextAchivementIndex and claimNextAchivement.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public partial class DataBase : MonoBehaviour
{
    #region Public Variables
    public bool nextLevelAvalible;
    public int consumeChars;
    public Dictionary<string, int> dicChars;
    /// <summary>
    /// Private string-keyed table that starts out empty.
    /// </summary>
    private Dictionary<string, CharClass> dicCharsMine = new Dictionary<string, CharClass>();
    [HideInInspector]
    public SystemLanguage osLang;
    /// <summary>
    /// Two-dimensional integer grid, together with starTemplateGrid below.
    /// </summary>
    public int[,] towerTemplateGrid;
    public int[,] starTemplateGrid;
    public bool findTowerTemplate;
    public int rowCountTmp;
    /// <summary>
    /// Small private integer settings kept next to the grid fields.
    /// </summary>
    private int reservedRows = 2;
    private int maxGridHeight = 8;
    private int booleanIsCondition = 2;
    [HideInInspector]
    public int blockValue = 11;
    [HideInInspector]
    public int star1 = 12;
    [HideInInspector]
    public int star2 = 13;
    [HideInInspector]
    public int star3 = 14;
    [HideInInspector]
    public int[] charSpawners = { 11, 12, 13, 14, 17, 18, 19, 20, 21, 22, 23, 24, 25, 56, 57, 58, 59 };
    [HideInInspector]
    public int[] achivements;
    [HideInInspector]
    public int[] achivementsClaim;
    #endregion

    #region Boosters Info
    public Hashtable winConditions;
    public Hashtable frecuencyConditions;
    public Hashtable frecuencyInterval;
    public Hashtable looseConditions;
    #endregion

    #region Level Conditions
    public Hashtable[] levelsConquerData;
    public Hashtable[] levelsDefendData;
    #endregion

    #region Tutorial Data
    /// <summary>
    /// Tutorial tables; Awake copies one of these into tutorialsDataBase.
    /// </summary>
    public Hashtable tutorialsData;
    public Hashtable tutorialsDataENG;

    #endregion
    #region DialogData Data

    public Hashtable tutorialWoolyDialogBase;
    /// <summary>
    /// Tutorial dialog tables; Awake copies one of these into tutorialsDialogBase.
    /// </summary>
    public Hashtable tutorialsDialog;
    public Hashtable tutorialsDialogENG;
    #endregion



    #region CatDescription TEXTS
    /// <summary>
    /// Per-language description tables, one per field; Awake copies the one matching osLang into
    /// catDesTextBase.
    /// </summary>
    public Hashtable catDesTextSpa;
    public Hashtable catDesTextEng;
    public Hashtable catDesTextRus;
    public Hashtable catDesTextFre;
    public Hashtable catDesTextPor;
    public Hashtable catDesTextIta;
    public Hashtable catDesTextDeu;
    public Hashtable catDesTextSimCh;
    public Hashtable catDesTextTraCh;
    public Hashtable catDesTextTha;
    public Hashtable catDesTextHin;
    public Hashtable catDesTextJap;
    public Hashtable catDesTextKor;
    public Hashtable catDesTextMal;
    #endregion



    #region ItemDescription TEXTS
    /// <summary>
    /// Per-language item description tables; Awake copies the matching one into ItemDesTextBase.
    /// </summary>
    public Hashtable ItemDesTextSpa;
    public Hashtable ItemDesTextEng;
    public Hashtable ItemDesTextRus;
    public Hashtable ItemDesTextFre;
    public Hashtable ItemDesTextPor;
    public Hashtable ItemDesTextIta;
    public Hashtable ItemDesTextDeu;
    public Hashtable ItemDesTextJap;
    public Hashtable ItemDesTextKor;
    public Hashtable ItemDesTextSimCh;
    public Hashtable ItemDesTextTraCh;
    public Hashtable ItemDesTextTha;
    public Hashtable ItemDesTextMal;
    #endregion

    #region InGameT EXTS
    /// <summary>
    /// Per-language in-game text tables; Awake copies the matching one into inGameTextBase.
    /// </summary>
    public Hashtable inGameTextSpa;
    public Hashtable inGameTextEng;
    public Hashtable inGameTextRus;
    public Hashtable inGameTextFre;
    public Hashtable inGameTextPor;
    public Hashtable inGameTextIta;
    public Hashtable inGameTextDeu;
    public Hashtable inGameTextJap;
    public Hashtable inGameTextKor;
    public Hashtable inGameTextSimCh;
    public Hashtable inGameTextTraCh;
    public Hashtable inGameTextTha;
    public Hashtable inGameTextMal;
    #endregion
    /// <summary>
    /// Length that initAchivements gives both achievement arrays, so valid indexes run from 0 to
    /// 51.
    /// </summary>
    private int achivementAvailable = 52;
    /// <summary>
    /// Reward amount per achievement index, passed to addCoins when a counter reaches its target.
    /// It has 49 entries (indexes 0 to 48), so indexes 49 to 51 go through achivementReward, which
    /// returns 0 past the end.
    /// </summary>
    [HideInInspector]
    private int[] achivementRewards = { 25, 50, 75, 50, 50, 125, 250, 500, 25, 25, 75, 125, 75, 150, 200, 200, 500, 500, 1500, 100, 300,300,1000,500,500,2000,50,700,1500,1000,2000,2000,2000,2000,1500,1500,2000,2000,2000,3000,3000,5000,5000,5000,2000,2500,2500,2500,5000 };
    /// <summary>
    /// Target value per achievement index, used by achivementGranted, achivementStatus and
    /// achivementMaxVal; 49 entries, indexes 0 to 48.
    /// </summary>
    [HideInInspector]
    public int[] achivementReachValue = { 50, 100, 250, 200, 450, 100, 250, 500, 1, 1, 15, 30, 1, 1, 1, 5, 10, 5, 10, 300, 3, 2, 1, 1, 10, 1, 40, 30, 20, 10, 5, 450, 120, 90, 60, 30, 1, 1, 1, 1, 100, 75, 50, 400, 500, 600, 700, 800, 900 };
    /// <summary>
    /// Sixteen Russian strings, index-aligned with the sixteen English strings in optionsENG.
    /// </summary>
    public string[] options ={ "Доброд", "Проблемный", "Магический", "Золотой", "Штормовой", "Вулканический", "Радужный", "Одинокий", "Глютоновый",
      "Нежный", "Озорной", "Лунный", "Грозный", "Рыбный", "Мохнатый", "Хайповый"};

    public string[] optionsENG ={ "Good", "Problematic", "Magical", "Golden", "Stormy", "Volcanic", "Rainbow", "Lonely", "Glutenous",
      "Friendly", "Naughty", "Lunar", "Terrible", "Fishy", "Fluffy" , "Hype"};
    //Global Options (Idioma)
    public Hashtable GUI_Texts;
    /// <summary>
    /// GUI text tables per language; Awake copies one into GUI_TextsBase. Some languages share a
    /// table, for example both Chinese variants use GUI_TextsZH.
    /// </summary>
    public Hashtable GUI_Texts_ENG;
    public Hashtable GUI_Texts_RU;
    public Hashtable GUI_Texts_FR;
    public Hashtable GUI_Texts_PR;
    public Hashtable GUI_Texts_IT;
    public Hashtable GUI_Texts_DE;
    public Hashtable GUI_TextsZH;
    public Hashtable GUI_TextsHI;
    public Hashtable GUI_TextsJAP;
    public Hashtable GUI_TextsCOR;

    #region Extras
    /// <summary>
    /// Active-language tables chosen in Awake; they point at the same Hashtable instances as the
    /// per-language fields and are not copies.
    /// </summary>
    private Hashtable tutorialsDataBase, inGameTextBase, catDesTextBase, ItemDesTextBase, GUI_TextsBase;
    public Hashtable tutorialsDialogBase;
    #endregion

    #region Behaviour Functions
    /// <summary>
    /// True when the stored counter has reached or passed its target in achivementReachValue.
    /// Example: achivements[0] = 50 against target 50 gives true, and 49 gives false. Returns false
    /// while the arrays are not yet loaded.
    /// </summary>
    public bool achivementGranted(int achivementIndex)
    {
        if(achivements != null)
        if (achivements[achivementIndex] >= achivementReachValue[achivementIndex])
                return true;

        return false;
    }

    /// <summary>
    /// Builds a progress label as "current/target", for example "3/5" for index 15 with three
    /// shares. Returns an empty string before the arrays load.
    /// </summary>
    public string achivementStatus(int achivementIndex)
    {
        if (achivements != null)
            return achivements[achivementIndex] + "/" + achivementReachValue[achivementIndex];
        else
            return "";
    }

    /// <summary>
    /// Returns the target for the index, or 1 when the arrays are not loaded, so callers always get
    /// a maximum above zero.
    /// </summary>
    public int achivementMaxVal(int achivementIndex)
    {
        if (achivements != null)
            return achivementReachValue[achivementIndex];
        else
            return 1;
    }
    /// <summary>
    /// Returns the stored progress for the index, or 0 when the arrays are not loaded.
    /// </summary>
    public int achivementCurrentVal(int achivementIndex)
    {
        if (achivements != null)
            return achivements[achivementIndex];
        else
            return 0;
    }
    
    /// <summary>
    /// Editor context-menu entry that opens the achievement window for index 0 through addCoins.
    /// </summary>
    [ContextMenu("forceAchivementWindow")]
    public void forceAchivementWindow()
    {
        addCoins(0, 0);
    }

    /// <summary>
    /// Every achievement that completes passes through here. If the camera controller exists, it
    /// opens the HUD description window for indexAchivement; either way, it logs the index.
    /// </summary>
    public void addCoins(int coinsToAdd, int indexAchivement)
    {
        if (GameControll.instance.cameraControll != null)
            GameControll.instance.cameraControll.gameHuds.showAchivementDescriptionWindow(indexAchivement);

        Debug.Log("WIN ACHIVEMENT " + indexAchivement);
    }
    /// <summary>
    /// Scans achivementsClaim in index order and returns the first index whose state is 1, or -1 if
    /// none. It reads the array without a null check, so initAchivements must have run.
    /// </summary>
    public int getNextAchivementIndex()
    {
        Debug.Log("ASK ACHIVEMENT " + achivementsClaim);
        // Only the first matching index is returned, so several pending entries come back one per
        // call.
        for (int i = 0; i < achivementsClaim.Length; i++)
            if (achivementsClaim[i] == 1)
            {
                Debug.Log("CLAIM ACHIVEMENT " + i);
                return i;
            }

        return -1;
    }
    /// <summary>
    /// Advances the first entry holding 1 to 2 and saves the whole claim array. It stops after one
    /// entry, so after getNextAchivementIndex it acts on the same index as long as nothing changed
    /// in between.
    /// </summary>
    public void claimNextAchivement()
    {
        for(int i = 0; i < achivementsClaim.Length; i++)
            if (achivementsClaim[i] == 1)
            {
                achivementsClaim[i] += 1;
                PlayerPrefsX.SetIntArray("AchivementsClaim", achivementsClaim);
                Debug.Log("CLAIM ACHIVEMENT " + i);
                return;
            }
    }
    /// <summary>
    /// Counts one use: index 21 climbs toward 7 and index 23 toward 1, and each opens the window
    /// exactly when it reaches its target. Each counter is capped by its own guard, so calls after
    /// completion change nothing and save nothing.
    /// </summary>
    public void achivementUseRoulete()
    {
        if (achivements != null)
        {
            // Same gate as all updaters below: achievements count when there is no tutorial object
            // or when the tutorial sets allowAchievements.
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[21] < 7)
                {
                    achivements[21] += 1;
                    if (achivements[21] == 7)
                        addCoins(achivementRewards[21], 21);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[23] < 1)
                {
                    achivements[23] += 1;
                    if (achivements[23] == 1)
                        addCoins(achivementRewards[23], 23);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                
            }
        }
    }
    /// <summary>
    /// Sets seven star counters to the star total, each capped at its own limit (300, 150, 120,
    /// 100, 90, 60, 30), and opens no window. Example: newStars = 95 gives indexes 19, 47, 43 and
    /// 20 the value 95, and indexes 40, 36 and 28 the values 90, 60 and 30. Because it assigns
    /// rather than adds, it can also lower a counter.
    /// </summary>
    public void achivementSincStars(int newStars)
    {
        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (newStars < 300)
                    achivements[19] = newStars;
                else
                    achivements[19] = 300;
                if (newStars < 150)
                    achivements[47] = newStars;
                else
                    achivements[47] = 150;
                if (newStars < 120)
                    achivements[43] = newStars;
                else
                    achivements[43] = 120;
                if (newStars < 100)
                    achivements[20] = newStars;
                else
                    achivements[20] = 100;
                if (newStars < 90)
                    achivements[40] = newStars;
                else
                    achivements[40] = 90;
                if (newStars < 60)
                    achivements[36] = newStars;
                else
                    achivements[36] = 60;
                if (newStars < 30)
                    achivements[28] = newStars;
                else
                    achivements[28] = 30;

                // Saves once after all seven assignments, and only when the gate passed.
                PlayerPrefsX.SetIntArray("Achivements", achivements);
            }
        }
    }
    /// <summary>
    /// Adds newStars to the same seven counters one step at a time, stopping each at its cap, and
    /// opens the window only on the call that lands exactly on the cap. Example: achivements[28] =
    /// 25 and newStars = 10 gives five increments, the value 30 and the window for 28. A counter
    /// already at its cap is skipped, with no window and no save.
    /// </summary>
    public void achivementAddStar(int newStars)
    {
        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[19] < 300)
                {
                    // Adding one at a time while checking the cap keeps the counter from passing
                    // its limit, so the equality test after the loop still detects completion. A
                    // zero or negative newStars adds nothing.
                    for (int i = 0; i < newStars; i++)
                    {
                        if (achivements[19] < 300)
                            achivements[19] += 1;
                    }
                    if (achivements[19] == 300)
                        addCoins(achivementRewards[19], 19);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[47] < 150)
                {
                    for (int i = 0; i < newStars; i++)
                    {
                        if (achivements[47] < 150)
                            achivements[47] += 1;
                    }
                    if (achivements[47] == 150)
                        addCoins(achivementRewards[47], 47);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[43] < 120)
                {
                    for (int i = 0; i < newStars; i++)
                    {
                        if (achivements[43] < 120)
                            achivements[43] += 1;
                    }
                    if (achivements[43] == 120)
                        addCoins(achivementRewards[43], 43);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[20] < 100)
                {
                    for (int i = 0; i < newStars; i++)
                    {
                        if (achivements[20] < 100)
                            achivements[20] += 1;
                    }
                    if (achivements[20] == 100)
                        addCoins(achivementRewards[20], 20);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[40] < 90)
                {
                    for (int i = 0; i < newStars; i++)
                    {
                        if (achivements[40] < 90)
                            achivements[40] += 1;
                    }
                    if (achivements[40] == 90)
                        addCoins(achivementRewards[40], 40);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[36] < 60)
                {
                    for (int i = 0; i < newStars; i++)
                    {
                        if (achivements[36] < 60)
                            achivements[36] += 1;
                    }
                    if (achivements[36] == 60)
                        addCoins(achivementRewards[36], 36);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[28] < 30)
                {
                    for (int i = 0; i < newStars; i++)
                    {
                        if (achivements[28] < 30)
                            achivements[28] += 1;
                    }
                    if (achivements[28] == 30)
                        addCoins(achivementRewards[28], 28);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }

            }
        }
    }
    /// <summary>
    /// Stores the friend count for index 18, capped at 3, and opens the window when the count
    /// reaches 3. It then always passes the same count to achivement2FriendsReach70, which passes
    /// it on to achivementPlayWithFiveFriends, so one call updates indexes 18, 17 and 16.
    /// </summary>
    public void achivement3FriendsReach150(int friends)
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                // Once the counter holds 3, this block is skipped, so the window cannot open
                // twice. Below 3 the counter takes the latest count, even a lower one.
                if (achivements[18] < 3)
                {
                    if (friends >= 3)
                    {
                        achivements[18] = 3;
                        addCoins(achivementRewards[18], 18);
                    }
                    else
                        achivements[18] = friends;

                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }

                achivement2FriendsReach70(friends);
            }
        }
    }
    /// <summary>
    /// Same pattern as the three-friend check, with target 2 on index 17, then forwards the count
    /// to achivementPlayWithFiveFriends.
    /// </summary>
    public void achivement2FriendsReach70(int friends)
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[17] < 2)
                {
                    if (friends >= 2)
                    {
                        achivements[17] = 2;
                        addCoins(achivementRewards[17], 17);
                    }
                    else
                        achivements[17] = friends;

                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }

                achivementPlayWithFiveFriends(friends);
            }
        }

    }

    /// <summary>
    /// Records the friend count on GameControll before any null or tutorial check, so it is stored
    /// even when achievements are not loaded. Index 16 stores the count capped at 5; reaching 5
    /// opens the window and calls GameControll.afInvite.
    /// </summary>
    public void achivementPlayWithFiveFriends(int friends)
    {
        GameControll.instance.friendCount = friends;

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[16] < 5)
                {
                    if (friends >= 5)
                    {
                        achivements[16] = 5;
                        addCoins(achivementRewards[16], 16);
                        GameControll.instance.afInvite();
                    }
                    else
                        achivements[16] = friends;

                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// Counts one share on index 15 up to 5; the fifth share opens the window and also calls
    /// GameControll.afShare with "INGAME".
    /// </summary>
    public void achivementShareScore()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[15] < 5)
                {
                    achivements[15] += 1;
                    if (achivements[15] == 5)
                    {
                        addCoins(achivementRewards[15], 15);
                        GameControll.instance.afShare("INGAME");
                    }
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// Counts one lives send on index 14 up to 10 and opens the window at the tenth.
    /// </summary>
    public void achivementSendLives()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[14] < 10)
                {
                    achivements[14] += 1;
                    if (achivements[14] == 10)
                        addCoins(achivementRewards[14], 14);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// One-time achievement: sets index 13 straight to 1, so the first qualifying call opens the
    /// window and later calls are skipped by the guard.
    /// </summary>
    public void achivementSendInvitation()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[13] < 1)
                {
                    achivements[13] = 1;
                    if (achivements[13] == 1)
                        addCoins(achivementRewards[13], 13);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// One-time achievement on index 12, in the same form as achivementSendInvitation.
    /// </summary>
    public void achivementBuyLives()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[12] < 1)
                {
                    achivements[12] = 1;
                    if (achivements[12] == 1)
                        addCoins(achivementRewards[12], 12);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// Sets index 11 straight to its target of 4 in a single call rather than counting, so the
    /// first qualifying call completes it.
    /// </summary>
    public void achivementFourPowerUps()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[11] < 4)
                {
                    achivements[11] = 4;
                    if (achivements[11] == 4)
                        addCoins(achivementRewards[11], 11);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// Counts index 10 up to 15 and marks one-time index 30; the first call completes index 30 and
    /// the fifteenth completes index 10.
    /// </summary>
    public void achivementAddAirDrier()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[10] < 15)
                {
                    achivements[10] += 1;
                    if (achivements[10] == 15)
                        addCoins(achivementRewards[10], 10);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[30] < 1)
                {
                    achivements[30] += 1;
                    if (achivements[30] == 1)
                        addCoins(achivementRewards[30], 30);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// Counts index 9 up to 10 and completes one-time index 31 on the first call.
    /// </summary>
    public void achivementAddHammer()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[9] < 10)
                {
                    achivements[9] += 1;
                    if (achivements[9] == 10)
                        addCoins(achivementRewards[9], 9);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[31] < 1)
                {
                    achivements[31] += 1;
                    if (achivements[31] == 1)
                        addCoins(achivementRewards[31], 31);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// Counts index 8 up to 5 and completes one-time index 34 on the first call.
    /// </summary>
    public void achivementAddAirplane()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[8] < 5)
                {
                    achivements[8] += 1;
                    if (achivements[8] == 5)
                        addCoins(achivementRewards[8], 8);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[34] < 1)
                {
                    achivements[34] += 1;
                    if (achivements[34] == 1)
                        addCoins(achivementRewards[34], 34);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }
    /// <summary>
    /// One-time achievement on index 33, completed by the first qualifying call.
    /// </summary>
    public void achivementAddTNT()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[33] < 1)
                {
                    achivements[33] += 1;
                    if (achivements[33] == 1)
                        addCoins(achivementRewards[33], 33);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// One-time achievement on index 32, completed by the first qualifying call.
    /// </summary>
    public void achivementAddUnicorn()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[32] < 1)
                {
                    achivements[32] += 1;
                    if (achivements[32] == 1)
                        addCoins(achivementRewards[32], 32);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// One call advances four tiered counters at once: indexes 7, 6, 5 and 27 with targets 500,
    /// 250, 100 and 10. Each counter stops at its own target, so the 10th call completes index 27
    /// while the others keep counting.
    /// </summary>
    public void achivementAddPlushie()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[7] < 500)
                {
                    achivements[7] += 1;
                    if (achivements[7] == 500)
                        addCoins (achivementRewards[7], 7);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[6] < 250)
                {
                    achivements[6] += 1;
                    if (achivements[6] == 250)
                        addCoins(achivementRewards[6], 6);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[5] < 100)
                {
                    achivements[5] += 1;
                    if (achivements[5] == 100)
                        addCoins(achivementRewards[5], 5);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[27] < 10)
                {
                    achivements[27] += 1;
                    if (achivements[27] == 10)
                        addCoins(achivementRewards[27], 27);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// Advances six tiered counters per call: indexes 4, 3, 41, 38, 37 and 26 toward 450, 200, 100,
    /// 75, 50 and 10. Each saves and opens its window on its own.
    /// </summary>
    public void achivementAddVoodie()
    {

        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (achivements[4] < 450)
                {
                    achivements[4] += 1;
                    if (achivements[4] == 450)
                        addCoins(achivementRewards[4], 4);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[3] < 200)
                {
                    achivements[3] += 1;
                    if (achivements[3] == 200)
                        addCoins(achivementRewards[3], 3);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[41] < 100)
                {
                    achivements[41] += 1;
                    if (achivements[41] == 100)
                        addCoins(achivementRewards[41], 41);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[38] < 75)
                {
                    achivements[38] += 1;
                    if (achivements[38] == 75)
                        addCoins(achivementRewards[38], 38);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[37] < 50)
                {
                    achivements[37] += 1;
                    if (achivements[37] == 50)
                        addCoins(achivementRewards[37], 37);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
                if (achivements[26] < 10)
                {
                    achivements[26] += 1;
                    if (achivements[26] == 10)
                        addCoins(achivementRewards[26], 26);
                    PlayerPrefsX.SetIntArray("Achivements", achivements);
                }
            }
        }
    }

    /// <summary>
    /// Reward lookup guarded by length: returns 0 for an index at or past the end of
    /// achivementRewards. Only the 700, 800 and 900 tiers use it; the others index the table
    /// directly.
    /// </summary>
    private int achivementReward(int achivementIndex)
    {
        if (achivementIndex < achivementRewards.Length)
            return achivementRewards[achivementIndex];
        return 0;
    }

    /// <summary>
    /// Marks every level tier whose threshold maxLevel meets, from 900 down to 5. A tier stores the
    /// threshold itself as its value and opens the window only if the stored value differed.
    /// Example: maxLevel = 60 sets indexes 0, 35, 29, 25, 24 and 22 to 50, 40, 30, 20, 10 and 5 and
    /// skips the higher tiers. Repeating the call opens nothing new, because the values already
    /// match.
    /// </summary>
    public void achivementReachLevel(int maxLevel)
    {
        if (achivements != null)
        {
            if (GameControll.instance.gameTutorial == null || GameControll.instance.gameTutorial.allowAchievements)
            {
                if (maxLevel >= 900)
                {
                    // Comparing for inequality instead of "less than" means any stored value other
                    // than the threshold, even a larger one, triggers the window again before
                    // being overwritten.
                    if (achivements[51] != 900)
                        addCoins(achivementReward(51), 51);
                    achivements[51] = 900;
                }
                if (maxLevel >= 800)
                {
                    if (achivements[50] != 800)
                        addCoins(achivementReward(50), 50);
                    achivements[50] = 800;
                }
                if (maxLevel >= 700)
                {
                    if (achivements[49] != 700)
                        addCoins(achivementReward(49), 49);
                    achivements[49] = 700;
                }
                if (maxLevel >= 600)
                {
                    if (achivements[48] != 600)
                        addCoins(achivementRewards[48], 48);
                    achivements[48] = 600;
                }
                if (maxLevel >= 500)
                {
                    if (achivements[46] != 500)
                        addCoins(achivementRewards[46], 46);
                    achivements[46] = 500;
                }
                if (maxLevel >= 400)
                {
                    if (achivements[44] != 400)
                        addCoins(achivementRewards[44], 44);
                    achivements[44] = 400;
                }
                if (maxLevel >= 300)
                {
                    if (achivements[42] != 300)
                        addCoins(achivementRewards[42], 42);
                    achivements[42] = 300;
                }
                if (maxLevel >= 250)
                {
                    if (achivements[2] != 250)
                        addCoins(achivementRewards[2], 2);
                    achivements[2] = 250;
                }
                if (maxLevel >= 100)
                {
                    if (achivements[1] != 100)
                        addCoins(achivementRewards[1], 1);
                    achivements[1] = 100;
                }
                if (maxLevel >= 75)
                {
                    if (achivements[39] != 75)
                        addCoins(achivementRewards[39], 39);
                    achivements[39] = 75;
                }
                if (maxLevel >= 50)
                {
                    if (achivements[0] != 50)
                        addCoins(achivementRewards[0], 0);
                    achivements[0] = 50;
                }
                if (maxLevel >= 40)
                {
                    if (achivements[35] != 40)
                        addCoins(achivementRewards[35], 35);
                    achivements[35] = 40;
                }
                if (maxLevel >= 30)
                {
                    if (achivements[29] != 30)
                        addCoins(achivementRewards[29], 29);
                    achivements[29] = 30;
                }
                if (maxLevel >= 20)
                {
                    if (achivements[25] != 20)
                        addCoins(achivementRewards[25], 25);
                    achivements[25] = 20;
                }
                if (maxLevel >= 10)
                {
                    if (achivements[24] != 10)
                        addCoins(achivementRewards[24], 24);
                    achivements[24] = 10;
                }
                if (maxLevel >= 5)
                {
                    if (achivements[22] != 5)
                        addCoins(achivementRewards[22], 22);
                    achivements[22] = 5;
                }

                // Saves once after all tiers, even when no threshold was met.
                PlayerPrefsX.SetIntArray("Achivements", achivements);
            }
        }
    }

    /// <summary>
    /// Runs when the component wakes: chooses osLang, points the six *Base tables at that language,
    /// and finally loads the achievement arrays. Until this runs, achivements is null, and every
    /// reader falls back to its null branch.
    /// </summary>
    void Awake()
    {
        // Spanish tables serve as the starting selection; the language branches below reassign all
        // six fields.
        tutorialsDataBase = tutorialsData;
        tutorialsDialogBase = tutorialsDialog;

        inGameTextBase = inGameTextSpa;
        catDesTextBase = catDesTextSpa;
        ItemDesTextBase = ItemDesTextSpa;
        GUI_TextsBase = GUI_Texts;

        // A stored DefaultLanguage of 0 (also what GetInt returns when the key is missing) forces
        // simplified Chinese. Any other value uses the SelectedLanguage index mapped below.
        if (PlayerPrefs.GetInt("DefaultLanguage") == 0)
            osLang = SystemLanguage.ChineseSimplified;
        else
            switch (PlayerPrefs.GetInt("SelectedLanguage"))
            {
                // Index-to-language mapping for SelectedLanguage: 0 English through 12 Catalan. An
                // index outside 0 to 12 leaves osLang at the value it already held.
                case 0: osLang = SystemLanguage.English; break;
                case 1: osLang = SystemLanguage.Spanish; break;
                case 2: osLang = SystemLanguage.French; break;
                case 3: osLang = SystemLanguage.Portuguese; break;
                case 4: osLang = SystemLanguage.Russian; break;
                case 5: osLang = SystemLanguage.ChineseSimplified; break;
                case 6: osLang = SystemLanguage.ChineseTraditional; break;
                case 7: osLang = SystemLanguage.Japanese; break;
                case 8: osLang = SystemLanguage.German; break;
                case 9: osLang = SystemLanguage.Italian; break;
                case 10: osLang = SystemLanguage.Korean; break;
                case 11: osLang = SystemLanguage.Thai; break;
                case 12: osLang = SystemLanguage.Catalan; break;
            }


        // Every branch, including the final fallback, uses the English tutorial and dialog tables.
        // Only the in-game, description and GUI tables differ by language.
        if (osLang == SystemLanguage.Russian)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextRus;
            catDesTextBase = catDesTextRus;
            ItemDesTextBase = ItemDesTextRus;
            GUI_TextsBase = GUI_Texts_RU;
        }
        else if (osLang == SystemLanguage.Korean)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextKor;
            catDesTextBase = catDesTextKor;
            ItemDesTextBase = ItemDesTextKor;
            GUI_TextsBase = GUI_TextsCOR;
        }
        else if (osLang == SystemLanguage.Japanese)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextJap;
            catDesTextBase = catDesTextJap;
            ItemDesTextBase = ItemDesTextJap;
            GUI_TextsBase = GUI_TextsJAP;
            
        }
        else if (osLang == SystemLanguage.ChineseSimplified)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextSimCh;
            catDesTextBase = catDesTextSimCh;
            ItemDesTextBase = ItemDesTextSimCh;
            GUI_TextsBase = GUI_TextsZH;
        }
        else if (osLang == SystemLanguage.ChineseTraditional)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextTraCh;
            catDesTextBase = catDesTextTraCh;
            ItemDesTextBase = ItemDesTextTraCh;
            // Traditional Chinese takes its own in-game and description tables but shares
            // GUI_TextsZH with simplified Chinese.
            GUI_TextsBase = GUI_TextsZH;
        }
        else if (osLang == SystemLanguage.German)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextDeu;
            catDesTextBase = catDesTextDeu;
            ItemDesTextBase = ItemDesTextDeu;
            GUI_TextsBase = GUI_Texts_DE;
        }
        else if (osLang == SystemLanguage.Italian)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextIta;
            catDesTextBase = catDesTextIta;
            ItemDesTextBase = ItemDesTextIta;
            GUI_TextsBase = GUI_Texts_IT;
        }
        else if (osLang == SystemLanguage.Portuguese)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextPor;
            catDesTextBase = catDesTextPor;
            ItemDesTextBase = ItemDesTextPor;
            GUI_TextsBase = GUI_Texts_PR;
        }
        else if (osLang == SystemLanguage.French)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextFre;
            catDesTextBase = catDesTextFre;
            ItemDesTextBase = ItemDesTextFre;
            GUI_TextsBase = GUI_Texts_FR;
        }
        else if (osLang == SystemLanguage.Thai)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextTha;
            catDesTextBase = catDesTextTha;
            ItemDesTextBase = ItemDesTextTha;
            // Thai has its own in-game and description tables but uses the English GUI table.
            GUI_TextsBase = GUI_Texts_ENG;
        }
        else if (osLang == SystemLanguage.Catalan)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextMal;
            catDesTextBase = catDesTextMal;
            ItemDesTextBase = ItemDesTextMal;
            // Catalan maps to the *Mal tables and the English GUI table.
            GUI_TextsBase = GUI_Texts_ENG;
        }
        else if (osLang == SystemLanguage.Spanish)
        {
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextSpa;
            catDesTextBase = catDesTextSpa;
            ItemDesTextBase = ItemDesTextSpa;
            GUI_TextsBase = GUI_Texts;
        }
        else
        {
            // Fallback for any language not matched above, including English, is the full English
            // set.
            tutorialsDataBase = tutorialsDataENG;

            tutorialsDialogBase = tutorialsDialogENG;
            inGameTextBase = inGameTextEng;
            catDesTextBase = catDesTextEng;
            ItemDesTextBase = ItemDesTextEng;
            GUI_TextsBase = GUI_Texts_ENG;
        }
        
        // Loading achievements last means all language fields are set before any achievement code
        // can open a window.
        initAchivements();
    }
    #endregion

    #region General Functions
    /// <summary>
    /// Loads both achievement arrays from PlayerPrefsX. After it runs, both fields are never null
    /// and hold at least 52 entries.
    /// </summary>
    public void initAchivements()
    {
        achivements = PlayerPrefsX.GetIntArray("Achivements");
        achivementsClaim = PlayerPrefsX.GetIntArray("AchivementsClaim");

        // A missing or shorter stored array is replaced by 52 zeros and saved at once, so the old
        // progress is dropped. An array longer than 52 is kept as loaded.
        if (achivements == null || achivements.Length < achivementAvailable)
        {
            achivements = new int[achivementAvailable];
            PlayerPrefsX.SetIntArray("Achivements", achivements);
        }

        // Claim states get the same length check on their own, so either array can be reset
        // without the other.
        if (achivementsClaim == null || achivementsClaim.Length < achivementAvailable)
        {
            achivementsClaim = new int[achivementAvailable];
            PlayerPrefsX.SetIntArray("AchivementsClaim", achivementsClaim);
        }
    }
    #endregion
}
