/*
 * Adjusts the main menu's UI layout for very elongated and near-square screens. Start copies the
 * original local positions and scales of many UI objects into empty helper GameObjects, subscribes
 * MyOrientationChangeCode to the DeviceChange component's orientation event, and then runs it
 * once. Each run restores popup scales from those copies. On screens whose longer side is at least
 * twice the shorter, it shrinks the popups and shifts buttons and panels by fixed offsets for
 * portrait or landscape. The last orientation applied is kept in oldOrientation, so
 * resetPosPortrait or resetPosLands can remove its offsets before the new ones are added;
 * near-square screens only get a resized background.
 */
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Needs a DeviceChange component on the same GameObject, because Start fetches it with
/// GetComponent and subscribes to its OnOrientationChange event.
/// </summary>
public class iPhoneXUI : MonoBehaviour
{
    /// <summary>
    /// Must be assigned: Start reads its position and scale without a null check. On elongated
    /// screens its scale becomes the stored scale minus 0.1 on x and y.
    /// </summary>
    public GameObject lifesUI;
    public GameObject coinsUI;
    /// <summary>
    /// May be left empty: Start and the portrait offset code skip it when null.
    /// </summary>
    public GameObject rouletteUI;
    public GameObject JarUI;
    public GameObject contestButton;
    public GameObject PostCardsButton;
    /// <summary>
    /// May be left empty. When set, it gets scale 0.9 and a fixed local position, with y 205 on
    /// elongated screens and y 184 on near-square ones.
    /// </summary>
    public GameObject BackgroundImagesScale;

    /// <summary>
    /// Must be assigned: Start and MyOrientationChangeCode both read its RectTransform.
    /// </summary>
    public Canvas mainsCanvas;

    //---Añadido para landscape
    public GameObject horPanelSocial;
    //---
    public GameObject verPanelSocial;

    //---Añadido para Leaderboards
    public GameObject lvlLeaderboards;
    //---

    //---Añadido para FaceBook
    public GameObject RateUs;
    /// <summary>
    /// These popups, together with RateUs above, form a group of twelve that is always rescaled
    /// together. resetScale restores them from their stored copies, and elongated screens then
    /// reduce each of them by 0.2 on x and y.
    /// </summary>
    public GameObject connectToFB;
    public GameObject AreYouSureFB;
    public GameObject DisconnectedFB;
    public GameObject InviteFriendsFB;
    public GameObject NoConnection;
    public GameObject ConnectionFail;
    public GameObject Connection25Coins;
    public GameObject SendInvitationSuccs;
    public GameObject SendLifesSuccs;
    public GameObject SendLifes;
    public GameObject Inbox;
    /// <summary>
    /// Optional, like PostCardsButton and FakeEndlessButton: each orientation branch moves it only
    /// when it is assigned.
    /// </summary>
    public GameObject EndlessButton;
    public GameObject MedalButton;
    public GameObject ShopButton;
    public GameObject ExitDLCButton;

    //--Added for new button fake endless when there is roulle button
    public GameObject FakeEndlessButton;

    //---Added for new additional gift button 
    public GameObject claimGiftButton;

    //--- Added for the 3rd reward button in the middle to choose rewards
    public GameObject betterRewardsButton;

    /// <summary>
    /// Must be assigned for elongated screens, where its spacing is set to 9.07 horizontally and 0
    /// vertically.
    /// </summary>
    public GridLayoutGroup rewardEffectButtonsLayout;

    public RectTransform shoptTransform;

    /// <summary>
    /// Snapshot holders: empty GameObjects created in Start. Only their transforms are used,
    /// holding the original local position or scale of the UI object with the matching name.
    /// </summary>
    private GameObject PosbtnsRightDefault;
    private GameObject lifesUIDefault;
    private GameObject coinsUIDefault;
    private GameObject ruletaUIDefault;
    private GameObject JarUIDefault;
    private GameObject PostCardsButtonDefault;
    private GameObject posMenusDefault;
    private GameObject verPanelSocialDefault;
    private GameObject lvlLeaderboardsDefault;
    private GameObject SpecialEventButtonDefault;
    private GameObject EndlessButtonDefault;
    private GameObject FakeRuletaButtonDefault;
    private GameObject WaitTRoulletteButtonDefault;
    private GameObject FakeEndlessButtonDefault;
    private GameObject MedalButtonDefault;
    private GameObject ShopButtonDefault;
    private GameObject ExitDLCButtonDefault;
    private GameObject menuSettingsDefault;
    private GameObject menuFbDefault;
    private GameObject emailWinDefault;


