/*
 * Decides which pop-up window to show next, using a queue of tagged windows kept through StackSQL.
 * Awake rebuilds that store when the saved version number is missing or is not 19. Start waits 3.2
 * seconds plus startTimer and then, only if GameControll.instance.allowStackManager is set,
 * refreshes each tag's availability from its level list and date range (checkTagActivation). It
 * then shows the first entry returned by StackSQL.getWindowInfo. showWindow runs that tag's own
 * logic and then marks the tag unavailable, and closeStack re-queries so the next queued window
 * follows.
 */
using System;
using System.Globalization;
using System.Collections.Generic;
using System.Collections;

using UnityEngine;

public class ManagerWindow_v2 : MonoBehaviour
{
    [SerializeField]
    private GameObject newStore;
    [SerializeField]
    private GameObject windowOffer;
    [SerializeField]
    private GameObject portrait;
    [SerializeField]
    private GameObject swiper;
    [SerializeField]
    private GameObject roulletteWindow;
    [SerializeField]
    private GameObject rateusWindow;

    /// <summary>
    /// Extra delay in seconds, added after the fixed 3.2 second wait and before the stack is
    /// evaluated.
    /// </summary>
    public float startTimer;

    /// <summary>
    /// Scene object found by tag in showWindow for the window being shown; each call overwrites it.
    /// </summary>
    GameObject window;
    string tagName;
    /// <summary>
    /// Last result of StackSQL.getWindowInfo: index 0 is the tag to show, and index 1 is parsed as
    /// an int and saved as "mPriority" at the end of showWindow. showWindow reads it, so
    /// getWindowToShow must have run first.
    /// </summary>
    List<string> tagInfo;

    private void Awake()
    {
        // Rebuilds the store on first run or when the stored version differs from 19, then saves
        // 19 so later launches skip the rebuild.
        if (PlayerPrefs.HasKey("VersionDBStack"))
        {
            if (PlayerPrefs.GetInt("VersionDBStack") != 19)
            {
                StackSQL.rewriteBD();
                PlayerPrefs.SetInt("VersionDBStack", 19);
            }
        }
        else
        {
            StackSQL.rewriteBD();
            PlayerPrefs.SetInt("VersionDBStack", 19);
        }

    }
    // Start is called before the first frame update
    void Start()
    {
        StartCoroutine(reviewIfAllowStackManagerCoroutine());
    }
    IEnumerator reviewIfAllowStackManagerCoroutine()
    {
        yield return new WaitForSeconds(3.2f);
        if (GameControll.instance.allowStackManager) { yield return new WaitForSeconds(startTimer); //PARA PODER PEGAR GAMEOBJECTS EXISTENTES, E NÃO CRIAR PROBLEMAS DE REFERÊNCIA NULA
            checkTagActivation();
            getWindowToShow(); }
    }
    /// <summary>
    /// Shows only the first queued tag; an empty result leaves the stack idle until closeStack or
    /// another call re-queries.
    /// </summary>
    public void getWindowToShow()
    {
        tagInfo = StackSQL.getWindowInfo();
        if (tagInfo.Count != 0)
        {
            if (PlayerPrefs.HasKey("mPriority"))
            {
                int priorityChange = PlayerPrefs.GetInt("mPriority");
            }
                showWindow(tagInfo[0]);
        }


    }
    public void showWindows()
    {

        // Reads the same window-info list, indexed directly: 0 is the tag name, 5 a
        // comma-separated level list and 6 a dash-separated date range, with "0" meaning none for
        // both.
        List<string> arrWindows = new List<string>();
        arrWindows = StackSQL.getWindowInfo();
        tagName = arrWindows[0];
                
        if (arrWindows != null)
        {
            if (arrWindows[6] != "0")
            {
                string[] dates = arrWindows[6].Split('-');
                DateTime dateBefore = DateTime.Parse(dates[0]);
                DateTime dateAfter = DateTime.Parse(dates[1]);
                if (DateTime.Now >= dateBefore && DateTime.Now <= dateAfter)
                    if (arrWindows[5] != "0")
                    {
                        string[] levels = arrWindows[5].Split(',');
                        List<string> arrlevels = new List<string>();
                        foreach (string s in levels)
                        {
                            arrlevels.Add(s);
                        }
                        if (arrlevels.Contains(SqlQuery.getMaxLevel() + ""))
                        {

                        }
                    }
            }

        }
    }

