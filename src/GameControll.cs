/*
 * One GameControll outlives scene loads and holds the run's state. Awake keeps the first instance,
 * destroys later copies, loads each cat's saved status into Cats and subscribes to scene loads. On
 * every load, onSceneLoaded looks up that scene's controllers again and, where a tutorial or tower
 * exists, has the DataBase update the language or read the tower template. loadLevel and
 * loadLevelAsync run prepareLevel before loading "Level", so the level number, mode, saved results
 * and cleared run state are in place first. While gameStarted, Update keeps runTime current. Stars
 * come from actualPoints measured against the DataBase's three thresholds.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

[System.Serializable]
public class CatData
{
    /// <summary>
    /// Awake sets both OrderIndex and UIIndex to the cat's position in Cats.
    /// </summary>
    public int OrderIndex;
    public int UIIndex;
    public int Status; // 2 = comprado
    public int notificationStatus;
}

// Singleton persistente: guarda las referencias del nivel y el estado de la partida
public class GameControll : MonoBehaviour
{
    /// <summary>
    /// Set by the first GameControll to wake; any later one destroys itself.
    /// </summary>
    public static GameControll instance;

    public enum gamplayType { Normal, Conquer, Defend, Match, Invaders, FreeAttack }

    #region References
    public DataBase dataBase;
    public CameraControll cameraControll;
    public TowerControll towerControll;
    public GameTutorial gameTutorial;
    public VFXControll vfxControll;
    public SoundControll soundControll;
    public TakeTime lifesDirector;
    public MonoBehaviour ExitScript;
    #endregion

    #region Level
    /// <summary>
    /// prepareLevel sets only Conquer (for the mode string "Conquer") or Defend (for any other
    /// string).
    /// </summary>
    public gamplayType typeGameplay = gamplayType.Defend;
    public int level = 1;
    public int maxLevel = 1;
    public int _selectLevel;
    public bool specialEvent;
    public bool dlcMap;
    public int arcadeMode;
    public int stars;
    public int lastPlayStars;
    public int actualPoints;
    public int lastActualPoints;
    public int facebookActualPoints;
    public int coinsCount;
    public int towerHealt = 1;
    public int ironclad;
    public int winChars;
    public int leftChars;
    public int numChars;
    public int waves;
    public int leftWaves;
    public int maxCombo, midCombo, totalCombo, numCombo;
    /// <summary>
    /// runTime is Time.time minus initTime, recomputed every frame while gameStarted.
    /// </summary>
    public float initTime;
    public float runTime;
    public float timeForBlockFall = 0.05f;
    public float delayIntroGame = 2f;
    public float delayStartGame = 1f;
    public bool gameStarted;
    public bool stop;
    public bool winSecuenceFire;
    public int actualRunChallengeCounter;
    #endregion

    #region Settings
    public bool extraLargeDevice;
    public bool gameSound = true;
    public bool allowStackManager = true;
    public bool allowDataCollection;
    public int videoCatCount;
    public int friendCount;
    /// <summary>
    /// Sizes Cats in Awake, so it must hold its final value before Awake runs.
    /// </summary>
    public int numberOfCats = 2;
    public CatData[] Cats;
    #endregion

    #region Stamina
    public float maxStamina = 100f;
    public float staminaConsumByDeciSecond = 5f;
    public float staminaRegenByDeciSecond = 2f;
    #endregion

    #region Power Ups
    public int blockPUCounter, rowPUCounter, colPUCounter, areaPUCounter, colorPUCounter;
    public bool executeBlockPU, executeRowPU, executeColPU, executeAreaPU, executeColorPU;
    public bool infiniteWandOnLevel, infinitePlaneOnLevel, infiniteHammerOnLevel, infiniteTNTOnLevel, infiniteUnicornOnLevel;
    public int tutorialWandOnLevel = 9;
    public int tutorialPlaneOnLevel = 13;
    public int tutorialHammerOnLevel = 16;
    public int tutorialTNTOnLevel = 18;
    public int tutorialUnicornOnLevel = 21;
    public int initialPU1, initialPU2, initialPU3;
    public bool initialBooster1, initialBooster2, initialBooster3;
    public int freezeCount;
    public int freezeCoolDown = 5;
    public int slowmoCounter;
    public int slowmoCoolDown = 5;
    public int inverseCount;
    public int oneTileCount;
    public bool executeOneTile;
    public bool allowOnePush;
    public int allTilesCount;
    public bool executeAllTiles;
    public int chainSelectionCounter;
    public int actualChainCounter;
    public int maxChainCounter = 3;
    #endregion

    void Awake()
    {
        // A GameControll that arrives with a later scene destroys itself and returns before
        // subscribing. Only the kept instance listens to scene loads.
        if (instance == null)
        {
            instance = this;
            DontDestroyOnLoad(gameObject);
        }
        else if (instance != this)
        {
            Destroy(gameObject);
            return;
        }

        // DataBase must sit on the same GameObject. prepareLevel and onSceneLoaded call it without
        // a null check.
        dataBase = GetComponent<DataBase>();
        isExtraLargeDevice();

        // The saved arrays can differ in length from numberOfCats. Cats beyond a short array keep
        // 0, and extra saved entries are ignored.
        int[] notifications = PlayerPrefsX.GetIntArray("CatsNotificationStatus");
        int[] status = PlayerPrefsX.GetIntArray("CatsStatus");
        Cats = new CatData[numberOfCats];
        for (int i = 0; i < numberOfCats; i++)
        {
            Cats[i] = new CatData();
            Cats[i].OrderIndex = i;
            Cats[i].UIIndex = i;
            if (i < notifications.Length)
                Cats[i].notificationStatus = notifications[i];
            if (i < status.Length)
                Cats[i].Status = status[i];
        }

        SceneManager.sceneLoaded += onSceneLoaded;
    }

    void OnDestroy()
    {
        // Only the kept instance subscribed, so only it unsubscribes.
        if (instance == this)
            SceneManager.sceneLoaded -= onSceneLoaded;
    }

    // Cada escena trae sus propios controles: se buscan al cargarla
    void onSceneLoaded(Scene scene, LoadSceneMode mode)
    {
        // Each lookup is null when the loaded scene lacks that controller, for example on the map.
        towerControll = FindObjectOfType<TowerControll>();
        cameraControll = FindObjectOfType<CameraControll>();
        gameTutorial = FindObjectOfType<GameTutorial>();
        vfxControll = FindObjectOfType<VFXControll>();
        soundControll = FindObjectOfType<SoundControll>();
        lifesDirector = TakeTime.instance;

        if (gameTutorial != null)
            dataBase.updateLang();

        // prepareLevel clears findTowerTemplate, so the template is read again for the new level.
        if (towerControll != null)
            dataBase.readTowerTemplate();
    }

    void Update()
    {
        if (gameStarted)
            runTime = Time.time - initTime;
    }

    #region Levels
    public void loadLevel(int level, string mode)
    {
        // prepareLevel runs before the load, so the new scene's onSceneLoaded already sees the new
        // level and mode.
        prepareLevel(level, mode);
        SceneManager.LoadScene("Level");
    }

    public void loadLevelAsync(int level, string mode)
    {
        prepareLevel(level, mode);
        SceneManager.LoadSceneAsync("Level");
    }

    public void loadEndlessMode()
    {
        // Clearing both flags makes prepareLevel read the main "Levels" records for level 10000.
        specialEvent = false;
        dlcMap = false;
        loadLevelAsync(10000, "Defend");
    }

    void prepareLevel(int level, string mode)
    {
        this.level = level;
        typeGameplay = mode == "Conquer" ? gamplayType.Conquer : gamplayType.Defend;

        if (dlcMap)
        {
            // One above the highest level the query returns.
            maxLevel = SqlQuery.getMaxLevelDLC() + 1;
            lastPlayStars = SqlQuery.getStarsDLC(level);
            lastActualPoints = SqlQuery.getPoints("LevelsDLC", level);
        }
        else
        {
            maxLevel = SqlQuery.getMaxLevel() + 1;
            // Special-event levels start from 0 stars, so calcStars counts every star earned there
            // as new.
            lastPlayStars = specialEvent ? 0 : SqlQuery.getStars(level);
            lastActualPoints = SqlQuery.getPoints(specialEvent ? "LevelsSE" : "Levels", level);
        }

        stop = false;
        gameStarted = false;
        winSecuenceFire = false;
        stars = 0;
        runTime = 0;
        winChars = 0;
        resetPowerUps();
        // The conditions are reset before levelData reads, and typeGameplay is set earlier because
        // levelData uses it to choose the Conquer or Defend data.
        dataBase.findTowerTemplate = false;
        dataBase.resetConditions();
        dataBase.resetLooseConditions();

        // The float casts truncate, so 2.7 becomes 2.
        towerHealt = (int)levelData("towerHealt");
        ironclad = (int)levelData("ironclad");
        waves = (int)levelData("waves");
        numChars = (int)levelData("numChars");
        leftWaves = waves;
    }

    float levelData(string key)
    {
        if (typeGameplay == gamplayType.Conquer)
            return dataBase.getDataForLevelConquer(key);
        return dataBase.getDataForLevelDefend(key);
    }

    // Los spawners del template marcan cuantos personajes salen en cada oleada
    public void updateWaves(int charsByWave)
    {
        // A wave count of 0 or below counts as one wave. For example, with 3 characters per wave,
        // 4 waves give numChars 12, and 0 waves give numChars 3.
        if (waves <= 0)
            waves = 1;
        numChars = charsByWave * waves;
        leftWaves = waves;
    }

    // Mundos de 35 niveles, contados desde 0
    public int GetWorldNumber(int level)
    {
        // Levels 1–35 give world 0, 36–70 give world 1, and 71 gives world 2. Level 0 and negative
        // levels give world 0.
        if (level <= 0)
            return 0;
        return (level - 1) / 35;
    }

    public bool isExtraLargeDevice()
    {
        int maxResolution = Mathf.Max(Screen.width, Screen.height);
        int minResolution = Mathf.Min(Screen.width, Screen.height);
        // Integer division truncates the ratio. A 1920×1080 screen gives 1 (false), while
        // 2436×1125 gives 2 (true).
        extraLargeDevice = maxResolution / minResolution >= 2;
        return extraLargeDevice;
    }
    #endregion

    #region Timer and Stars
    public void startTimer()
    {
        // runTime restarts from 0, and Update advances it until stopTimer.
        initTime = Time.time;
        runTime = 0;
        gameStarted = true;
    }

    public void stopTimer()
    {
        // Fixes runTime at the final elapsed time. Update stops changing it once gameStarted is
        // false.
        runTime = Time.time - initTime;
        gameStarted = false;
    }

    public void simpleCalcStars()
    {
        stars = 0;
        // Each check overwrites the last, so the final value is the highest threshold met. With
        // thresholds 100, 200 and 300, a score of 250 gives 2 stars.
        if (actualPoints >= dataBase.star1)
            stars = 1;
        if (actualPoints >= dataBase.star2)
            stars = 2;
        if (actualPoints >= dataBase.star3)
            stars = 3;
    }

    public void calcStars()
    {
        simpleCalcStars();
        // Only the improvement counts toward achievements. With 1 star last time and 3 now, 2 are
        // added.
        if (stars > lastPlayStars)
            dataBase.achivementAddStar(stars - lastPlayStars);
    }

    public void challengeCounter(WinCondition.conditionType type)
    {
        actualRunChallengeCounter++;
    }
    #endregion

    #region Power Ups
    public bool powerUps()
    {
        // True while any power-up, including one-tile or all-tiles, is in progress.
        return executeBlockPU || executeRowPU || executeColPU || executeAreaPU || executeColorPU || executeOneTile || executeAllTiles;
    }

    public void resetPowerUps()
    {
        executeBlockPU = false;
        executeRowPU = false;
        executeColPU = false;
        executeAreaPU = false;
        executeColorPU = false;
        executeOneTile = false;
        executeAllTiles = false;
        // prepareLevel also calls this, so a new level starts with no power-up active and one-push
        // off.
        allowOnePush = false;
    }

    // Los boosters elegidos en el mapa que el nivel no llego a usar vuelven al inventario
    public void recoverNotSpendedPowerUps()
    {
        // Each unused booster count goes back to its saved stock. The counts are then zeroed, so a
        // second call adds nothing.
        if (initialPU1 > 0)
            PlayerPrefs.SetInt("NumberArrowPowers", PlayerPrefs.GetInt("NumberArrowPowers") + initialPU1);
        if (initialPU2 > 0)
            PlayerPrefs.SetInt("NumberBombsPowers", PlayerPrefs.GetInt("NumberBombsPowers") + initialPU2);
        if (initialPU3 > 0)
            PlayerPrefs.SetInt("NumberBoxesPowers", PlayerPrefs.GetInt("NumberBoxesPowers") + initialPU3);
        initialPU1 = 0;
        initialPU2 = 0;
        initialPU3 = 0;
    }

    public bool infinitePUAvailable()
    {
        return infiniteWandOnLevel || infinitePlaneOnLevel || infiniteHammerOnLevel || infiniteTNTOnLevel || infiniteUnicornOnLevel;
    }

    public bool tutorialPUAvailable()
    {
        // True when the furthest unlocked level is exactly one of the tutorial levels, for example
        // 9 or 13 with the defaults.
        return maxLevel == tutorialWandOnLevel || maxLevel == tutorialPlaneOnLevel || maxLevel == tutorialHammerOnLevel
            || maxLevel == tutorialTNTOnLevel || maxLevel == tutorialUnicornOnLevel;
    }

    public bool boosterAvailable()
    {
        return initialBooster1 || initialBooster2 || initialBooster3;
    }
    #endregion

    #region Settings
    public void disableMusic()
    {
        PlayerPrefs.SetInt("MusicOff", 1);
        // The music is the AudioSource on the scene's WinBox. Without a WinBox, only the
        // preference is saved.
        WinBox music = FindObjectOfType<WinBox>();
        if (music != null)
            music.GetComponent<AudioSource>().Stop();
    }

    public void enableMusic()
    {
        PlayerPrefs.SetInt("MusicOff", 0);
        WinBox music = FindObjectOfType<WinBox>();
        if (music != null)
            music.playMusic();
    }

    public void SaveCatNotificationStatus()
    {
        // Saved in Cats order, the order Awake reads it back.
        int[] notifications = new int[Cats.Length];
        for (int i = 0; i < Cats.Length; i++)
            notifications[i] = Cats[i].notificationStatus;
        PlayerPrefsX.SetIntArray("CatsNotificationStatus", notifications);
    }

    public void SaveCatStatus()
    {
        int[] status = new int[Cats.Length];
        for (int i = 0; i < Cats.Length; i++)
            status[i] = Cats[i].Status;
        PlayerPrefsX.SetIntArray("CatsStatus", status);
    }

    public void saveFlashSale()
    {
        // Stored as DateTime.Now in the current culture's text format.
        PlayerPrefs.SetString("FlashSaleDate", System.DateTime.Now.ToString());
    }
    #endregion

    #region Analytics
    // Servicio de analitica: aqui solo queda el registro del evento
    public void GA_powerUpUsed(string powerUp) { Debug.Log("GA powerUpUsed " + powerUp + " level " + level); }
    /// <summary>
    /// These analytics calls only write to the Unity log.
    /// </summary>
    public void GA_boosterUsed(string booster) { Debug.Log("GA boosterUsed " + booster + " level " + level); }
    public void GA_levelPlayed() { Debug.Log("GA levelPlayed " + level + " " + typeGameplay); }
    public void GA_levelFinished() { Debug.Log("GA levelFinished " + level + " points " + actualPoints + " stars " + stars + " time " + runTime); }
    public void GA_reportStats(string result) { Debug.Log("GA reportStats " + result + " level " + level + " combos " + totalCombo); }
    public void afView(string view, bool unique) { Debug.Log("AF view " + view + " " + unique); }
    public void afShare(string place) { Debug.Log("AF share " + place); }
    public void afInvite() { Debug.Log("AF invite"); }
    #endregion
}
