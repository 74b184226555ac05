using System.Reflection;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace ConsoleAppDesarrollo
{
    // The game around the levels on the map: the gifts window and GiftsManager, the daily reward with its wheel,
    // the star jar, the lives counter and store that the persistent "LifesDirector" finds, the chain lock and the
    // boosters of the level window, the special event's timer and the endless button; and in "MapSpecialEvent"
    // the special event's progress bar. The window queue (ManagerWindow_v2) and the map (SwipeMap_v4) are found.
    partial class Program
    {
        static partial void MapDaily()
        {
            var ui = new GameObject("AroundLevels");
            ui.AddComponent<Canvas>();
            var windows = Object.FindObjectOfType<ManagerWindow_v2>();

            // The gifts window: the daily reward, the jar and the cat's video give through it.
            var reward = DailyObject("RewardWindow", ui, false);
            var pickUp = reward.AddComponent<VFXPickupManager>();
            var prizes = reward.AddComponent<DailyPrizes>();
            pickUp.prizesWindow = prizes;
            pickUp.betterRewards = DailyObject("BetterRewards", reward);
            prizes.PrizesIcons = new Sprite[11];
            prizes.SmallGiftWindow = DailyObject("SmallGift", reward);
            prizes.SmallGiftImage = UI<Image>("SmallGiftImage", prizes.SmallGiftWindow);
            prizes.quantityText = DailyText("GiftQuantity", prizes.SmallGiftWindow);
            prizes.DescriptionText = DailyText("GiftDescription", prizes.SmallGiftWindow);
            prizes.InfinitySingSmall = DailyObject("InfinitySmall", prizes.SmallGiftWindow);
            prizes.BigGiftWindow = DailyObject("BigGift", reward);
            prizes.BigGiftImages = new Image[3];
            prizes.BugquantityTexts = new Text[3];
            prizes.InfinitySingBig = new GameObject[3];
            for (int i = 0; i < 3; i++)
            {
                prizes.BigGiftImages[i] = UI<Image>("BigGiftImage" + i, prizes.BigGiftWindow);
                prizes.BugquantityTexts[i] = DailyText("BigGiftQuantity" + i, prizes.BigGiftWindow);
                prizes.InfinitySingBig[i] = DailyObject("InfinityBig" + i, prizes.BigGiftWindow);
            }
            DailyButton("PickUpButton", reward, pickUp.PickUp);
            var gifts = new GameObject("GiftsManager").AddComponent<GiftsManager>();
            gifts.rewardObject = reward;
            gifts.rewardPickUp = pickUp;
            gifts.WindowMan = windows;

            // The daily reward: the wheel spins until the claim button stops it on the day's prize.
            var dailyWindow = DailyWindow("DailyReward", ui);
            dailyWindow.tag = "Daily_reward7";
            var daily = dailyWindow.gameObject.AddComponent<DailyRewardController>();
            daily.DailyWindow = dailyWindow;
            daily.EnableReset = true;
            daily.WindowMan = windows;
            daily.m_audioSource = dailyWindow.gameObject.AddComponent<AudioSource>();
            daily.Windowsounds = new AudioClip[2];
            daily.LevelMedals = new Sprite[6];
            daily.Tittle = DailyText("DailyTitle", dailyWindow.gameObject);
            daily.PlayEveryDay = DailyText("PlayEveryDay", dailyWindow.gameObject);
            daily.LevelTextinWindow = DailyText("DailyLevelText", dailyWindow.gameObject);
            daily.LevelProgressText = DailyText("DailyProgressText", dailyWindow.gameObject);
            daily.LevelImage = UI<Image>("DailyMedal", dailyWindow.gameObject);
            daily.LevelProgres = UI<Slider>("DailyProgress", dailyWindow.gameObject);
            daily.LevelProgres.maxValue = 6;
            daily.lockedObjects = new GameObject[7];
            for (int i = 0; i < 7; i++)
                daily.lockedObjects[i] = DailyObject("Lock", DailyObject("Day" + (i + 1), dailyWindow.gameObject));
            daily.wheelCont = DailyObject("Wheel", dailyWindow.gameObject).AddComponent<WheelController>();
            daily.wheelCont.wheel = DailyObject("WheelDisc", daily.wheelCont.gameObject).transform;
            daily.m_stopButton = DailyButton("ClaimButton", dailyWindow.gameObject, daily.StopRoulette);
            daily.m_stopButton.gameObject.AddComponent<Image>();
            daily.ClaimButton = daily.m_stopButton.gameObject;
            daily.ClaimText = DailyText("ClaimText", daily.ClaimButton);
            daily.InfoWindow = DailyWindow("DailyInfo", ui);
            var medals = daily.InfoWindow.gameObject.AddComponent<InfoDailyText>();
            medals.Medals = new Image[6];
            for (int i = 0; i < 6; i++)
                medals.Medals[i] = UI<Image>("Medal" + (i + 1), daily.InfoWindow.gameObject);
            DailyButton("DailyInfoButton", dailyWindow.gameObject, daily.ShowInfoWindow);
            DailyButton("DailyInfoClose", daily.InfoWindow.gameObject, daily.HideInfoWindow);
            daily.promotedComponent = DailyObject("Promoted", ui, false);
            daily.promotedPickUp = daily.promotedComponent.AddComponent<PickupHeartAnimation>();
            daily.rewardComponent = reward;
            daily.rewardPickUp = pickUp;
            var album = DailyObject("AlbumNotifications", ui).AddComponent<AlbumNotificationsController>();
            album.notificationIcon = DailyObject("AlbumNotificationIcon", album.gameObject, false);
            DailyField(daily, "UINotifications", album);

            // The star jar: the map's jar button and the jar's window, which gives its prizes when full.
            var jarButton = DailyButton("JarButton", ui, null);
            var jarWindow = DailyWindow("StarBottle", ui);
            jarWindow.tag = "StarBottle";
            jarButton.onClick.AddListener(jarWindow.ShowWindow);
            var jar = jarWindow.gameObject.AddComponent<StarCount>();
            jar.jarButtonBeats = jarButton.gameObject.AddComponent<ButtonBeats>();
            DailyField(jar, "txt_StarCountBtn", DailyText("JarButtonCount", jarButton.gameObject));
            jar.pnl_UIStar = new GameObject[7];
            for (int i = 0; i < 7; i++)
                jar.pnl_UIStar[i] = DailyObject("JarButtonStar" + i, jarButton.gameObject, false);
            DailyField(jar, "txt_Starjar", DailyText("JarTitle", jarWindow.gameObject));
            DailyField(jar, "txt_StarCount", DailyText("JarCount", jarWindow.gameObject));
            DailyField(jar, "txt_StarDescription", DailyText("JarDescription", jarWindow.gameObject));
            jar.reward_txt = DailyText("JarRewardText", jarWindow.gameObject);
            jar.starsSlider = UI<Slider>("JarSlider", jarWindow.gameObject);
            jar.starsSlider.maxValue = 30;
            jar.allactive = DailyObject("JarItems", jarWindow.gameObject);
            jar.StarsInside = new GameObject[6];
            for (int i = 0; i < 6; i++)
                jar.StarsInside[i] = DailyObject("JarStar" + i, jarWindow.gameObject, false);
            jar.sprt_multipleStars = new GameObject[3];
            for (int i = 0; i < 3; i++)
                jar.sprt_multipleStars[i] = DailyObject("JarStarPickUp" + (i + 1), jarWindow.gameObject, false);
            jar.delayBetweenStars = 0.3f;
            jar.btn_REWARD = DailyButton("JarReward", jarWindow.gameObject, jar.reward).gameObject;
            jar.btn_REWARD.SetActive(false);
            DailyButton("JarClose", jarWindow.gameObject, jarWindow.HideWindow);

            // Lives: the counter and timer that the LifesDirector finds by tag, the lives store and its "+" button.
            var lifes = DailyObject("LifesCounter", ui).AddComponent<ReadLifes>();
            lifes.tag = "Lifes";
            lifes.lifes = DailyText("LifesText", lifes.gameObject);
            lifes.UnlimitedImage = DailyObject("LifesUnlimited", lifes.gameObject, false);
            var lifesTimer = DailyObject("LifesTimer", ui);
            lifesTimer.tag = "Timer";
            DailyText("LifesTimerText", lifesTimer);
            var store = DailyWindow("LifesStore", ui);
            // The video button that gives a life: the map's, or the store's own.
            var videoAd = Object.FindObjectOfType<VideoAd>();
            var video = videoAd != null ? videoAd.GetComponent<Button>() : DailyButton("LifeVideo", store.gameObject, null);
            if (videoAd == null)
                video.onClick.AddListener(video.gameObject.AddComponent<VideoAd>().ShowAd);
            video.tag = "videobtn";
            DailyText("LifeVideoText", video.gameObject);
            var recharge = DailyButton("LifesRecharge", store.gameObject, null);
            recharge.tag = "rechargebnt";
            DailyText("LifesRechargeText", recharge.gameObject);
            DailyButton("LifesStoreClose", store.gameObject, store.HideWindow);
            var addLifes = DailyButton("AddLifes", ui, null);
            addLifes.tag = "LifeWindow";
            var lifeShow = addLifes.gameObject.AddComponent<LifeShowGet>();
            lifeShow.lifesWindow = store;
            lifeShow.videoButton = video.gameObject;
            addLifes.onClick.AddListener(lifeShow.ShowWindow);
            addLifes.gameObject.AddComponent<BtnSocialActivation>().socialButton = DailyObject("AskFriends", store.gameObject, false);
            // This scene's LifesDirector hands the counters to the persistent one and goes.
            new GameObject("LifesDirector").AddComponent<TakeTime>();

            // The level window's chain lock and boosters.
            var map = Object.FindObjectOfType<SwipeMap_v4>();
            if (map != null && map.lvlReqWin != null)
                DailyLevelWindow(map.lvlReqWin, ui, addLifes.gameObject);

            // The special event: its days, and the countdown that opens its map.
            var eventDays = DailyObject("SpecialEventDays", ui);
            var days = new GameObject("LoadDays").AddComponent<LoadDays>();
            days.fTimer = eventDays;
            days.TimerText = DailyText("SpecialEventDaysText", eventDays);
            var eventPanel = DailyTimerSE(ui, out var eventTimer);
            DailyButton("SpecialEventButton", eventPanel, eventTimer.click);

            // Endless mode: the button, its window and the play button, which opens the lives store without a life.
            var endlessWindow = DailyWindow("EndlessWindow", ui);
            DailyButton("EndlessButton", ui, endlessWindow.ShowWindow);
            var translations = endlessWindow.gameObject.AddComponent<EndlessTranslations>();
            translations.PowerUpsText = DailyText("EndlessTitle", endlessWindow.gameObject);
            var endless = endlessWindow.gameObject.AddComponent<LoadEndlessMode>();
            var play = DailyButton("EndlessPlay", endlessWindow.gameObject, endless.clickEndless);
            translations.buttonText = DailyText("EndlessPlayText", play.gameObject);
            DailyButton("EndlessClose", endlessWindow.gameObject, endless.closeWindow).onClick.AddListener(endlessWindow.HideWindow);
            endless.blockPanel = DailyObject("EndlessBlockPanel", ui, false);
            endless.addBtn = addLifes.gameObject;
            var tabs = DailyObject("StoreTabs", ui).AddComponent<ChangeOrder>();
            tabs.windowStoreLifes = store.transform;
            endless.tabMenu = tabs.gameObject;
            endless.soundManager = Object.FindObjectOfType<MapSoundManager>()?.gameObject;
            var lifesTab = DailyObject("LifesTab", store.gameObject).AddComponent<OpenTab>();
            lifesTab.tab = DailyObject("LifesTabPanel", store.gameObject, false);
            endless.tabBtn = lifesTab.gameObject;
        }

        // The special event's map: its progress bar and gift boxes, its countdown, and the scene's LifesDirector.
        static partial void SpecialEventExtras()
        {
            var ui = new GameObject("SpecialEventProgress");
            ui.AddComponent<Canvas>();
            var progress = ui.AddComponent<PrograssSE>();
            progress.imgBar = UI<Image>("SEProgressBar", ui);
            progress.blockPanel = DailyObject("SEBlockPanel", ui, false);
            progress.anim1 = DailyObject("SEGift1", ui, false);
            progress.anim2 = DailyObject("SEGift2", ui, false);
            DailyTimerSE(ui, out _);
            new GameObject("LifesDirector").AddComponent<TakeTime>();
        }

        // The chain lock that a life opens (SetConditions.chain) and the boosters on child 4 (PowerUpActivation),
        // with their mini store.
        internal static void DailyLevelWindow(GameObject lvlReqWin, GameObject ui, GameObject addLifes)
        {
            var conditions = lvlReqWin.GetComponent<SetConditions>();
            if (conditions != null)
            {
                if (conditions.chain == null)
                {
                    var lockGo = DailyObject("Chain", lvlReqWin, false);
                    conditions.chain = lockGo.AddComponent<ChainController>();
                    conditions.chain.InternalLock = DailyObject("InternalLock", lockGo);
                    conditions.chain.Lock = DailyObject("Lock", lockGo);
                    conditions.chain.LockHnadle = DailyObject("LockHandle", conditions.chain.Lock);
                    conditions.chain.LockBase = DailyObject("LockBase", conditions.chain.Lock);
                    conditions.chain.BottomChain = DailyObject("BottomChain", lockGo);
                    conditions.chain.LeftChain = DailyObject("LeftChain", lockGo);
                    conditions.chain.RigthChain = DailyObject("RightChain", lockGo);
                    conditions.chain.KeysLeft = DailyText("KeysLeft", lockGo);
                    DailyButton("UnlockButton", lockGo, conditions.chain.UnlockLevel);
                }
                conditions.chain.KillController = conditions.chain.gameObject.AddComponent<Kill>();
                conditions.chain.buttonAddLife = addLifes;
            }

            var boosters = lvlReqWin.transform.childCount > 4 ? lvlReqWin.transform.GetChild(4).GetComponent<PowerUpActivation>() : null;
            if (boosters == null)
                return;
            var go = boosters.gameObject;
            boosters.btnFlechas = DailyButton("ArrowBooster", go, boosters.ActivarPowerArrow);
            boosters.textArrow = DailyText("ArrowCount", boosters.btnFlechas.gameObject);
            boosters.palomitaFlechas = DailyObject("ArrowSelected", boosters.btnFlechas.gameObject, false);
            boosters.btnBombas = DailyButton("BombBooster", go, boosters.ActivarPowerBomb);
            boosters.textBomb = DailyText("BombCount", boosters.btnBombas.gameObject);
            boosters.palomitaBomba = DailyObject("BombSelected", boosters.btnBombas.gameObject, false);
            boosters.btnCajas = DailyButton("BoxBooster", go, boosters.ActivarPowerBox);
            boosters.textBox = DailyText("BoxCount", boosters.btnCajas.gameObject);
            boosters.palomitaCajas = DailyObject("BoxSelected", boosters.btnCajas.gameObject, false);
            boosters.btnBuyBomb = DailyButton("BuyArrow", go, boosters.ComprarArrow).gameObject;
            boosters.btnTimerBomb = DailyBoosterTimer("ArrowTimer", go, boosters.btnBuyBomb);
            boosters.btnBuyMoves = DailyButton("BuyBomb", go, boosters.ComprarBomba).gameObject;
            boosters.btnTimerMoves = DailyBoosterTimer("BombTimer", go, boosters.btnBuyMoves);
            boosters.btnBuyShield = DailyButton("BuyBox", go, boosters.ComprarCaja).gameObject;
            boosters.btnTimerShield = DailyBoosterTimer("BoxTimer", go, boosters.btnBuyShield);

            boosters.store = DailyWindow("BoosterStore", ui);
            boosters.store.gameObject.AddComponent<BuyMiniStore>().powerUps = boosters;
            boosters.itemPower = UI<Image>("BoosterIcon", boosters.store.gameObject);
            boosters.tittle = DailyText("BoosterTitle", boosters.store.gameObject);
            boosters.descripcion = DailyText("BoosterDescription", boosters.store.gameObject);
            boosters.costPower = DailyText("BoosterCost1", boosters.store.gameObject);
            boosters.costPower2 = DailyText("BoosterCost3", boosters.store.gameObject);
            var mini = boosters.store.GetComponent<BuyMiniStore>();
            boosters.textBuy1 = DailyText("Buy1Text", DailyButton("Buy1", boosters.store.gameObject, mini.Comprar1).gameObject);
            boosters.textBuy2 = DailyText("Buy3Text", DailyButton("Buy3", boosters.store.gameObject, mini.Comprar3).gameObject);
            DailyButton("BoosterStoreClose", boosters.store.gameObject, boosters.store.HideWindow);
        }

        // A booster that is free for a time shows its countdown instead of its buy button.
        static GameObject DailyBoosterTimer(string name, GameObject parent, GameObject buy)
        {
            var timer = DailyObject(name, parent, false);
            DailyText(name + "Text", timer);
            DailyField(timer.AddComponent<TimerPowerUp>(), "BtnBuy", buy);
            return timer;
        }

        // The special event's countdown, tagged "TimerSE" under the panel it shows, and this scene's
        // TimerSpecialEvent, which hands its timers to the persistent one when there is one already.
        static GameObject DailyTimerSE(GameObject ui, out TimerSpecialEvent director)
        {
            var panel = DailyObject("SpecialEventTimer", ui);
            var timer = DailyObject("TimerSE", panel);
            timer.tag = "TimerSE";
            DailyText("TimerSEText", timer);
            director = new GameObject("TimerSpecialEvent").AddComponent<TimerSpecialEvent>();
            return panel;
        }

        static GameObject DailyObject(string name, GameObject parent, bool active = true)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            go.SetActive(active);
            return go;
        }

        static Text DailyText(string name, GameObject parent) => UI<Text>(name, parent);

        static Button DailyButton(string name, GameObject parent, UnityAction action)
        {
            var button = UI<Button>(name, parent);
            if (action != null)
                button.onClick.AddListener(action);
            return button;
        }

        // A window hidden at scale zero, shown and hidden by its WindowAnimation.
        static WindowAnimation DailyWindow(string name, GameObject parent)
        {
            var go = DailyObject(name, parent);
            go.transform.localScale = Vector3.zero;
            return go.AddComponent<WindowAnimation>();
        }

        // A private [SerializeField] field set as Unity's serializer would.
        static void DailyField(object target, string name, object value)
            => target.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(target, value);
    }
}
