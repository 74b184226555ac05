/*
 * Builds and wires in code the map's objects around the levels and the special event map's
 * progress objects, through two partial hooks that BuildMap and BuildMapSpecialEvent call.
 * MapDaily runs after MapScene and MapWindows and looks up objects it does not create: the
 * ManagerWindow_v2, the VideoAd's button, the SwipeMap_v4's level window with its SetConditions
 * and PowerUpActivation, and the MapSoundManager. Several pieces share objects. The daily reward
 * and GiftsManager hand out through one reward window and pickup manager. The "+" lives button and
 * the lives store serve the counter, the endless window and the level window's play button.
 * DailyTimerSE builds the tagged countdown that both maps use.
 */
using UnityEngine;
using UnityEngine.UI;

namespace ConsoleAppDesarrollo
{
    // The game around the levels on the map: the gifts window and GiftsManager, the daily reward with its wheel,
    // the star jar, the lives counter and store that the persistent "LifesDirector" finds, the chain lock and the
    // boosters of the level window, the special event's timer and the endless button; and in "MapSpecialEvent"
    // the special event's progress bar. The window queue (ManagerWindow_v2) and the map (SwipeMap_v4) are found.
    partial class Program
    {
        /// <summary>
        /// BuildMap calls this after MapScene and MapWindows, so the lookups below can find objects
        /// made in those earlier steps.
        /// </summary>
        static partial void MapDaily()
        {
            // Everything built below with ui as its parent sits under this one Canvas.
            var ui = new GameObject("AroundLevels");
            ui.AddComponent<Canvas>();
            // GiftsManager and the daily reward both get this one window queue from the scene.
            var windows = Object.FindObjectOfType<ManagerWindow_v2>();

            // The gifts window: the daily reward, the jar and the cat's video give through it.
            var reward = UI("RewardWindow", ui, false);
            // The pickup manager and the prizes display sit on the same reward object, and
            // prizesWindow links the first to the second.
            var pickUp = reward.AddComponent<VFXPickupManager>();
            var prizes = reward.AddComponent<DailyPrizes>();
            pickUp.prizesWindow = prizes;
            pickUp.betterRewards = UI("BetterRewards", reward);
            prizes.PrizesIcons = new Sprite[11];
            prizes.SmallGiftWindow = UI("SmallGift", reward);
            prizes.SmallGiftImage = UI<Image>("SmallGiftImage", prizes.SmallGiftWindow);
            prizes.quantityText = UI<Text>("GiftQuantity", prizes.SmallGiftWindow);
            prizes.DescriptionText = UI<Text>("GiftDescription", prizes.SmallGiftWindow);
            prizes.InfinitySingSmall = UI("InfinitySmall", prizes.SmallGiftWindow);
            prizes.BigGiftWindow = UI("BigGift", reward);
            prizes.BigGiftImages = new Image[3];
            prizes.BugquantityTexts = new Text[3];
            prizes.InfinitySingBig = new GameObject[3];
            // Index i of BigGiftImages, BugquantityTexts and InfinitySingBig belongs to one
            // big-gift slot, so the three arrays stay parallel, three slots each.
            for (int i = 0; i < 3; i++)
            {
                prizes.BigGiftImages[i] = UI<Image>("BigGiftImage" + i, prizes.BigGiftWindow);
                prizes.BugquantityTexts[i] = UI<Text>("BigGiftQuantity" + i, prizes.BigGiftWindow);
                prizes.InfinitySingBig[i] = UI("InfinityBig" + i, prizes.BigGiftWindow);
            }
            // The pick-up button calls PickUp on the same pickup manager that GiftsManager and the
            // daily reward are given.
            Button("PickUpButton", reward, pickUp.PickUp);
            // GiftsManager gets its own root object outside the canvas.
            var gifts = new GameObject("GiftsManager").AddComponent<GiftsManager>();
            gifts.rewardObject = reward;
            gifts.rewardPickUp = pickUp;
            gifts.WindowMan = windows;

            // The daily reward: the wheel spins until the claim button stops it on the day's prize.
            var dailyWindow = Window("DailyReward", ui, "Daily_reward7");
            // The controller sits on the daily window's own object, which it also gets as
            // DailyWindow.
            var daily = dailyWindow.gameObject.AddComponent<DailyRewardController>();
            daily.DailyWindow = dailyWindow;
            daily.EnableReset = true;
            daily.WindowMan = windows;
            daily.m_audioSource = dailyWindow.gameObject.AddComponent<AudioSource>();
            daily.Windowsounds = new AudioClip[2];
            daily.LevelMedals = new Sprite[6];
            daily.Tittle = UI<Text>("DailyTitle", dailyWindow.gameObject);
            daily.PlayEveryDay = UI<Text>("PlayEveryDay", dailyWindow.gameObject);
            daily.LevelTextinWindow = UI<Text>("DailyLevelText", dailyWindow.gameObject);
            daily.LevelProgressText = UI<Text>("DailyProgressText", dailyWindow.gameObject);
            daily.LevelImage = UI<Image>("DailyMedal", dailyWindow.gameObject);
            daily.LevelProgres = UI<Slider>("DailyProgress", dailyWindow.gameObject);
            // The progress slider's range ends at 6, matching the six LevelMedals entries and the
            // six medals of the info window.
            daily.LevelProgres.maxValue = 6;
            daily.lockedObjects = new GameObject[7];
            // lockedObjects[i] is the Lock under Day(i+1), so index 0 is day 1's lock and index 6
            // is day 7's.
            for (int i = 0; i < 7; i++)
                daily.lockedObjects[i] = UI("Lock", UI("Day" + (i + 1), dailyWindow.gameObject));
            daily.wheelCont = UI<WheelController>("Wheel", dailyWindow.gameObject);
            daily.wheelCont.wheel = UI("WheelDisc", daily.wheelCont.gameObject).transform;
            // One button object serves as m_stopButton, whose click calls StopRoulette, and as
            // ClaimButton, with ClaimText under it.
            daily.m_stopButton = Button("ClaimButton", dailyWindow.gameObject, daily.StopRoulette);
            daily.m_stopButton.gameObject.AddComponent<Image>();
            daily.ClaimButton = daily.m_stopButton.gameObject;
            daily.ClaimText = UI<Text>("ClaimText", daily.ClaimButton);
            daily.InfoWindow = Window("DailyInfo", ui);
            var medals = daily.InfoWindow.gameObject.AddComponent<InfoDailyText>();
            medals.Medals = new Image[6];
            for (int i = 0; i < 6; i++)
                medals.Medals[i] = UI<Image>("Medal" + (i + 1), daily.InfoWindow.gameObject);
            // The info button sits on the daily window and the close button inside the info
            // window, and both call the daily controller.
            Button("DailyInfoButton", dailyWindow.gameObject, daily.ShowInfoWindow);
            Button("DailyInfoClose", daily.InfoWindow.gameObject, daily.HideInfoWindow);
            daily.promotedComponent = UI("Promoted", ui, false);
            daily.promotedPickUp = daily.promotedComponent.AddComponent<PickupHeartAnimation>();
            // The daily reward hands out through the same reward object and pickup manager as
            // GiftsManager.
            daily.rewardComponent = reward;
            daily.rewardPickUp = pickUp;
            var album = UI<AlbumNotificationsController>("AlbumNotifications", ui);
            album.notificationIcon = UI("AlbumNotificationIcon", album.gameObject, false);
            // The album controller's icon starts inactive, and checkNotifications turns it on when
            // any cat has notificationStatus 1. SetField hands the controller to the daily reward
            // under the name UINotifications.
            SetField(daily, "UINotifications", album);

            // The star jar: the map's jar button and the jar's window, which gives its prizes when full.
            var jarButton = UI<Button>("JarButton", ui);
            var jarWindow = Window("StarBottle", ui, "StarBottle");
            jarButton.onClick.AddListener(jarWindow.ShowWindow);
            var jar = jarWindow.gameObject.AddComponent<StarCount>();
            // ButtonBeats takes the button's scale when it is enabled as its base and restores it
            // when disabled. It scales by 1 + 0.08·|sin(6t)|, so a base of 1 swings between 1 and
            // 1.08.
            jar.jarButtonBeats = jarButton.gameObject.AddComponent<ButtonBeats>();
            SetField(jar, "txt_StarCountBtn", UI<Text>("JarButtonCount", jarButton.gameObject));
            jar.pnl_UIStar = new GameObject[7];
            // The seven star markers on the jar button, indices 0 to 6, all start inactive, as do
            // the six stars inside the jar and the three pick-up images below.
            for (int i = 0; i < 7; i++)
                jar.pnl_UIStar[i] = UI("JarButtonStar" + i, jarButton.gameObject, false);
            SetField(jar, "txt_Starjar", UI<Text>("JarTitle", jarWindow.gameObject));
            SetField(jar, "txt_StarCount", UI<Text>("JarCount", jarWindow.gameObject));
            SetField(jar, "txt_StarDescription", UI<Text>("JarDescription", jarWindow.gameObject));
            jar.reward_txt = UI<Text>("JarRewardText", jarWindow.gameObject);
            jar.starsSlider = UI<Slider>("JarSlider", jarWindow.gameObject);
            // The jar slider's range ends at 30.
            jar.starsSlider.maxValue = 30;
            jar.allactive = UI("JarItems", jarWindow.gameObject);
            jar.StarsInside = new GameObject[6];
            for (int i = 0; i < 6; i++)
                jar.StarsInside[i] = UI("JarStar" + i, jarWindow.gameObject, false);
            jar.sprt_multipleStars = new GameObject[3];
            for (int i = 0; i < 3; i++)
                jar.sprt_multipleStars[i] = UI("JarStarPickUp" + (i + 1), jarWindow.gameObject, false);
            jar.delayBetweenStars = 0.3f;
            // The reward button calls StarCount.reward and is switched off right after it is made,
            // so it starts hidden.
            jar.btn_REWARD = Button("JarReward", jarWindow.gameObject, jar.reward).gameObject;
            jar.btn_REWARD.SetActive(false);
            Button("JarClose", jarWindow.gameObject, jarWindow.HideWindow);

            // Lives: the counter and timer that the LifesDirector finds by tag, the lives store and its "+" button.
            var lifes = UI<ReadLifes>("LifesCounter", ui);
            // Unity throws when a GameObject gets a tag missing from the project's tag list, so
            // "Lifes", "Timer", "videobtn", "rechargebnt" and "LifeWindow" must all be defined
            // there.
            lifes.tag = "Lifes";
            lifes.lifes = UI<Text>("LifesText", lifes.gameObject);
            lifes.UnlimitedImage = UI("LifesUnlimited", lifes.gameObject, false);
            var lifesTimer = UI("LifesTimer", ui);
            lifesTimer.tag = "Timer";
            UI<Text>("LifesTimerText", lifesTimer);
            var store = Window("LifesStore", ui);
            // The video button that gives a life is the map's.
            var video = Object.FindObjectOfType<VideoAd>().GetComponent<Button>();
            // This video button comes from the map's VideoAd, which must be in the scene with a
            // Button beside it. It gets its tag and a text child here, and LifeShowGet receives it
            // below.
            video.tag = "videobtn";
            UI<Text>("LifeVideoText", video.gameObject);
            var recharge = UI<Button>("LifesRecharge", store.gameObject);
            recharge.tag = "rechargebnt";
            UI<Text>("LifesRechargeText", recharge.gameObject);
            Button("LifesStoreClose", store.gameObject, store.HideWindow);
            var addLifes = UI<Button>("AddLifes", ui);
            addLifes.tag = "LifeWindow";
            // The "+" button's click calls ShowWindow on LifeShowGet, which holds both the lives
            // store and the video button.
            var lifeShow = addLifes.gameObject.AddComponent<LifeShowGet>();
            lifeShow.lifesWindow = store;
            lifeShow.videoButton = video.gameObject;
            addLifes.onClick.AddListener(lifeShow.ShowWindow);
            // The ask-friends button starts inactive, and checkConnection turns it on only when
            // InternetClass.hasConnection() returns true.
            addLifes.gameObject.AddComponent<BtnSocialActivation>().socialButton = UI("AskFriends", store.gameObject, false);
            // This scene's LifesDirector hands the counters to the persistent one and goes.
            new GameObject("LifesDirector").AddComponent<TakeTime>();

            // The level window's chain lock (SetConditions.chain), which a life opens, and the boosters on its child 4
            // (PowerUpActivation) with their mini store.
            var levelWindow = Object.FindObjectOfType<SwipeMap_v4>().lvlReqWin;
            var chain = levelWindow.GetComponent<SetConditions>().chain;
            chain.KillController = chain.gameObject.AddComponent<Kill>();
            chain.buttonAddLife = addLifes.gameObject;
            // MapScene creates Title, Goals, Stars and Chain before Boosters under the level
            // window, which makes Boosters child index 4. A child added earlier there would shift
            // it, and this lookup would get another object.
            var boosters = levelWindow.transform.GetChild(4).GetComponent<PowerUpActivation>();
            var go = boosters.gameObject;
            boosters.btnFlechas = Button("ArrowBooster", go, boosters.ActivarPowerArrow);
            boosters.textArrow = UI<Text>("ArrowCount", boosters.btnFlechas.gameObject);
            boosters.palomitaFlechas = UI("ArrowSelected", boosters.btnFlechas.gameObject, false);
            boosters.btnBombas = Button("BombBooster", go, boosters.ActivarPowerBomb);
            boosters.textBomb = UI<Text>("BombCount", boosters.btnBombas.gameObject);
            boosters.palomitaBomba = UI("BombSelected", boosters.btnBombas.gameObject, false);
            boosters.btnCajas = Button("BoxBooster", go, boosters.ActivarPowerBox);
            boosters.textBox = UI<Text>("BoxCount", boosters.btnCajas.gameObject);
            boosters.palomitaCajas = UI("BoxSelected", boosters.btnCajas.gameObject, false);
            // The arrow's buy button and timer go into btnBuyBomb and btnTimerBomb, the bomb's
            // into btnBuyMoves and btnTimerMoves, and the box's into btnBuyShield and
            // btnTimerShield.
            boosters.btnBuyBomb = Button("BuyArrow", go, boosters.ComprarArrow).gameObject;
            boosters.btnTimerBomb = DailyBoosterTimer("ArrowTimer", go, boosters.btnBuyBomb);
            boosters.btnBuyMoves = Button("BuyBomb", go, boosters.ComprarBomba).gameObject;
            boosters.btnTimerMoves = DailyBoosterTimer("BombTimer", go, boosters.btnBuyMoves);
            boosters.btnBuyShield = Button("BuyBox", go, boosters.ComprarCaja).gameObject;
            boosters.btnTimerShield = DailyBoosterTimer("BoxTimer", go, boosters.btnBuyShield);

            // BuyMiniStore hides the WindowAnimation on its own object after a purchase, so it is
            // added to the store window's object.
            boosters.store = Window("BoosterStore", ui);
            var mini = boosters.store.gameObject.AddComponent<BuyMiniStore>();
            mini.powerUps = boosters;
            boosters.itemPower = UI<Image>("BoosterIcon", boosters.store.gameObject);
            boosters.tittle = UI<Text>("BoosterTitle", boosters.store.gameObject);
            boosters.descripcion = UI<Text>("BoosterDescription", boosters.store.gameObject);
            boosters.costPower = UI<Text>("BoosterCost1", boosters.store.gameObject);
            boosters.costPower2 = UI<Text>("BoosterCost3", boosters.store.gameObject);
            // Buy1 pays cost1 for one booster and Buy3 pays cost2 for three. With 500 "totalcoins"
            // and a cost2 of 300, Buy3 leaves 200 and adds 3 to that booster's count. With 250
            // coins nothing changes and the window stays open.
            boosters.textBuy1 = UI<Text>("Buy1Text", Button("Buy1", boosters.store.gameObject, mini.Comprar1).gameObject);
            boosters.textBuy2 = UI<Text>("Buy3Text", Button("Buy3", boosters.store.gameObject, mini.Comprar3).gameObject);
            Button("BoosterStoreClose", boosters.store.gameObject, boosters.store.HideWindow);

            // The special event: its days, and the countdown that opens its map.
            var eventDays = UI("SpecialEventDays", ui);
            var days = new GameObject("LoadDays").AddComponent<LoadDays>();
            days.fTimer = eventDays;
            days.TimerText = UI<Text>("SpecialEventDaysText", eventDays);
            // DailyTimerSE returns the countdown panel and, through out, this scene's
            // TimerSpecialEvent, whose click the event button calls.
            var eventPanel = DailyTimerSE(ui, out var eventTimer);
            Button("SpecialEventButton", eventPanel, eventTimer.click);

            // Endless mode: the button, its window and the play button, which opens the lives store without a life.
            var endlessWindow = Window("EndlessWindow", ui);
            Button("EndlessButton", ui, endlessWindow.ShowWindow);
            var translations = endlessWindow.gameObject.AddComponent<EndlessTranslations>();
            translations.PowerUpsText = UI<Text>("EndlessTitle", endlessWindow.gameObject);
            var endless = endlessWindow.gameObject.AddComponent<LoadEndlessMode>();
            var play = Button("EndlessPlay", endlessWindow.gameObject, endless.clickEndless);
            translations.buttonText = UI<Text>("EndlessPlayText", play.gameObject);
            // On a click the close button runs LoadEndlessMode.closeWindow and then the window's
            // HideWindow, in the order they were added.
            Button("EndlessClose", endlessWindow.gameObject, endless.closeWindow).onClick.AddListener(endlessWindow.HideWindow);
            endless.blockPanel = UI("EndlessBlockPanel", ui, false);
            endless.addBtn = addLifes.gameObject;
            // openWindowStoreLifes makes the lives store the last sibling among its siblings, and
            // Unity UI draws the last sibling on top.
            var tabs = UI<ChangeOrder>("StoreTabs", ui);
            tabs.windowStoreLifes = store.transform;
            endless.tabMenu = tabs.gameObject;
            // This is the MapSoundManager that MapScene created.
            endless.soundManager = Object.FindObjectOfType<MapSoundManager>().gameObject;
            var lifesTab = UI<OpenTab>("LifesTab", store.gameObject);
            lifesTab.tab = UI("LifesTabPanel", store.gameObject, false);
            // The add button, tab menu, sound manager and lives tab are also copied onto the level
            // window's LoadLevel, so both play buttons act on the same four objects.
            endless.tabBtn = lifesTab.gameObject;
            // The level window's play button opens the same lives store without a life.
            var playLevel = levelWindow.GetComponentInChildren<LoadLevel>();
            (playLevel.addBtn, playLevel.tabMenu, playLevel.soundManager, playLevel.tabBtn) = (endless.addBtn, endless.tabMenu, endless.soundManager, endless.tabBtn);
        }