    /// <summary>
    /// Called when a window closes; re-querying picks up the next entry, because showWindow has
    /// already marked the closed tag unavailable.
    /// </summary>
    public void closeStack()
    {
        getWindowToShow();
    }
    public void showWindow(string nameWindow)
    {
        // The tag string doubles as the scene tag, so each queued name must match a tag on an
        // object in the scene for the window-specific calls below.
        window = GameObject.FindWithTag(nameWindow);

        switch (nameWindow)
        {
            case "StarBottle":
                window.GetComponent<WindowAnimation>().ShowWindow();
                break;
            case "Store":
                // Maps the current max level to a promo number: 7 or 14 gives 1, 21 or 62 gives 2,
                // 48 gives 3, 109 or 160 gives 4, and any other level leaves 0.
                int promo = 0;

                if (PlayerPrefs.GetInt("backflvl") == 1)
                {
                    int maxlvl = SqlQuery.getMaxLevel();
                    switch (maxlvl) {
                        case 7:
                        case 14:
                            promo = 1;
                            break;
                        case 21:
                        case 62:
                            promo = 2;
                            break;
                        case 48:
                            promo = 3;
                            break;
                        case 109:
                        case 160:
                            promo = 4;
                            break;
                        default: break;
                    }

                    if (maxlvl != 7 || maxlvl != 14)
                        {
                        // Stores the chosen number under its own key, e.g. max level 48 writes
                        // "promo3" = 3, and at level 30 it writes "promo0" = 0. newStore is
                        // switched on only long enough for its SetPromos calls to run, then off
                        // again before ShowNewStore opens the window.
                        PlayerPrefs.SetInt("promo", 1);
                        PlayerPrefs.SetInt("promo" + promo, promo);

                        newStore.SetActive(true);
                        newStore.GetComponent<SetPromos>().setPromos();
                        newStore.GetComponent<SetPromos>().saveTimePromo(promo);
                        newStore.SetActive(false);

                        window.GetComponent<ShowNewStore>().ShowWindow();
                        PlayerPrefs.SetInt("backflvl", 0);
                    }
                }

                StackSQL.NoAvailable("Store");
                break;
            case "LifeWindow":
                // A window is requested only when lives are at or below zero. The NoAvailable call
                // after the switch still runs either way.
                if (PlayerPrefs.GetInt("Lifes") <= 0)
                {
                    StackSQL.YesAvailable("LifeWindow");
                    window.GetComponent<LifeShowGet>().ShowWindow();
                }
                else
                {
                    StackSQL.NoAvailable("LifeWindow");
                }
                break;
            case "SE_win":
                window.GetComponent<ShowEvent>().ShowSpecialEventWindow();

                break;
            case "SE_win2":
                window.GetComponent<ShowEvent>().ShowSpecialEventWindow2();
                break;
            case "RateUs":
                // The rating dialog opens only while "backflvl" is 1 and RateBox reports it not
                // yet rated; the flag is cleared in both cases.
                if (PlayerPrefs.GetInt("backflvl") == 1)
                {
                    if (!PaperPlaneTools.RateBox.Instance.Statistics.DialogIsRated)
                    {
                        rateusWindow.GetComponent<WindowAnimation>().ShowWindow();
                    }
                    else
                        if (PaperPlaneTools.RateBox.Instance.Statistics.DialogIsRated)
                    {

                    }
                    PlayerPrefs.SetInt("backflvl", 0);
                    StackSQL.NoAvailable("RateUs");
                }
                
                    StackSQL.NoAvailable("RateUs");
                break;
            case "SeasonSale":
                window.GetComponent<CloseWindowSale>().ShowWindow();
                break;

            case "Get_giftlvl":
                // When "WinStars" is 1 the gift window is skipped, but the tag is still marked
                // unavailable after the switch.
                if(PlayerPrefs.GetInt("WinStars") == 1)
                {
                    break;
                }

                window.GetComponent<MapGifts>().ShowPresentWindow();

                break;
            case "Endless":
                StackSQL.NoAvailable("Endless");
                break;
            case "DeepLink":
                window.GetComponent<ClaimCoins>().ShowWindow();
                break;
            case "Daily_reward7":
                window.GetComponent<DailyRewardController>().ShowDailyWindow();
                break;
            case "WindowOffer":
                // "PromoController" records the highest level an offer was prepared for, so the
                // offer is built at most once per new max level. At an equal or lower level
                // nothing happens here.
                int maxLvl = SqlQuery.getMaxLevel();
                if (PlayerPrefs.GetInt("PromoController") < maxLvl)
                {
                    PlayerPrefs.SetInt("PromoController", maxLvl);
                    PlayerPrefs.SetInt("promo", 1);
                    PlayerPrefs.SetInt("promo" + 1, 1);

                    newStore.SetActive(true);
                    newStore.GetComponent<SetPromos>().setPromos();
                    newStore.GetComponent<SetPromos>().saveTimePromo(1);
                    newStore.GetComponent<SellItemIAP_Promo>().setValuesOffer();
                    newStore.SetActive(false);

                    PlayerPrefs.SetInt("backflvl", 0);

                    // Both Unity's reachability check and InternetClass.hasConnection must pass
                    // before the offer window is shown.
                    if (Application.internetReachability != NetworkReachability.NotReachable && InternetClass.hasConnection())
                    {
                        if (PlayerPrefs.GetInt("promo1") == 1)
                        {
                            windowOffer.SetActive(true);
                            windowOffer.GetComponent<ShowWinOffer>().showWindow();
                        }
                        else
                        {
                            // The tag is marked before getWindowToShow re-queries, so the next
                            // window is chosen after this one is excluded. Control then returns
                            // here, and the code after the switch runs for this tag too.
                            StackSQL.NoAvailable(nameWindow);
                            getWindowToShow();
                        }
                        
                    }
                    else
                    {
                        StackSQL.NoAvailable(nameWindow);
                        getWindowToShow();
                    }
                }
                break;
        }
                // Runs for every tag, including ones whose case already marked themselves, so a
                // shown window is not offered again by the next query.
                StackSQL.NoAvailable(nameWindow);
                if (tagInfo.Count > 1)
                    PlayerPrefs.SetInt("mPriority", int.Parse(tagInfo[1]));
    }
    /// <summary>
    /// After a 3 second delay, starts the portrait's MoveOnPath window, marks "LevelWindow"
    /// unavailable and clears "backflvl".
    /// </summary>
    IEnumerator waitMovePortrait(GameObject window)
    {
        yield return new WaitForSeconds(3);
        portrait.GetComponent<MoveOnPath>().ShowWindow();
        StackSQL.NoAvailable("LevelWindow");
        PlayerPrefs.SetInt("backflvl", 0);
    }
    // Update is called once per frame
    void Update()
    {
        
    }
    /// <summary>
    /// Enables every tag whose comma-separated level list contains the current max level as an
    /// exact string, e.g. "5,10,15" at level 10. Tags that do not match are left unchanged, not
    /// disabled.
    /// </summary>
    public void checkLvls()
    {
        Dictionary<string, string> arrW = new Dictionary<string, string>();
        arrW = StackSQL.newCheckLvls();
        if (arrW != null)
        {
            foreach (KeyValuePair<string, string> pair in arrW) //inteeracção de dicionario
            {

                string[] levels = pair.Value.Split(',');
                List<string> arrlevels = new List<string>();
                foreach (string s in levels)
                {
                    arrlevels.Add(s);
                }
                if (arrlevels.Contains(SqlQuery.getMaxLevel() + ""))
                {
                    StackSQL.YesAvailable(pair.Key);
                }
            }
        }
    }