    private GameObject RateUsDefault;
    private GameObject connectToFBDefault;
    private GameObject AreYouSureFBDefault;
    private GameObject DisconnectedFBDefault;
    private GameObject InviteFriendsFBDefault;
    private GameObject NoConnectionDefault;
    private GameObject ConnectionFailDefault;
    private GameObject Connection25CoinsDefault;
    private GameObject SendInvitationSuccsDefault;
    private GameObject SendLifesSuccsDefault;
    private GameObject SendLifesDefault;
    private GameObject InboxDefault;

    /// <summary>
    /// Holds "Portrait" or "Landscape" after an elongated-screen layout has been applied, and stays
    /// empty before that. It tells the next run which set of offsets must be subtracted first.
    /// </summary>
    string oldOrientation = "";
    public GameObject returnToLevelButton;
    
    /// <summary>
    /// Written by each call to isExtraLargeDevice and hidden in the Inspector, so other scripts can
    /// read the last result.
    /// </summary>
    [HideInInspector]
    public bool extraLargeDevice;
        
    /// <summary>
    /// Set to 9% of the longer screen side in pixels on elongated screens, and to 0 otherwise.
    /// </summary>
    [HideInInspector]
    public float extraLargeDeviceSafeMargin;

    // Use this for initialization
    void Start()
    {
        Resolution currentResolution = Screen.currentResolution;
        float canvasHeight = mainsCanvas.GetComponent<RectTransform>().rect.height;

        // The holders must exist before the copies below, and before the first
        // MyOrientationChangeCode run, which reads lifesUIDefault, coinsUIDefault and
        // ExitDLCButtonDefault.
        PosbtnsRightDefault = new GameObject();
        lifesUIDefault = new GameObject();
        coinsUIDefault = new GameObject();
        ruletaUIDefault = new GameObject();
        JarUIDefault = new GameObject();
        PostCardsButtonDefault = new GameObject();
        SpecialEventButtonDefault = new GameObject();
        FakeEndlessButtonDefault = new GameObject();
        WaitTRoulletteButtonDefault = new GameObject();
        ShopButtonDefault = new GameObject();
        ExitDLCButtonDefault = new GameObject();
        MedalButtonDefault = new GameObject();
        FakeRuletaButtonDefault = new GameObject();
        EndlessButtonDefault = new GameObject();
        posMenusDefault = new GameObject();
        verPanelSocialDefault = new GameObject();
        lvlLeaderboardsDefault = new GameObject();

        menuSettingsDefault = new GameObject();
        menuFbDefault = new GameObject();
        emailWinDefault = new GameObject();


        RateUsDefault = new GameObject();
        connectToFBDefault = new GameObject();
        AreYouSureFBDefault = new GameObject();
        DisconnectedFBDefault = new GameObject();
        InviteFriendsFBDefault = new GameObject();
        NoConnectionDefault = new GameObject();
        ConnectionFailDefault = new GameObject();
        Connection25CoinsDefault = new GameObject();
        SendInvitationSuccsDefault = new GameObject();
        SendLifesSuccsDefault = new GameObject();
        SendLifesDefault = new GameObject();
        InboxDefault = new GameObject();

        // Lives and coins keep both position and scale, because the orientation code computes
        // their new scale from the stored copy rather than from the current value.
        lifesUIDefault.transform.localPosition = lifesUI.transform.localPosition;
        coinsUIDefault.transform.localPosition = coinsUI.transform.localPosition;
        lifesUIDefault.transform.localScale = lifesUI.transform.localScale;
        coinsUIDefault.transform.localScale = coinsUI.transform.localScale;
        // Optional objects are copied only when assigned; their holders otherwise keep the default
        // transform of a new GameObject.
        if (rouletteUI != null)
            ruletaUIDefault.transform.localPosition = rouletteUI.transform.localPosition;

        if (JarUI != null)
            JarUIDefault.transform.localPosition = JarUI.transform.localPosition;

        if (PostCardsButton != null)
            PostCardsButtonDefault.transform.localPosition = PostCardsButton.transform.localPosition;

        if (FakeEndlessButton != null)
            FakeEndlessButtonDefault.transform.localPosition = FakeEndlessButton.transform.localPosition;

        if (EndlessButton != null)
            EndlessButtonDefault.transform.localPosition = EndlessButton.transform.localPosition;

        if (ShopButton != null)
            ShopButtonDefault.transform.localPosition = ShopButton.transform.localPosition;

        if (ExitDLCButton != null)
        {
            ExitDLCButtonDefault.transform.localPosition = ExitDLCButton.transform.localPosition;
            ExitDLCButtonDefault.transform.localScale = ExitDLCButton.transform.localScale;
        }

        // MedalButton, verPanelSocial, lvlLeaderboards and all twelve popups are read without null
        // checks, so each must be assigned.
        MedalButtonDefault.transform.localPosition = MedalButton.transform.localPosition;

        verPanelSocialDefault.transform.localPosition = verPanelSocial.transform.localPosition;
        lvlLeaderboardsDefault.transform.localPosition = lvlLeaderboards.transform.localPosition;

        // Only scale is stored for the popups, because scale is the only thing the orientation
        // code changes on them.
        RateUsDefault.transform.localScale = RateUs.transform.localScale;
        connectToFBDefault.transform.localScale = connectToFB.transform.localScale;
        AreYouSureFBDefault.transform.localScale = AreYouSureFB.transform.localScale;
        DisconnectedFBDefault.transform.localScale = DisconnectedFB.transform.localScale;
        InviteFriendsFBDefault.transform.localScale = InviteFriendsFB.transform.localScale;
        NoConnectionDefault.transform.localScale = NoConnection.transform.localScale;
        ConnectionFailDefault.transform.localScale = ConnectionFail.transform.localScale;
        Connection25CoinsDefault.transform.localScale = Connection25Coins.transform.localScale;
        SendInvitationSuccsDefault.transform.localScale = SendInvitationSuccs.transform.localScale;
        SendLifesSuccsDefault.transform.localScale = SendLifesSuccs.transform.localScale;
        SendLifesDefault.transform.localScale = SendLifes.transform.localScale;
        InboxDefault.transform.localScale = Inbox.transform.localScale;

        // Subscribing after all copies are taken ensures that any later event sees complete
        // snapshots.
        GetComponent<DeviceChange>().OnOrientationChange += MyOrientationChangeCode;
        // The first run uses the startup orientation. Because oldOrientation is still empty, no
        // earlier offsets are subtracted before the new ones are added.
        MyOrientationChangeCode(Screen.orientation);

    }