        // The special event's map: its progress bar and gift boxes, its countdown, and the scene's LifesDirector.
        static partial void SpecialEventExtras()
        {
            var ui = new GameObject("SpecialEventProgress");
            ui.AddComponent<Canvas>();
            // PrograssSE gets the bar image, a block panel and two gift objects, and the last
            // three start inactive.
            var progress = ui.AddComponent<PrograssSE>();
            progress.imgBar = UI<Image>("SEProgressBar", ui);
            progress.blockPanel = UI("SEBlockPanel", ui, false);
            progress.anim1 = UI("SEGift1", ui, false);
            progress.anim2 = UI("SEGift2", ui, false);
            // Here the countdown is made without an event button, and the out director is
            // discarded.
            DailyTimerSE(ui, out _);
            new GameObject("LifesDirector").AddComponent<TakeTime>();
        }

        // A booster that is free for a time shows its countdown instead of its buy button.
        static GameObject DailyBoosterTimer(string name, GameObject parent, GameObject buy)
        {
            // The timer starts inactive, with a text child named after it.
            var timer = UI(name, parent, false);
            UI<Text>(name + "Text", timer);
            // SetField hands TimerPowerUp, under the name "BtnBuy", the buy button its countdown
            // replaces.
            SetField(timer.AddComponent<TimerPowerUp>(), "BtnBuy", buy);
            return timer;
        }

        // The special event's countdown, tagged "TimerSE" under the panel it shows, and this scene's
        // TimerSpecialEvent, which hands its timers to the persistent one when there is one already.
        static GameObject DailyTimerSE(GameObject ui, out TimerSpecialEvent director)
        {
            var panel = UI("SpecialEventTimer", ui);
            var timer = UI("TimerSE", panel);
            // The tag is set before the TimerSpecialEvent is added, and AddComponent runs Awake at
            // once on an active object, so the tagged timer already exists when the director
            // starts.
            timer.tag = "TimerSE";
            UI<Text>("TimerSEText", timer);
            // The director gets its own root object, outside the panel's canvas.
            director = new GameObject("TimerSpecialEvent").AddComponent<TimerSpecialEvent>();
            return panel;
        }
    }
}
