/*
 * Tracks a 30-star jar that fills with the stars the player earns across levels, and pays out
 * gifts each time it fills. On Awake it reads the player's star total from SqlQuery and compares
 * it with totals kept in PlayerPrefs from earlier runs. It adds the difference to the jar, and
 * when the jar reaches 30 it counts a filled jar and schedules the reward window. Start draws the
 * jar sprites, panel sprites and "n/30" labels from the stored count, while RoutineStar and
 * ChangeStarNumber animate up to three new stars. reward() opens the jar: it hands out a gift
 * through GiftsManager, empties the jar and hides the window.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class StarCount : MonoBehaviour
{
    /// <summary>
    /// Star total from SqlQuery, set by Counter; GiveStars compares it with the "LastStarsSaved"
    /// pref to find newly earned stars.
    /// </summary>
    private int totalstar;
    /// <summary>
    /// Index of the last jar that earned a prize, loaded from the "LastBottleStar" pref only inside
    /// BottleFlag, so it stays 0 when no jar filled during this Awake.
    /// </summary>
    private int LastBottleStar;
    /// <summary>
    /// Running count of filled jars, kept in the "xbottlepref" pref; BottleFlag grants a prize only
    /// when it exceeds LastBottleStar.
    /// </summary>
    private int Xbottle;
    private int LastSavedStars;
    private bool giveprize=false;
    /// <summary>
    /// Stars currently in the jar (0 to 30 once stored), mirrored from the "uistarsaved" pref; it
    /// drives the sprites, the slider and the labels.
    /// </summary>
    private int uistarsbottle;
    /// <summary>
    /// Set by reward(); while true, Update keeps the slider at 0 and allactive shown every frame.
    /// </summary>
    private bool items = false;

    [Header("Audio")]
    public AudioClip starmovement;
    [Header("GUI")]
    [Tooltip("aqui van las estrellitas del frasco del panel")]
    public GameObject[] pnl_UIStar;
    public Text reward_txt;
    [SerializeField] private Text scoreStar;
    [SerializeField] private Text scoreStar2;
    [SerializeField] private Text txt_Starjar;
    [SerializeField] private Text txt_StarCount;
    [SerializeField] private Text txt_StarCountBtn;
    [SerializeField] private Text txt_StarDescription;
    public Slider starsSlider;
    public GameObject allactive;
    public ButtonBeats jarButtonBeats;
    /// <summary>
    /// Number of newly earned stars still waiting to be animated; RoutineStar counts it down to 0.
    /// </summary>
    private int callstars;
    /// <summary>
    /// Count shown on the labels during the animation; it starts at the count before the new stars
    /// and ChangeStarNumber raises it by one per star.
    /// </summary>
    private int lastStars;

    [Header("DOTween")] [Tooltip("aqui van las estrellitas del frasco")]
    public GameObject[] StarsInside; 
    [Tooltip("gameobject que pongas en Star x3")]
    public GameObject[] sprt_multipleStars;
    public float delayBetweenStars;
    /// <summary>
    /// Jar index already paid by PRIZE in this instance; it starts at 0 on every load.
    /// </summary>
    int firstPRizes=0;
    int flagPrize;

    [Header("Premios")]
    public GameObject btn_REWARD;
    public GameObject lf;
    private float testTime =0 ;
    private WindowAnimation starBottleWindowAnimation;

    public ShowButtonUI FullFarTutorial;
    /// <summary>
    /// Counter must run before GiveStars, because GiveStars reads totalstar. "JarIsOpening" is
    /// cleared first, so only a jar filled during this Awake (through BottleFlag) sets it back to
    /// 1.
    /// </summary>
    void Awake()
    {
        starBottleWindowAnimation = GetComponent<WindowAnimation>();
        PlayerPrefs.SetInt("JarIsOpening", 0);
        Counter();
        GiveStars();
    }
    
    private void Start()
    {       
        checkitems();
        BottleisFill();
        bottleinpanel();

        txt_StarDescription.text = GameControll.instance.dataBase.getInGameText("playMore");

        // With callstars still holding the delta from GiveStars (unless RoutineStar has already
        // counted it down), lastStars is the pre-animation count. Example: 23 in the jar with 3
        // new stars shows "20/30". Once the jar is full and "StarCountController" is 1, the full
        // count is shown instead.
        if (uistarsbottle == 0)
        {
            txt_StarCount.text = uistarsbottle + "/30";
            txt_StarCountBtn.text = uistarsbottle + "/30";
        }
        else
        {
            lastStars = uistarsbottle - callstars;
            if (lastStars < 0)
            {
                lastStars = 0;
            }
            if (uistarsbottle < 30 || PlayerPrefs.GetInt("StarCountController") == 0)
            {
                txt_StarCount.text = lastStars + "/30";
                txt_StarCountBtn.text = lastStars + "/30";
            }
            else
            {
                txt_StarCount.text = uistarsbottle + "/30";
                txt_StarCountBtn.text = uistarsbottle + "/30";
            }
        }
        txt_Starjar.text = GameControll.instance.dataBase.getInGameText("starsJar");
    }
    /// <summary>
    /// Runs only after reward() has opened the jar in this instance.
    /// </summary>
    private void Update()
    {
        if (items)
        {
            starsSlider.value = 0;
            allactive.SetActive(true);
        }
    }

    public void deactivePanel()
    {
    }
    /// <summary>
    /// Loads the star total through SqlQuery.getStarsWorld over the range 1 to getMaxLevel().
    /// </summary>
    void Counter()
    {

        totalstar = SqlQuery.getStarsWorld(1, SqlQuery.getMaxLevel());

    }
    /// <summary>
    /// Adds the stars earned since the last run to the jar. Example: uistarsaved 28, LastStarsSaved
    /// 50, totalstar 53 gives 31, so Xbottle rises, BottleFlag runs and 30 is stored with
    /// LastStarsSaved 53. Then callstars becomes 3 and NumberofStar animates from 28.
    /// </summary>
    void GiveStars()
    {
        uistarsbottle = PlayerPrefs.GetInt("uistarsaved");//obtiene el total de estrellas del bus que le pasa el update ui star
        LastSavedStars = PlayerPrefs.GetInt("LastStarsSaved");
        Xbottle = PlayerPrefs.GetInt("xbottlepref");

        // A jar stored as full from an earlier run is counted as another filled jar, and the jar
        // is emptied before the new stars are added.
        if (uistarsbottle >= 30)//VUELVE A 0 LAS ESTRELLAS PORQ PASA 30
        {
            Xbottle++;
            PlayerPrefs.SetInt("xbottlepref", Xbottle);
            BottleFlag();
            PlayerPrefs.SetInt("uistarsaved", 0);
            uistarsbottle = 0;
        }

        // Zero means no baseline yet: the current total becomes both the baseline and the jar
        // count, with no overflow check in this branch.
        if (LastSavedStars == 0)
        {
            PlayerPrefs.SetInt("LastStarsSaved", totalstar);//guarda el total de estrellas
            PlayerPrefs.SetInt("uistarsaved", totalstar);//guarda el total de estrellas
        }
        else
        {
            if (LastSavedStars != 0)
            {
                uistarsbottle += totalstar - LastSavedStars;
                PlayerPrefs.SetInt("uistarsaved", uistarsbottle);
                if (uistarsbottle >= 30)
                {
                    Xbottle++;
                    PlayerPrefs.SetInt("xbottlepref", Xbottle);
                    BottleFlag();
                }
            }
            // A negative result, such as a total that dropped below the baseline, resets both
            // prefs to 0. A result of 30 or more caps the jar at 30 and moves the baseline to the
            // current total.
            if (uistarsbottle < 0)
            {
                PlayerPrefs.SetInt("uistarsaved", 0);
                PlayerPrefs.SetInt("LastStarsSaved", 0);
            }
            else if (uistarsbottle >= 30)
            {
                PlayerPrefs.SetInt("uistarsaved", 30);
                PlayerPrefs.SetInt("LastStarsSaved", totalstar);
            }
        }

        // LastSavedStars still holds the value read at the top of the method, so the animation
        // uses the full delta even when the prefs were just rewritten.
        if (LastSavedStars < totalstar)
        {
            callstars = totalstar - LastSavedStars;

            NumberofStar();

            PlayerPrefs.SetInt("LastStarsSaved", totalstar);

        }
        // Reloads the fields from the prefs, so the rest of the class sees the clamped values (for
        // example 30 rather than 31).
        uistarsbottle = PlayerPrefs.GetInt("uistarsaved");
        LastSavedStars = PlayerPrefs.GetInt("LastStarsSaved");
        Xbottle = PlayerPrefs.GetInt("xbottlepref");
    }
    /// <summary>
    /// When the filled-jar count passes the last rewarded one, stores the new index, shows the
    /// reward button, hides allactive and starts GivePrizePause. flag_prize is a local that is
    /// always false, so the pause is always started.
    /// </summary>
    void BottleFlag()
    {
        bool flag_prize = false;
        LastBottleStar = PlayerPrefs.GetInt("LastBottleStar");//obtiene la ultima botella que se lleno 

        if (Xbottle > LastBottleStar)//bueua para saber si se lleno la botella
        {
            giveprize = true;
            LastBottleStar = Xbottle;
            PlayerPrefs.SetInt("LastBottleStar", LastBottleStar);
            btn_REWARD.SetActive(true);
            allactive.SetActive(false);
            starsSlider.value = 0;
            reward_txt.text = GameControll.instance.dataBase.getInGameText("rewardStar");
            if (flag_prize == false)
            {
                PlayerPrefs.SetInt("JarIsOpening", 1);
                StartCoroutine(GivePrizePause());
      
            }

        }
    }
    /// <summary>
    /// Waits before showing the jar window. On the max level when it is a multiple of 35, when it
    /// is 6, or when it equals (world + 1) * 35 - 18 (for example 52 when GetWorldNumber returns
    /// 1), it first waits frame by frame. The wait ends when GiftsManager reports the map gift
    /// claimed or "ThereIsStillApresentHere" is nonzero.
    /// </summary>
    private IEnumerator GivePrizePause()
    {
        int levelNumberCurrent = SqlQuery.getMaxLevel();
        int worldNumber = GameControll.instance.GetWorldNumber(levelNumberCurrent) + 1;
        int level = worldNumber * 35; //quantity of level (ye thats based on DB )

        if (levelNumberCurrent % 35 == 0 || levelNumberCurrent == 6 || levelNumberCurrent == level - 18)
        {
            
            // The claim flag is cleared before the wait, so an earlier claim cannot end it at
            // once; it is cleared again after the wait.
            GiftsManager.Instance.DidUserAlreadyClaimedMapGift = false;
            while (GiftsManager.Instance.DidUserAlreadyClaimedMapGift == false && PlayerPrefs.GetInt("ThereIsStillApresentHere") == 0)
            {
                yield return null;

            }


            yield return new WaitForSeconds(1.3f);
            GiftsManager.Instance.DidUserAlreadyClaimedMapGift = false;



            this.gameObject.GetComponent<WindowAnimation>().ShowWindow();


        }
        else
        {
            yield return new WaitForSeconds(1.3f);
            this.gameObject.GetComponent<WindowAnimation>().ShowWindow();

        }
    }

    /// <summary>
    /// Copies the jar count into the slider; the slider range is set outside this code.
    /// </summary>
    public void setSlider()
    {
        starsSlider.value = uistarsbottle;
    }
    
    [ContextMenu("Open Jar")]
    public void reward()
    {
       
        PlayerPrefs.SetInt("JarIsOpening", 0);
        StackSQL.NoAvailable("StarBottle");

        PlayerPrefs.SetInt("uistarsaved", 0);
        items = true;
        PRIZE();
        PlayerPrefs.SetInt("IsThePrizeFromTheJar", 1);
        bottleunfill();
        starsSlider.value = 0;
        PlayerPrefs.SetInt("uistarsaved", 0);
        uistarsbottle = PlayerPrefs.GetInt("uistarsaved");
        // IMPORTANT: this value is always the same. No need to get it from the database
        txt_StarDescription.text = "Get them juicy stars";
        txt_StarCount.text = uistarsbottle + "/30";
        txt_StarCountBtn.text = uistarsbottle + "/30";
       starBottleWindowAnimation.HideWindow();
    }
    /// <summary>
    /// Maps the count to the six jar sprites: 0 shows none, 1-3 shows one, 4-7 two, 8-12 three,
    /// 13-22 four, 23-29 five and 30 or more all six. jarButtonBeats is enabled only from 23 up,
    /// and the 4-7 branch leaves it unchanged.
    /// </summary>
    void BottleisFill()
    {
        if (uistarsbottle == 0)
        {
            StarsInside[0].SetActive(false);
            jarButtonBeats.enabled = false;
            StarsInside[1].SetActive(false);
            StarsInside[2].SetActive(false);
            StarsInside[3].SetActive(false);
            StarsInside[4].SetActive(false);
            StarsInside[5].SetActive(false);
        }
        else if(uistarsbottle >= 1 && uistarsbottle <= 3)
        {
            StarsInside[0].SetActive(true);
            jarButtonBeats.enabled = false;
            StarsInside[1].SetActive(false);
            StarsInside[2].SetActive(false);
            StarsInside[3].SetActive(false);
            StarsInside[4].SetActive(false);
            StarsInside[5].SetActive(false);
        }
        else if(uistarsbottle >= 4 && uistarsbottle <= 7)
        {
            StarsInside[1].SetActive(true);
            StarsInside[0].SetActive(true);
            StarsInside[2].SetActive(false);
            StarsInside[3].SetActive(false);
            StarsInside[4].SetActive(false);
            StarsInside[5].SetActive(false);
        }
        else if(uistarsbottle >= 8 && uistarsbottle <= 12)
        {
            StarsInside[2].SetActive(true);
            jarButtonBeats.enabled = false;
            StarsInside[0].SetActive(true);
            StarsInside[1].SetActive(true);
            StarsInside[3].SetActive(false);
            StarsInside[4].SetActive(false);
            StarsInside[5].SetActive(false);
        }
        else if(uistarsbottle >= 13 && uistarsbottle <= 22)
        {
            StarsInside[3].SetActive(true);
            jarButtonBeats.enabled = false;
            StarsInside[4].SetActive(false);
            StarsInside[1].SetActive(true);
            StarsInside[2].SetActive(true);
            StarsInside[0].SetActive(true);
            StarsInside[5].SetActive(false);
        }
        else if (uistarsbottle >= 23 && uistarsbottle < 30)
        {
            StarsInside[4].SetActive(true);
            jarButtonBeats.enabled = true;
            StarsInside[0].SetActive(true);
            StarsInside[1].SetActive(true);
            StarsInside[2].SetActive(true);
            StarsInside[3].SetActive(true);
            StarsInside[5].SetActive(false);

        }
        else if (uistarsbottle >= 30)
        {
            StarsInside[4].SetActive(true);
            jarButtonBeats.enabled = true;
            StarsInside[0].SetActive(true);
            StarsInside[1].SetActive(true);
            StarsInside[2].SetActive(true);
            StarsInside[3].SetActive(true);
            StarsInside[5].SetActive(true);
        }
    }
    /// <summary>
    /// Same thresholds for the seven panel sprites: 1-3 shows two, 4-7 three, 8-12 four, both 13-22
    /// and 23-29 five, and 30 or more all seven.
    /// </summary>
    void bottleinpanel()
    {
        if (uistarsbottle == 0)
        {
            pnl_UIStar[0].SetActive(false);
            pnl_UIStar[1].SetActive(false);
            pnl_UIStar[2].SetActive(false);
            pnl_UIStar[3].SetActive(false);
            pnl_UIStar[4].SetActive(false);
            pnl_UIStar[5].SetActive(false);
            pnl_UIStar[6].SetActive(false);
        }
        else if (uistarsbottle >= 1 && uistarsbottle <= 3)
        {
            pnl_UIStar[0].SetActive(true);
            pnl_UIStar[1].SetActive(true);
            pnl_UIStar[2].SetActive(false);
            pnl_UIStar[3].SetActive(false);
            pnl_UIStar[4].SetActive(false);
            pnl_UIStar[5].SetActive(false);
            pnl_UIStar[6].SetActive(false);
        }
        else if (uistarsbottle >= 4 && uistarsbottle <= 7)
        {
            pnl_UIStar[1].SetActive(true);
            pnl_UIStar[0].SetActive(true);
            pnl_UIStar[2].SetActive(true);
            pnl_UIStar[3].SetActive(false);
            pnl_UIStar[4].SetActive(false);
            pnl_UIStar[5].SetActive(false);
            pnl_UIStar[6].SetActive(false);
        }
        else if (uistarsbottle >= 8 && uistarsbottle <= 12)
        {
            pnl_UIStar[0].SetActive(true);
            pnl_UIStar[1].SetActive(true);
            pnl_UIStar[2].SetActive(true);
            pnl_UIStar[3].SetActive(true);
            pnl_UIStar[4].SetActive(false);
            pnl_UIStar[5].SetActive(false);
            pnl_UIStar[6].SetActive(false);
        }
        else if (uistarsbottle >= 13 && uistarsbottle <= 22)
        {
            pnl_UIStar[0].SetActive(true);
            pnl_UIStar[1].SetActive(true);
            pnl_UIStar[2].SetActive(true);
            pnl_UIStar[3].SetActive(true);
            pnl_UIStar[4].SetActive(true);
            pnl_UIStar[5].SetActive(false);
            pnl_UIStar[6].SetActive(false);
        }
        else if (uistarsbottle >= 23 && uistarsbottle < 30)
        {
            pnl_UIStar[0].SetActive(true);
            pnl_UIStar[1].SetActive(true);
            pnl_UIStar[2].SetActive(true);
            pnl_UIStar[3].SetActive(true);
            pnl_UIStar[4].SetActive(true);
            pnl_UIStar[5].SetActive(false);
            pnl_UIStar[6].SetActive(false);
        }
        else if (uistarsbottle >= 30)
        {
            pnl_UIStar[0].SetActive(true);
            pnl_UIStar[1].SetActive(true);
            pnl_UIStar[2].SetActive(true);
            pnl_UIStar[3].SetActive(true);
            pnl_UIStar[4].SetActive(true);
            pnl_UIStar[5].SetActive(true);
            pnl_UIStar[6].SetActive(true);
        }
    }
    
    /// <summary>
    /// Empties both the jar and the panel sprites and stops the jar button effect, regardless of
    /// the current count.
    /// </summary>
    void bottleunfill()
    {
        //botella del balanse 
        starsSlider.value = 0;
        StarsInside[4].SetActive(false);
        StarsInside[0].SetActive(false);
        StarsInside[1].SetActive(false); 
        StarsInside[2].SetActive(false);
        StarsInside[3].SetActive(false);
        StarsInside[5].SetActive(false);
        //botella del panel
        pnl_UIStar[0].SetActive(false);
        pnl_UIStar[1].SetActive(false);
        pnl_UIStar[2].SetActive(false);
        pnl_UIStar[3].SetActive(false);
        pnl_UIStar[4].SetActive(false);
        pnl_UIStar[5].SetActive(false);
        pnl_UIStar[6].SetActive(false);
        jarButtonBeats.enabled = false;
    }
    /// <summary>
    /// Called from Start: giveprize is set by BottleFlag during Awake, while items is normally
    /// still false at this point.
    /// </summary>
    void checkitems()
    {
        if (giveprize)
        {
            allactive.SetActive(false);
            starsSlider.value = 0;
        }
        if (items)
        {
            allactive.SetActive(true);
        }
    }
    void EnablePickupStar(GameObject Star)
    {
        Star.SetActive(true);
    }
    /// <summary>
    /// Reveals one pickup star every delayBetweenStars seconds, taking the indexes from high to
    /// low. Example: callstars 3 shows sprt_multipleStars[2], [1] and then [0], so the array needs
    /// at least callstars entries. Each star also starts its own label increment.
    /// </summary>
    IEnumerator RoutineStar()
    {
        while (callstars > 0)
        {
            yield return new WaitForSeconds(delayBetweenStars);
            StartCoroutine(ChangeStarNumber());
            testTime += Time.deltaTime;
            EnablePickupStar(sprt_multipleStars[callstars-1]);
            callstars--;
        }
        StopCoroutine(RoutineStar());
    }
    /// <summary>
    /// The 1.7 s delay lets the label tick after each star appears. When the count reaches exactly
    /// 30, "StarCountController" is set to 1, which later makes Start show the stored full count.
    /// </summary>
    IEnumerator ChangeStarNumber()
    {
        yield return new WaitForSeconds(1.7f);

        lastStars++;
        if (uistarsbottle < 30 || PlayerPrefs.GetInt("StarCountController") == 0)
        {
            txt_StarCount.text = lastStars + "/30";
            txt_StarCountBtn.text = lastStars + "/30";
        }
        if (lastStars == 30 && PlayerPrefs.GetInt("StarCountController") == 0)
        {
            PlayerPrefs.SetInt("StarCountController", 1);
        }
    }

    /// <summary>
    /// Test hook that animates a single star.
    /// </summary>
    public void pruebastar()
    {
        callstars = 1;
        StartCoroutine(RoutineStar());
    }
    /// <summary>
    /// Sets the label to the count before the new stars (clamped at 0) and starts the animation.
    /// Only deltas of 1, 2 or 3 start RoutineStar; any other delta leaves the label at its starting
    /// value.
    /// </summary>
    void NumberofStar()
    {
        lastStars =  uistarsbottle - callstars;
        if (lastStars < 0)
        {
            lastStars = 0;
        }
        if (uistarsbottle < 30 || PlayerPrefs.GetInt("StarCountController") == 0)
        {
            txt_StarCount.text = lastStars + "/30";
            txt_StarCountBtn.text = lastStars + "/30";
        }

        

        switch (callstars)
        {
            
            case 1:
                callstars = 1;
                StartCoroutine(RoutineStar());
                break;
            case 2:
                callstars = 2;
                StartCoroutine(RoutineStar());
                break;
            case 3:
                callstars = 3;
                StartCoroutine(RoutineStar());
                break;
                    
        }
    }
    /// <summary>
    /// Resets the full-jar label state, then pays a jar gift. While this instance has not yet paid
    /// the current jar index and fewer than 5 jar gifts have been given, it pays gift index
    /// flagPrize with false and advances the stored counter. Otherwise it passes the current
    /// counter with true; after five gifts that is always 5.
    /// </summary>
    void PRIZE()
    {
        PlayerPrefs.SetInt("StarCountController", 0);

        flagPrize = PlayerPrefs.GetInt("flagprize");
        if (LastBottleStar > firstPRizes && flagPrize < 5)
        {
            GiftsManager.Instance.GiveJarGifts(flagPrize, false);
            flagPrize++;

            PlayerPrefs.SetInt("flagprize", flagPrize);
            firstPRizes = LastBottleStar;
        }
        else
        {
            GiftsManager.Instance.GiveJarGifts(flagPrize, true);
        }
        btn_REWARD.SetActive(false);
    }
   
    
}