    // Update is called once per frame
    void Update()
    {

    }
    /// <summary>
    /// Copies stored positions back onto the main buttons and panels, and stored scales back onto
    /// the twelve popups. Optional objects are dereferenced here without null checks.
    /// </summary>
    void resetPos()
    {
        lifesUI.transform.localPosition = lifesUIDefault.transform.localPosition;
        coinsUI.transform.localPosition = coinsUIDefault.transform.localPosition;
        rouletteUI.transform.localPosition = ruletaUIDefault.transform.localPosition;
        JarUI.transform.localPosition = JarUIDefault.transform.localPosition;
        PostCardsButton.transform.localPosition = PostCardsButtonDefault.transform.localPosition;
        FakeEndlessButton.transform.localPosition = FakeEndlessButtonDefault.transform.localPosition;
        EndlessButton.transform.localPosition = EndlessButtonDefault.transform.localPosition;
        ShopButton.transform.localPosition = ShopButtonDefault.transform.localPosition;
        ExitDLCButton.transform.localPosition = ExitDLCButton.transform.localPosition;
        MedalButton.transform.localPosition = MedalButtonDefault.transform.localPosition;
        verPanelSocial.transform.localPosition = verPanelSocialDefault.transform.localPosition;
        lvlLeaderboards.transform.localPosition = lvlLeaderboardsDefault.transform.localPosition;

        RateUs.transform.localScale = RateUsDefault.transform.localScale;
        connectToFB.transform.localScale = connectToFBDefault.transform.localScale;
        AreYouSureFB.transform.localScale = AreYouSureFBDefault.transform.localScale;
        DisconnectedFB.transform.localScale = DisconnectedFBDefault.transform.localScale;
        InviteFriendsFB.transform.localScale = InviteFriendsFBDefault.transform.localScale;
        NoConnection.transform.localScale = NoConnectionDefault.transform.localScale;
        ConnectionFail.transform.localScale = ConnectionFailDefault.transform.localScale;
        Connection25Coins.transform.localScale = Connection25CoinsDefault.transform.localScale;
        SendInvitationSuccs.transform.localScale = SendInvitationSuccsDefault.transform.localScale;
        SendLifesSuccs.transform.localScale = SendLifesSuccsDefault.transform.localScale;
        SendLifes.transform.localScale = SendLifesDefault.transform.localScale;
        Inbox.transform.localScale = InboxDefault.transform.localScale;
    }