    /// <summary>
    /// Enables tags whose dash-separated range includes the current time. Both halves are parsed
    /// with DateTime.Parse and the current culture, and a value without a dash makes dates[1]
    /// throw.
    /// </summary>
    public void checkDates()
    {
        Dictionary<string, string> arrW = new Dictionary<string, string>();
        arrW = StackSQL.newCheckDates();
        if (arrW != null)
        {


            foreach (KeyValuePair<string, string> pair in arrW)
            {
                string[] dates = pair.Value.Split('-');
                DateTime dateBefore = DateTime.Parse(dates[0]);
                DateTime dateAfter = DateTime.Parse(dates[1]);
                if (DateTime.Now >= dateBefore && DateTime.Now <= dateAfter)
                {
                    StackSQL.YesAvailable(pair.Key);
                }       
                    
            }
        }
    }

    /// <summary>
    /// For each tag that has a level list or a date range, sets availability from those rules. A
    /// tag is enabled only when every rule it has passes: levels must contain the max level and now
    /// must lie between the two dates, inclusive.
    /// </summary>
    public void checkTagActivation()
    {
        List<string> arrW = new List<string>();
        arrW = StackSQL.getTagsWithLvlAndDates();
        if (arrW != null)
        {


            foreach (string nameTag in arrW)
            {
                if (StackSQL.getDates(nameTag) != "0")
                {
                    if (StackSQL.getLevels(nameTag) != "0")
                    {
                        string[] levels = StackSQL.getLevels(nameTag).Split(',');
                        List<string> arrlevels = new List<string>();
                        foreach (string s in levels)
                        {
                            arrlevels.Add(s);
                        }

                        // The range is split on '-', so each half must avoid dashes. The
                        // "MM,dd,yy" format means month, day and two-digit year, separated by
                        // commas.
                        string[] dates = StackSQL.getDates(nameTag).Split('-');
                        
                        string format = "MM,dd,yy"; 
                        DateTime dateBefore;
                        DateTime dateAfter;

                        try
                        {
                            dateBefore = DateTime.ParseExact(dates[0], format, CultureInfo.InvariantCulture);
                            dateAfter = DateTime.ParseExact(dates[1], format, CultureInfo.InvariantCulture);
                        }
                        catch (FormatException)
                        {
                            // If ParseExact fails, the log shows both halves and the
                            // culture-dependent DateTime.Parse is tried. A second failure is not
                            // caught and ends checkTagActivation for the remaining tags.
                            Debug.Log(" Error Date ManagerWindow_v2 570 ------------------->    dates[0]:" + dates[0] + " ; dates[1]:" + dates[1]);

                            dateBefore = DateTime.Parse(dates[0]);
                            dateAfter = DateTime.Parse(dates[1]);
                        }
                        
                        
                        if (arrlevels.Contains(SqlQuery.getMaxLevel() + "") && DateTime.Now >= dateBefore && DateTime.Now <= dateAfter)
                        {
                            StackSQL.YesAvailable(nameTag);
                        }
                        else
                        {
                            StackSQL.NoAvailable(nameTag);
                        }
                    }
                    else
                    {
                        // Same date handling as above, for tags that have a date range but no
                        // level list.
                        string[] dates = StackSQL.getDates(nameTag).Split('-');
                        string format = "MM,dd,yy";
                        DateTime dateBefore;
                        DateTime dateAfter;

                        try
                        {
                            dateBefore = DateTime.ParseExact(dates[0], format, CultureInfo.InvariantCulture);
                            dateAfter = DateTime.ParseExact(dates[1], format, CultureInfo.InvariantCulture);
                        }
                        catch (FormatException)
                        {
                            Debug.Log(" Error Date ManagerWindow_v2 570 ------------------->    dates[0]:" + dates[0] + " ; dates[1]:" + dates[1]);

                            dateBefore = DateTime.Parse(dates[0]);
                            dateAfter = DateTime.Parse(dates[1]);
                        }


                        if (DateTime.Now >= dateBefore && DateTime.Now <= dateAfter)
                        {
                            StackSQL.YesAvailable(nameTag);
                        }
                        else
                        {
                            StackSQL.NoAvailable(nameTag);
                        }
                    }
                }
                else
                {
                    // Tags with neither dates nor levels ("0" for both) fall through untouched,
                    // keeping whatever availability the store already has.
                    if (StackSQL.getLevels(nameTag) != "0")
                    {
                        string[] levels = StackSQL.getLevels(nameTag).Split(',');
                        List<string> arrlevels = new List<string>();
                        foreach (string s in levels)
                        {
                            arrlevels.Add(s);
                        }
                        if (arrlevels.Contains(SqlQuery.getMaxLevel() + ""))
                        {
                            // "Get_giftlvl" is enabled only when the max level is above
                            // "LastCompletedLevel". Otherwise neither Yes nor No is called, so its
                            // earlier state stays.
                            if(nameTag == "Get_giftlvl") {
                                if (SqlQuery.getMaxLevel() > PlayerPrefs.GetInt("LastCompletedLevel")) {
                                    StackSQL.YesAvailable(nameTag);
                                }
                            } else {
                                StackSQL.YesAvailable(nameTag);
                            }
                        }
                        else
                        {
                            StackSQL.NoAvailable(nameTag);
                        }
                    }
                }



            }
        }
    }
}
