using System;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

namespace ConsoleAppDesarrollo
{
    // Around the levels: the map's window queue (ManagerWindow_v2) and its windows, the store, the video buttons,
    // the album, the settings and the orientation layouts; the loading screen's phrases; the easter-egg scene "s".
    partial class Program
    {
        static partial void MapWindows()
        {
            var canvas = new GameObject("MapUI");
            var mainsCanvas = canvas.AddComponent<Canvas>();
            var manager = new GameObject("ManagerWindow").AddComponent<ManagerWindow_v2>();

            // A queued window: its close button hides it and lets the queue show the next one.
            WindowAnimation Queued(string name, string tag)
            {
                var window = Window(name, canvas, tag);
                Button("Close", window.gameObject, () => { window.HideWindow(); manager.closeStack(); });
                return window;
            }

            // The new store, shown by the queue at the promotion levels or by the map's shop button; its buy buttons
            // pay through the pay bridge (ProductData.U8Pay: type, server, product, role).
            var store = UI<ProductData>("NewStore", canvas);
            var storePos = UI("StorePos", canvas);
            var storeBlock = UI("StoreBlock", canvas, false);
            var promos = store.gameObject.AddComponent<SetPromos>();
            promos.promos = new GameObject[4];
            for (int i = 0; i < promos.promos.Length; i++)
            {
                string pay = "1 1 bundle_" + (i + 1) + " 000001";
                promos.promos[i] = UI<Image>("Promo" + (i + 1), store.gameObject).gameObject;
                Button("Buy", promos.promos[i], () => store.U8Pay(pay));
            }
            for (int i = 1; i <= 7; i++)
            {
                string pay = "1 1 coins_" + i + " 000001";
                Button("Coins" + i, store.gameObject, () => store.U8Pay(pay));
            }
            var offerTexts = store.gameObject.AddComponent<SellItemIAP_Promo>();
            offerTexts.priceText = UI<Text>("Price", promos.promos[0]);
            offerTexts.coinsText = UI<Text>("Coins", promos.promos[0]);
            offerTexts.boostersText = UI<Text>("Boosters", promos.promos[0]);
            var closeStore = store.gameObject.AddComponent<CloseNewStore>();
            closeStore.store = store.gameObject;
            closeStore.storePos = storePos;
            closeStore.panelBlock = storeBlock;
            // Its close shrinks it in its next Update; only then may the queue show the next window (the offer turns it off).
            System.Collections.IEnumerator CloseStore()
            {
                closeStore.click();
                yield return null;
                manager.closeStack();
            }
            Button("Close", store.gameObject, () => manager.StartCoroutine(CloseStore()));
            store.gameObject.SetActive(false);
            var showStore = UI<ShowNewStore>("ShopButton", canvas);
            showStore.gameObject.tag = "Store";
            showStore.store = store.gameObject;
            showStore.panelBlock = storeBlock;
            showStore.gameObject.AddComponent<Button>().onClick.AddListener(showStore.ShowWindow);
            // The shop button's marquee: its lights blink in turn, changing colour each time they go out.
            var marquee = UI<LightsController>("StoreLights", showStore.gameObject);
            marquee.colorSprites = new[] { "Red", "Yellow", "Blue" }.Select(c => new Sprite { name = "Light" + c }).ToArray();
            SetField(marquee, "startWithEffect", true);
            for (int i = 0; i < 6; i++)
                SetField(UI<Image>("Light" + i, marquee.gameObject).gameObject.AddComponent<LightBehaviour>(), "lightscontroller", marquee);

            // The queue's other windows.
            var specialEvent = Queued("SpecialEventWindow", "SE_win");
            var specialEvent2 = Queued("SpecialEventWindow2", "SE_win2");
            foreach (var window in new[] { specialEvent, specialEvent2 })
            {
                var show = window.gameObject.AddComponent<ShowEvent>();
                show.specialEventWindow = specialEvent;
                show.specialEventWindow2 = specialEvent2;
            }
            var rateUs = Queued("RateUsWindow", "RateUs");
            var rate = rateUs.gameObject.AddComponent<Rate>();
            Button("Rate", rateUs.gameObject, () => { rate.RateUs(); rateUs.HideWindow(); manager.closeStack(); });
            Queued("SeasonSaleWindow", "SeasonSale").gameObject.AddComponent<CloseWindowSale>();
            Queued("GiftWindow", "Get_giftlvl").gameObject.AddComponent<MapGifts>();
            Queued("DeepLinkWindow", "DeepLink").gameObject.AddComponent<ClaimCoins>();
            var offer = Window("SpecialOffer", canvas, "WindowOffer");
            offer.gameObject.AddComponent<ShowWinOffer>();
            var offerPay = offer.gameObject.AddComponent<ProductData>();
            Button("Buy", offer.gameObject, () => offerPay.U8Pay("1 1 bundle_1 000001"));
            Button("Close", offer.gameObject, () => { offerPay.onCloseFlashOffer(); offer.HideWindow(); manager.closeStack(); });
            SetField(manager, "newStore", store.gameObject);
            SetField(manager, "windowOffer", offer.gameObject);
            SetField(manager, "rateusWindow", rateUs.gameObject);

            // Rewarded videos: the button that gives a life and the flying cat that gives coins (tapped on the map).
            var noConnection = Window("NoConnection", canvas);
            Button("Close", noConnection.gameObject, noConnection.HideWindow);
            var videoButton = UI<Button>("VideoLifeButton", canvas);
            var videoAd = videoButton.gameObject.AddComponent<VideoAd>();
            videoAd.noConnectionWin = noConnection;
            videoButton.onClick.AddListener(videoAd.ShowAd);
            var videoCat = new GameObject("VideoCat");
            videoCat.transform.position = new Vector3(1.5f, 2.5f, 8f); // flying in front of the drum, beside its buttons
            videoCat.AddComponent<BoxCollider>();
            SetField(videoCat.AddComponent<VideoCatAd>(), "noConnectionWin", noConnection);
            videoCat.SetActive(false);
            new GameObject("VideoCatController").AddComponent<VideoCatControlller>().catVideo = videoCat;

            // The album, whose cats open the cat's file, with its photo and the button that equips the cat.
            var albumWindow = Window("AlbumWindow", canvas);
            Button("Close", albumWindow.gameObject, albumWindow.HideWindow);
            var album = albumWindow.gameObject.AddComponent<AlbumController>();
            Button("AlbumButton", canvas, () => album.SetUpCats(true)).gameObject.AddComponent<CatButShake>();
            UnityEngine.Object.FindObjectOfType<SwipeMap_v4>().albumWindow = album;
            var catWindow = Window("CatInfoWindow", canvas);
            Button("Close", catWindow.gameObject, catWindow.HideWindow);
            var catInfo = catWindow.gameObject.AddComponent<CatInfoWindow>();
            catInfo.album = album;
            catInfo.catImage = UI<Image>("Photo", catWindow.gameObject);
            catInfo.catImage.gameObject.AddComponent<Button>().onClick.AddListener(catInfo.openPhoto);
            catInfo.CatName = UI<Text>("CatName", catWindow.gameObject);
            catInfo.DataTexts = new Text[3];
            for (int i = 0; i < catInfo.DataTexts.Length; i++) catInfo.DataTexts[i] = UI<Text>("Data" + i, catWindow.gameObject);
            catInfo.JokeTexts = new Text[6];
            catInfo.CensorBars = new GameObject[catInfo.JokeTexts.Length];
            for (int i = 0; i < catInfo.JokeTexts.Length; i++)
            {
                catInfo.JokeTexts[i] = UI<Text>("Joke" + i, catWindow.gameObject);
                catInfo.CensorBars[i] = UI<Image>("Censor" + i, catWindow.gameObject).gameObject;
            }
            catInfo.PaperClip = UI<Image>("PaperClip", catWindow.gameObject).gameObject;
            catInfo.TopText = UI<Text>("TopText", catWindow.gameObject);
            catInfo.MiddleText = UI<Text>("MiddleText", catWindow.gameObject);
            catInfo.crown = UI<Image>("CatCrown", catWindow.gameObject).gameObject;
            catInfo.equipBtn = Button("Equip", catWindow.gameObject, catInfo.SetUpWindowFromUI).gameObject;
            catInfo.equipText = UI<Text>("EquipText", catInfo.equipBtn);
            catInfo.sharebutton = UI<Button>("ShareButton", catWindow.gameObject).gameObject;
            catInfo.shareText = UI<Text>("ShareText", catInfo.sharebutton);
            var zoomWindow = Window("ZoomWindow", canvas);
            Button("Close", zoomWindow.gameObject, zoomWindow.HideWindow);
            catInfo.zoomWindow = zoomWindow.gameObject.AddComponent<ZoomBioImage>();
            catInfo.zoomWindow.CatBioPhoto = UI<Image>("ZoomPhoto", zoomWindow.gameObject);
            album.catImages = new Image[GameControll.instance.numberOfCats];
            album.crowns = new GameObject[album.catImages.Length];
            for (int i = 0; i < album.catImages.Length; i++)
            {
                int index = i;
                album.catImages[i] = UI<Image>("AlbumCat" + i, albumWindow.gameObject);
                album.crowns[i] = UI<Image>("Crown", album.catImages[i].gameObject).gameObject;
                album.catImages[i].gameObject.AddComponent<Button>().onClick.AddListener(() => { catInfo.SetUpWindow(index); catWindow.ShowWindow(); });
            }

            // The settings, with sound and music.
            var settings = Window("SettingsMenu", canvas);
            var sound = settings.gameObject.AddComponent<SoundOnOff>();
            sound.nosound = UI<Image>("NoSound", settings.gameObject).gameObject;
            sound.nomusic = UI<Image>("NoMusic", settings.gameObject).gameObject;
            var soundButton = Button("SoundButton", settings.gameObject, sound.onSound);
            var musicButton = Button("MusicButton", settings.gameObject, sound.onMusic);
            // Sharing only while the player allows data collection; otherwise the buttons close up its place.
            var coppa = settings.gameObject.AddComponent<COPPAMap>();
            SetField(coppa, "ShareButton", UI<Button>("ShareButton", settings.gameObject).gameObject);
            SetField(coppa, "settingButtonsToMove", new[] { soundButton.gameObject, musicButton.gameObject });
            SetField(coppa, "YOffest", 100);
            var closeSettings = UI<CloseSettings>("Close", settings.gameObject);
            closeSettings.menu = settings.gameObject;
            closeSettings.gameObject.AddComponent<Button>().onClick.AddListener(closeSettings.clickClose);
            Button("SettingsButton", canvas, settings.ShowWindow);

            // The layouts for portrait and landscape: the HUD (iPhoneXUI) and the windows' backgrounds and cameras
            // (CameraSelection), told by DeviceChange when the screen turns.
            canvas.AddComponent<DeviceChange>();
            var hud = canvas.AddComponent<iPhoneXUI>();
            hud.mainsCanvas = mainsCanvas;
            hud.ShopButton = showStore.gameObject;
            var layout = canvas.AddComponent<CameraSelection>();
            layout.camH = new GameObject("CameraH").AddComponent<Camera>();
            layout.camV = new GameObject("CameraV").AddComponent<Camera>();
            layout.shop = store.gameObject;
            layout.shopPos = storePos;
            layout.txtCamera = UI<Text>("OrientationText", canvas);
        }