    /// <summary>
    /// Reverses the landscape branch of MyOrientationChangeCode step by step, using the same
    /// magnitudes with opposite signs. For example, the landscape branch raises ShopButton by 30,
    /// and this lowers it by 30, so a landscape-to-landscape run leaves it where it was.
    /// </summary>
    void resetPosLands()
    {
        if (PostCardsButton != null)
            PostCardsButton.transform.localPosition = new Vector3(PostCardsButton.transform.localPosition.x, PostCardsButton.transform.localPosition.y - 20f, PostCardsButton.transform.localPosition.z);
        if (EndlessButton != null)
            EndlessButton.transform.localPosition = new Vector3(EndlessButton.transform.localPosition.x, EndlessButton.transform.localPosition.y - 20f, EndlessButton.transform.localPosition.z);
        if (FakeEndlessButton != null)
            FakeEndlessButton.transform.localPosition = new Vector3(FakeEndlessButton.transform.localPosition.x, FakeEndlessButton.transform.localPosition.y - 20f, FakeEndlessButton.transform.localPosition.z);
        if (ShopButton != null)
            ShopButton.transform.localPosition = new Vector3(ShopButton.transform.localPosition.x, ShopButton.transform.localPosition.y - 30f, ShopButton.transform.localPosition.z);
        // Moving the panel back 80 to the left matches the +80 the landscape branch applies to x.
        verPanelSocial.transform.localPosition = new Vector3(verPanelSocial.transform.localPosition.x - 80f, verPanelSocial.transform.localPosition.y, verPanelSocial.transform.localPosition.z);
        // Raising offsetMax.y and lowering offsetMin.y by 80 each makes the panel rect 160 units
        // taller again, undoing the landscape branch's shrink.
        verPanelSocial.GetComponent<RectTransform>().offsetMax = new Vector2(verPanelSocial.GetComponent<RectTransform>().offsetMax.x, verPanelSocial.GetComponent<RectTransform>().offsetMax.y + 80f);
        verPanelSocial.GetComponent<RectTransform>().offsetMin = new Vector2(verPanelSocial.GetComponent<RectTransform>().offsetMin.x, verPanelSocial.GetComponent<RectTransform>().offsetMin.y - 80f);
        // The 580 offsets restore 1160 units of leaderboard height, and the +90 shift undoes the
        // landscape branch's move of 90 to the left.
        lvlLeaderboards.GetComponent<RectTransform>().offsetMax = new Vector2(lvlLeaderboards.GetComponent<RectTransform>().offsetMax.x, lvlLeaderboards.GetComponent<RectTransform>().offsetMax.y + 580f);
        lvlLeaderboards.GetComponent<RectTransform>().offsetMin = new Vector2(lvlLeaderboards.GetComponent<RectTransform>().offsetMin.x, lvlLeaderboards.GetComponent<RectTransform>().offsetMin.y - 580f);
        lvlLeaderboards.transform.localPosition = new Vector3(lvlLeaderboards.transform.localPosition.x + 90f, lvlLeaderboards.transform.localPosition.y, lvlLeaderboards.transform.localPosition.z);
    }
    /// <summary>
    /// Reverses the portrait branch of MyOrientationChangeCode. For example, portrait moves
    /// rouletteUI 11 left and this moves it 11 right, so its x is back to where it was before that
    /// branch ran.
    /// </summary>
    void resetPosPortrait()
    {
        if (rouletteUI != null)
            rouletteUI.transform.localPosition = new Vector3(rouletteUI.transform.localPosition.x + 11f, rouletteUI.transform.localPosition.y, rouletteUI.transform.localPosition.z);
        if (PostCardsButton != null)
            PostCardsButton.transform.localPosition = new Vector3(PostCardsButton.transform.localPosition.x + 30f, PostCardsButton.transform.localPosition.y, PostCardsButton.transform.localPosition.z);
        if (EndlessButton != null)
            EndlessButton.transform.localPosition = new Vector3(EndlessButton.transform.localPosition.x + 20f, EndlessButton.transform.localPosition.y, EndlessButton.transform.localPosition.z);
        if (FakeEndlessButton != null)
            FakeEndlessButton.transform.localPosition = new Vector3(FakeEndlessButton.transform.localPosition.x + 20f, FakeEndlessButton.transform.localPosition.y, FakeEndlessButton.transform.localPosition.z);
        // Undoes the 17-unit drop the portrait branch gives horPanelSocial.
        horPanelSocial.transform.localPosition = new Vector3(horPanelSocial.transform.localPosition.x, horPanelSocial.transform.localPosition.y + 17f, horPanelSocial.transform.localPosition.z);
        // Restores the 160 units of height the portrait branch removes from verPanelSocial, then
        // the 1160 units it removes from lvlLeaderboards. Unlike resetPosLands, no x shift is
        // undone here.
        verPanelSocial.GetComponent<RectTransform>().offsetMax = new Vector2(verPanelSocial.GetComponent<RectTransform>().offsetMax.x, verPanelSocial.GetComponent<RectTransform>().offsetMax.y + 80f);
        verPanelSocial.GetComponent<RectTransform>().offsetMin = new Vector2(verPanelSocial.GetComponent<RectTransform>().offsetMin.x, verPanelSocial.GetComponent<RectTransform>().offsetMin.y - 80f);
        lvlLeaderboards.GetComponent<RectTransform>().offsetMax = new Vector2(lvlLeaderboards.GetComponent<RectTransform>().offsetMax.x, lvlLeaderboards.GetComponent<RectTransform>().offsetMax.y + 580f);
        lvlLeaderboards.GetComponent<RectTransform>().offsetMin = new Vector2(lvlLeaderboards.GetComponent<RectTransform>().offsetMin.x, lvlLeaderboards.GetComponent<RectTransform>().offsetMin.y - 580f);

    }

    /// <summary>
    /// Copies the stored scale back onto the twelve popups. MyOrientationChangeCode calls it first,
    /// so its 0.2 reduction always starts from the original: a popup stored at 1 ends at 0.8 after
    /// any number of runs, not 0.6 and below.
    /// </summary>
    void resetScale()
    {
        RateUs.transform.localScale = RateUsDefault.transform.localScale;
        connectToFB.transform.localScale = connectToFBDefault.transform.localScale;
        AreYouSureFB.transform.localScale = AreYouSureFBDefault.transform.localScale;
        DisconnectedFB.transform.localScale = DisconnectedFBDefault.transform.localScale;
        InviteFriendsFB.transform.localScale = InviteFriendsFBDefault.transform.localScale;
        NoConnection.transform.localScale = NoConnectionDefault.transform.localScale;
        ConnectionFail.transform.localScale = ConnectionFailDefault.transform.localScale;
        Connection25Coins.transform.localScale = Connection25CoinsDefault.transform.localScale;
        SendInvitationSuccs.transform.localScale = SendInvitationSuccsDefault.transform.localScale;
        SendLifesSuccs.transform.localScale = SendLifesSuccsDefault.transform.localScale;
        SendLifes.transform.localScale = SendLifesDefault.transform.localScale;
        Inbox.transform.localScale = InboxDefault.transform.localScale;


    }

    /// <summary>
    /// Compares the longer and shorter screen sides with integer division. For 2436 x 1125, 2436 /
    /// 1125 = 2, so the screen counts as elongated with a margin of 2436 * 0.09 = 219.24. For 1920
    /// x 1080, 1920 / 1080 = 1, so it does not.
    /// </summary>
    public bool isExtraLargeDevice()
	{
		int maxResolution = Screen.width > Screen.height ? Screen.width : Screen.height;
		int minResolution = Screen.width < Screen.height ? Screen.width : Screen.height;
        // Because the division truncates, the test holds exactly when the longer side is at least
        // twice the shorter. A ratio of 1.99 fails; ratios of 2 or more pass.
        if ((maxResolution / minResolution) >= 2)
		{
			// this line is only executed for devices with ratio equal or greater than 2:1
			extraLargeDeviceSafeMargin = maxResolution * 0.09f;
			extraLargeDevice = true;
		}
		else
		{
			extraLargeDeviceSafeMargin = 0;
			extraLargeDevice = false;
		}
		return extraLargeDevice;
	}