        // The loading screen's phrases (TapToContinue reads them from the DataBase beside it), changing each second
        // while it loads the map.
        static partial void IntroExtras(GameObject canvas)
        {
            var phrases = new GameObject("TapToContinue");
            phrases.AddComponent<DataBase>();
            phrases.AddComponent<TapToContinue>().textIntro = UI<Text>("IntroText", canvas);
        }

        // The easter-egg scene: LevelControl's level picker (OnGUI toggles L1..L18, Quit) and the way back to the map.
        static void BuildEasterEgg()
        {
            new GameObject("LifesDirector").AddComponent<TakeTime>();
            new GameObject("TimerSpecialEvent").AddComponent<TimerSpecialEvent>();
            new GameObject("LevelControl").AddComponent<LevelControl>();
            var back = UI<Button>("BackButton", new GameObject("Canvas"));
            back.onClick.AddListener(back.gameObject.AddComponent<TestBack>().clickBack);
        }

        // `turn ORIENTATION` (Portrait, LandscapeLeft, ...): the device turns, its screen's width and height with it;
        // then one frame runs.
        static string Turn(string arg)
        {
            if (!Enum.TryParse(arg, true, out ScreenOrientation orientation)) return "turn Portrait|PortraitUpsideDown|LandscapeLeft|LandscapeRight";
            Screen.orientation = orientation;
            bool landscape = orientation == ScreenOrientation.LandscapeLeft || orientation == ScreenOrientation.LandscapeRight;
            if (landscape != Screen.width > Screen.height) (Screen.width, Screen.height) = (Screen.height, Screen.width);
            Engine.Step();
            return "turned " + Screen.orientation;
        }
    }
}