    /// <summary>
    /// Uses float division, so the ratio is not truncated. For 2048 x 1536 the ratio is about
    /// 1.333, at or below 1.4, so the screen counts as near-square; for 1920 x 1080 the ratio is
    /// about 1.778, so it does not. A ratio of exactly 1.4 counts as near-square.
    /// </summary>
    public bool IsSquareDevice()
	{
		float maxResolution = Screen.width > Screen.height ? Screen.width : Screen.height;
		float minResolution = Screen.width < Screen.height ? Screen.width : Screen.height;
        bool IsSquare = false;
        if ((maxResolution / minResolution) <= 1.4f)
        {
            IsSquare = true;
        }
        else
        {
            IsSquare = false;
        }
        return IsSquare;
    }
    /// <summary>
    /// Applies the layout for the current screen. The branch is chosen from Screen.orientation
    /// rather than from the argument. On screens that are not elongated, only the scale reset and
    /// the near-square background step have any effect.
    /// </summary>
    void MyOrientationChangeCode(ScreenOrientation orientation)
    {
		// Must run before the subtractions below, so that they start from the original scales.
		resetScale();
        Resolution currentResolution = Screen.currentResolution;
        float canvasHeight = mainsCanvas.GetComponent<RectTransform>().rect.height;

        // The resulting flag is also stored in extraLargeDevice for other scripts.
        if (isExtraLargeDevice())
        {
            // The two-argument Vector3 constructor sets z to 0, so each popup's z scale becomes 0
            // here.
            RateUs.transform.localScale = new Vector3(RateUs.transform.localScale.x - 0.2f, RateUs.transform.localScale.y - 0.2f);
            connectToFB.transform.localScale = new Vector3(connectToFB.transform.localScale.x - 0.2f, connectToFB.transform.localScale.y - 0.2f);
            AreYouSureFB.transform.localScale = new Vector3(AreYouSureFB.transform.localScale.x - 0.2f, AreYouSureFB.transform.localScale.y - 0.2f);
            DisconnectedFB.transform.localScale = new Vector3(DisconnectedFB.transform.localScale.x - 0.2f, DisconnectedFB.transform.localScale.y - 0.2f);
            InviteFriendsFB.transform.localScale = new Vector3(InviteFriendsFB.transform.localScale.x - 0.2f, InviteFriendsFB.transform.localScale.y - 0.2f);
            NoConnection.transform.localScale = new Vector3(NoConnection.transform.localScale.x - 0.2f, NoConnection.transform.localScale.y - 0.2f);
            ConnectionFail.transform.localScale = new Vector3(ConnectionFail.transform.localScale.x - 0.2f, ConnectionFail.transform.localScale.y - 0.2f);
            Connection25Coins.transform.localScale = new Vector3(Connection25Coins.transform.localScale.x - 0.2f, Connection25Coins.transform.localScale.y - 0.2f);
            SendInvitationSuccs.transform.localScale = new Vector3(SendInvitationSuccs.transform.localScale.x - 0.2f, SendInvitationSuccs.transform.localScale.y - 0.2f);
            SendLifesSuccs.transform.localScale = new Vector3(SendLifesSuccs.transform.localScale.x - 0.2f, SendLifesSuccs.transform.localScale.y - 0.2f);
            SendLifes.transform.localScale = new Vector3(SendLifes.transform.localScale.x - 0.2f, SendLifes.transform.localScale.y - 0.2f);
            Inbox.transform.localScale = new Vector3(Inbox.transform.localScale.x - 0.2f, Inbox.transform.localScale.y - 0.2f);

            // These scales are computed from the stored copies, so they stay at the original minus
            // 0.1 however many times this runs.
            lifesUI.transform.localScale = new Vector3(lifesUIDefault.transform.localScale.x - 0.1f, lifesUIDefault.transform.localScale.y - 0.1f);
            coinsUI.transform.localScale = new Vector3(coinsUIDefault.transform.localScale.x - 0.1f, coinsUIDefault.transform.localScale.y - 0.1f);

            // Absolute values, so repeated runs give the same result without a reset.
            claimGiftButton.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            betterRewardsButton.transform.localScale = new Vector3(0.8f, 0.8f, 0.8f);
            rewardEffectButtonsLayout.spacing = new Vector2(9.07f, 0);

            horPanelSocial.transform.localScale = new Vector3(0.85f, 0.85f, 0.85f);

            if (BackgroundImagesScale != null)
            {
                BackgroundImagesScale.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                BackgroundImagesScale.transform.localPosition = new Vector3(-4.32f, 205f, 0);
            }
            //ExtraButtons re-size
            if (ExitDLCButton != null)
            {
                // Computed from the stored scale, giving the original minus 0.3 on x and y, with z
                // set to 0.
                ExitDLCButton.transform.localScale = new Vector3(ExitDLCButtonDefault.transform.localScale.x - 0.3f, ExitDLCButtonDefault.transform.localScale.y - 0.3f);
            }

            //end ExtraButtons re-size


            if ((Screen.orientation == ScreenOrientation.Portrait || Screen.orientation == ScreenOrientation.PortraitUpsideDown))
            {
                // Removes the offsets of the last applied orientation before portrait offsets are
                // added. A portrait-to-portrait run undoes and reapplies the same deltas, so
                // positions do not drift.
                if (oldOrientation == "Landscape")
                {
                    resetPosLands();
                }
                else if (oldOrientation == "Portrait")
                {
                    resetPosPortrait();
                }

                lifesUI.transform.localPosition = new Vector3(lifesUI.transform.localPosition.x, lifesUI.transform.localPosition.y, lifesUI.transform.localPosition.z);
                coinsUI.transform.localPosition = new Vector3(coinsUI.transform.localPosition.x, coinsUI.transform.localPosition.y, coinsUI.transform.localPosition.z);

                if (rouletteUI != null)
                {
                    // Portrait offsets: roulette 11 left, postcards 30 left, and both endless
                    // buttons 20 left. resetPosPortrait has the exact opposites.
                    rouletteUI.transform.localPosition = new Vector3(rouletteUI.transform.localPosition.x - 11, rouletteUI.transform.localPosition.y, rouletteUI.transform.localPosition.z);
                }
                if (PostCardsButton != null)
                {
                    PostCardsButton.transform.localPosition = new Vector3(PostCardsButton.transform.localPosition.x - 30, PostCardsButton.transform.localPosition.y, PostCardsButton.transform.localPosition.z);
                }

                if (EndlessButton != null)
                {
                    EndlessButton.transform.localPosition = new Vector3(EndlessButton.transform.localPosition.x - 20, EndlessButton.transform.localPosition.y, EndlessButton.transform.localPosition.z);
                }
                if (FakeEndlessButton != null)
                {
                    FakeEndlessButton.transform.localPosition = new Vector3(FakeEndlessButton.transform.localPosition.x - 20, FakeEndlessButton.transform.localPosition.y, FakeEndlessButton.transform.localPosition.z);
                }
                if (ShopButton != null)
                {
                    ShopButton.transform.localPosition = new Vector3(ShopButton.transform.localPosition.x, ShopButton.transform.localPosition.y, ShopButton.transform.localPosition.z);
                }

                // Lowers the horizontal social panel by 17, which resetPosPortrait reverses.
                horPanelSocial.transform.localPosition = new Vector3(horPanelSocial.transform.localPosition.x, horPanelSocial.transform.localPosition.y - 17, horPanelSocial.transform.localPosition.z);

                verPanelSocial.GetComponent<RectTransform>().offsetMax = new Vector2(verPanelSocial.GetComponent<RectTransform>().offsetMax.x, verPanelSocial.GetComponent<RectTransform>().offsetMax.y - 80f);
                verPanelSocial.GetComponent<RectTransform>().offsetMin = new Vector2(verPanelSocial.GetComponent<RectTransform>().offsetMin.x, verPanelSocial.GetComponent<RectTransform>().offsetMin.y + 80f);
                // Together with the verPanelSocial lines above, this shrinks that panel by 160
                // units of height and the leaderboards by 1160.
                lvlLeaderboards.GetComponent<RectTransform>().offsetMax = new Vector2(lvlLeaderboards.GetComponent<RectTransform>().offsetMax.x, lvlLeaderboards.GetComponent<RectTransform>().offsetMax.y - 580f);
                lvlLeaderboards.GetComponent<RectTransform>().offsetMin = new Vector2(lvlLeaderboards.GetComponent<RectTransform>().offsetMin.x, lvlLeaderboards.GetComponent<RectTransform>().offsetMin.y + 580f);
                // Recorded only after all portrait offsets are applied, so the next run knows to
                // call resetPosPortrait.
                oldOrientation = "Portrait";
            }
            else if ((Screen.orientation == ScreenOrientation.LandscapeLeft || Screen.orientation == ScreenOrientation.LandscapeRight || Screen.orientation == ScreenOrientation.LandscapeLeft))
            {
                // Same undo step as in the portrait branch, using the landscape offsets. If the
                // orientation matches neither branch, nothing is moved and oldOrientation keeps
                // its previous value.
                if (oldOrientation == "Portrait")
                {
                    resetPosPortrait();
                }
                else if (oldOrientation == "Landscape")
                {
                    resetPosLands();
                }

                lifesUI.transform.localPosition = new Vector3(lifesUI.transform.localPosition.x, lifesUI.transform.localPosition.y, lifesUI.transform.localPosition.z);
                coinsUI.transform.localPosition = new Vector3(coinsUI.transform.localPosition.x, coinsUI.transform.localPosition.y, coinsUI.transform.localPosition.z);

                if (PostCardsButton != null)
                {
                    // Landscape offsets: postcards and both endless buttons are raised 20, and the
                    // shop is raised 30 further down. resetPosLands lowers them by the same
                    // amounts.
                    PostCardsButton.transform.localPosition = new Vector3(PostCardsButton.transform.localPosition.x, PostCardsButton.transform.localPosition.y + 20f, PostCardsButton.transform.localPosition.z);
                }
                if (EndlessButton != null)
                    EndlessButton.transform.localPosition = new Vector3(EndlessButton.transform.localPosition.x, EndlessButton.transform.localPosition.y + 20f, EndlessButton.transform.localPosition.z);
                if (FakeEndlessButton != null)
                    FakeEndlessButton.transform.localPosition = new Vector3(FakeEndlessButton.transform.localPosition.x, FakeEndlessButton.transform.localPosition.y + 20f, FakeEndlessButton.transform.localPosition.z);

                // Shifts verPanelSocial 80 to the right and shrinks it by 160 units of height.
                verPanelSocial.transform.localPosition = new Vector3(verPanelSocial.transform.localPosition.x + 80f, verPanelSocial.transform.localPosition.y, verPanelSocial.transform.localPosition.z);
                verPanelSocial.GetComponent<RectTransform>().offsetMax = new Vector2(verPanelSocial.GetComponent<RectTransform>().offsetMax.x, verPanelSocial.GetComponent<RectTransform>().offsetMax.y - 80f);
                verPanelSocial.GetComponent<RectTransform>().offsetMin = new Vector2(verPanelSocial.GetComponent<RectTransform>().offsetMin.x, verPanelSocial.GetComponent<RectTransform>().offsetMin.y + 80f);



                if (ShopButton != null)
                {
                    ShopButton.transform.localPosition = new Vector3(ShopButton.transform.localPosition.x, ShopButton.transform.localPosition.y + 30f, ShopButton.transform.localPosition.z);
                }

                lvlLeaderboards.GetComponent<RectTransform>().offsetMax = new Vector2(lvlLeaderboards.GetComponent<RectTransform>().offsetMax.x, lvlLeaderboards.GetComponent<RectTransform>().offsetMax.y - 580f);
                lvlLeaderboards.GetComponent<RectTransform>().offsetMin = new Vector2(lvlLeaderboards.GetComponent<RectTransform>().offsetMin.x, lvlLeaderboards.GetComponent<RectTransform>().offsetMin.y + 580f);
                // After a 1160-unit height reduction, the leaderboards move 90 to the left;
                // resetPosLands adds back both changes.
                lvlLeaderboards.transform.localPosition = new Vector3(lvlLeaderboards.transform.localPosition.x - 90f, lvlLeaderboards.transform.localPosition.y, lvlLeaderboards.transform.localPosition.z);

                // Recorded so that the next run calls resetPosLands before it applies new offsets.
                oldOrientation = "Landscape";

            }
        }

        // Checked on every screen, but it cannot overlap with the elongated case: a ratio of 2 or
        // more is never at or below 1.4, so the background is placed by only one of the two
        // branches.
        if (IsSquareDevice())
        {
            if (BackgroundImagesScale != null)
            {
                BackgroundImagesScale.transform.localScale = new Vector3(0.9f, 0.9f, 0.9f);
                // Same scale as the elongated layout, but lower: y is 184 instead of 205.
                BackgroundImagesScale.transform.localPosition = new Vector3(-4.32f, 184, 0);
            }
        }
        

    }



}
