/*
 * Drives the game from a clean start through its scenes and checks the map's windows, store, ads,
 * album, settings, debug picker and screen layout. Each test reaches the map through EnterMap,
 * then sets PlayerPrefs flags or database rows, reloads the map or clicks, and advances the engine
 * by seconds. Windows are judged by their scale, where 1 is open and 0 closed. Traffic with the
 * Android side is checked through the messages sent to it and the answers fed back with
 * FromAndroid.
 */
using System.Linq;
using quicksdk;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The map's windows and the parts around the levels, from the start: scene 0 goes on to the loading screen, whose
// phrases load the map.
public class MapWindowsTests : GameTest
{
    // The start up to the map, with `level` the last level won.
    void EnterMap(int level)
    {
        // The won level is written after the first wait and before the second, so the map that
        // follows the loading screen finds it already won.
        SceneManager.LoadScene(0);
        Engine.Run(1.2f);
        SqlQuery.insertLevel(level, 3, 1, 1, 100);
        Engine.Run(1.2f);
        // Stops a test here, before any window check, if 2.4 seconds of start-up did not end on
        // the map.
        Assert.Equal("Map", Scene);
    }

    [Fact]
    public void QueuedWindowsShowOneAtATimeByPriorityAndClosingOneShowsTheNext()
    {
        // Set before EnterMap, so the map reads the flag on its very first load.
        PlayerPrefs.SetInt("backflvl", 1); // back from winning level 7, a promotion level of the store
        EnterMap(7);
        PlayerPrefs.SetInt("Lifes", 0); // and out of lives
        Engine.Run(4f);
        Assert.Equal(1f, Scale("NewStore"));
        // Of the store's four promotions, only the first is shown for level 7.
        Assert.Equal(new[] { true, false, false, false }, GameObject.Find("NewStore").GetComponent<SetPromos>().promos.Select(p => p.activeSelf));
        // The lives store waits closed while the store is open, and StoreBlock exists only while
        // the store shows.
        Assert.Equal(0f, Scale("LifesStore"));
        Assert.NotNull(Find("StoreBlock"));
        Command("click NewStore/Close");
        Engine.Run(1f);
        Assert.Equal(0f, Scale("NewStore"));
        Assert.Null(Find("StoreBlock"));
        // Closing returns the store to StorePos, so it opens again from its resting place.
        Assert.Equal(Find("StorePos").transform.localPosition, Find("NewStore").transform.localPosition);
        Assert.Equal(1f, Scale("LifesStore"));
        // Closing the store brings up only the next window in the queue, not the gift window as
        // well.
        Assert.Equal(0f, Scale("GiftWindow"));
    }

    [Fact]
    public void RateUsShowsOnceBackFromAWonLevelItsStoreOpensAndTheSpecialOfferFollowsOnTheNextVisit()
    {
        EnterMap(1);
        Engine.Run(4f); // the first visit: nothing to rate yet
        Assert.Equal(0f, Scale("RateUsWindow"));
        // Level 2 won, as CameraControll saves the win.
        SqlQuery.insertLevel(2, 3, 1, 1, 100);
        // Marks this reload as a return from the level just won.
        PlayerPrefs.SetInt("backflvl", 1);
        SceneManager.LoadScene("Map");
        Engine.Run(4f);
        Assert.Equal(1f, Scale("RateUsWindow"));
        // The rate button's OpenURL is only seen on the console, so output is captured; the
        // finally block restores it even if the click throws.
        var output = new System.IO.StringWriter();
        var console = System.Console.Out;
        System.Console.SetOut(output);
        try { Command("click RateUsWindow/Rate"); }
        finally { System.Console.SetOut(console); }
        Assert.Contains("OpenURL: market://details?id=com.rensavia.kleptocatsblast", output.ToString());
        Engine.Run(1f);
        Assert.Equal(0f, Scale("RateUsWindow"));

        // Before the next visit the offer is not up, and Command returns a message instead of
        // clicking.
        Assert.Equal("SpecialOffer/Buy is not on the screen", Command("click SpecialOffer/Buy"));
        SceneManager.LoadScene("Map");
        Engine.Run(4f);
        // Rate us does not come back on a later visit once it has been answered.
        Assert.Equal(0f, Scale("RateUsWindow"));
        Assert.Equal(1f, Scale("SpecialOffer"));
        Assert.Equal("clicked SpecialOffer/Buy", Command("click SpecialOffer/Buy"));
        // The buy places exactly one order, for bundle_1.
        Assert.Equal("bundle_1", Assert.Single(QuickSDK.getInstance().orders).goodsID);
        // The offer's promotion got its prices for the store.
        Command("click ShopButton");
        Engine.Run(1f);
        Assert.Equal("¥6", Text("Promo1/Price"));
    }

    [Fact]
    public void StoreClosedBeforeTheQueuesOfferOpensAgainFromTheShopButton()
    {
        EnterMap(5);
        // Each reload runs 3.5 seconds, the time these tests leave for the map's windows to come
        // and go.
        for (int i = 0; i < 3; i++) { SceneManager.LoadScene("Map"); Engine.Run(3.5f); } // the queue's waiting windows pass
        SqlQuery.insertLevel(7, 3, 1, 1, 100);
        PlayerPrefs.SetInt("backflvl", 1); // back from winning level 7
        SceneManager.LoadScene("Map");
        Engine.Run(4f);
        // Closing the store brings up the special offer that was queued behind it.
        Command("click NewStore/Close");
        Engine.Run(1f);
        Assert.Equal(1f, Scale("SpecialOffer"));
        Command("click SpecialOffer/Close");
        Engine.Run(1f);
        // After the offer is closed too, the shop button opens the store again, where Promo1 sells
        // the same bundle.
        Command("click ShopButton");
        Engine.Run(1f);
        Assert.Equal(1f, Scale("NewStore"));
        Assert.Equal("clicked Promo1/Buy", Command("click Promo1/Buy"));
        Assert.Equal("bundle_1", Assert.Single(QuickSDK.getInstance().orders).goodsID);
    }

    [Fact]
    public void StorePurchaseIsRequestedAndHandsOutNothingUntilPaid()
    {
        EnterMap(1);
        Command("click ShopButton");
        Engine.Run(1f);
        Assert.Equal(1f, Scale("NewStore"));
        Assert.Equal("clicked NewStore/Coins3", Command("click NewStore/Coins3"));
        var order = Assert.Single(QuickSDK.getInstance().orders);
        // The first order of a fresh run carries coins_3, amount 30.0 and the order id CP000001.
        Assert.Equal(("coins_3", 30.0, "CP000001"), (order.goodsID, order.amount, order.cpOrderID));
        // The pay request sent to Android holds the goods id in its JSON.
        Assert.Contains("\"goodsId\":\"coins_3\"", Assert.Single(Sent(Martian.EventType.Pay)));
        // Five seconds pass and no coins arrive: the request alone hands out nothing.
        Engine.Run(5f);
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        // Android's answers reach the store's listener, though the video button took the answers on the map: an
        // unpaid one hands out and confirms nothing, a paid one delivers the goods and confirms them once.
        FromAndroid(Martian.EventType.Pay, "{\"payResult\":1,\"goodsId\":\"coins_3\",\"orderId\":\"A1\"}");
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        Assert.Empty(Sent(Martian.EventType.PropDelivered));
        FromAndroid(Martian.EventType.Pay, "{\"payResult\":0,\"goodsId\":\"coins_3\",\"orderId\":\"A2\"}");
        // Starting from zero coins, the paid answer for coins_3 adds 600.
        Assert.Equal(600, PlayerPrefs.GetInt("totalcoins"));
        // Only A2 is confirmed; the unpaid A1 never is.
        Assert.Equal(new[] { "A2" }, Sent(Martian.EventType.PropDelivered));
    }

    [Fact]
    public void VideoForALifePlaysOnlyWhenTheAdSideHasOneReady()
    {
        EnterMap(1);
        PlayerPrefs.SetInt("Lifes", 2);
        // With no video ready, the click sends nothing and the lives stay at 2.
        Command("click VideoLifeButton");
        Assert.Empty(Sent(Martian.EventType.RewardedVideo));
        Assert.Equal(2, PlayerPrefs.GetInt("Lifes"));
        android.videoReady = true;
        Command("click VideoLifeButton");
        Assert.Single(Sent(Martian.EventType.RewardedVideo));
        // The life comes when the ad side reports the video seen, not for one that failed.
        Assert.Equal(2, PlayerPrefs.GetInt("Lifes"));
        FromAndroid(Martian.EventType.RewardedVideo, "Fail");
        Assert.Equal(2, PlayerPrefs.GetInt("Lifes"));
        // A failed video ends that try, so a new click is needed before the success answer.
        Command("click VideoLifeButton");
        FromAndroid(Martian.EventType.RewardedVideo, "Success");
        // Success adds one life, 2 to 3.
        Assert.Equal(3, PlayerPrefs.GetInt("Lifes"));
    }

    [Fact]
    public void FlyingVideoCatComesFromLevelNineForTwentySecondsAndNotAgainWithinFiveMinutes()
    {
        // Level 8 won is not enough for the cat.
        EnterMap(8);
        Assert.Null(GameObject.Find("VideoCat"));
        SqlQuery.insertLevel(9, 3, 1, 1, 100);
        SceneManager.LoadScene("Map");
        // One frame after loading is enough for the cat to appear.
        Engine.Step();
        Assert.NotNull(GameObject.Find("VideoCat"));
        // A tap on it plays its video for coins, and opens no level behind it.
        android.videoReady = true;
        Command("tap VideoCat");
        Assert.NotEmpty(Sent(Martian.EventType.RewardedVideo));
        FromAndroid(Martian.EventType.RewardedVideo, "Success");
        // The video pays 5 coins, counted from zero.
        Assert.Equal(5, PlayerPrefs.GetInt("totalcoins"));
        // The tap goes to the cat only; the level window behind it stays closed.
        Assert.Equal(0f, Scale("LevelWindow"));
        // After 20 seconds the cat has flown away.
        Engine.Run(20f);
        Assert.Null(GameObject.Find("VideoCat"));
        // A reload right after does not bring it back.
        SceneManager.LoadScene("Map");
        Engine.Step();
        Assert.Null(GameObject.Find("VideoCat"));
    }

    [Fact]
    public void AlbumShowsACatsFileAndPhotoAndEquipsIt()
    {
        EnterMap(1);
        Command("click AlbumButton");
        Engine.Run(1f);
        // AlbumCat1 is cat 1, the value that SelectedCat takes when it is equipped.
        Command("click AlbumCat1");
        Engine.Run(1f);
        Assert.Equal(1f, Scale("CatInfoWindow"));
        Assert.Equal("Pixel", Text("CatName"));
        Assert.Equal("• Sleeps all day", Text("Data1"));
        Command("click Photo");
        Engine.Run(1f);
        Assert.Equal(1f, Scale("ZoomWindow"));
        Assert.Equal("Portraits_Bio_1", GameObject.Find("ZoomPhoto").GetComponent<Image>().sprite.name);
        Command("click ZoomWindow/Close");
        Engine.Run(1f);
        Assert.Equal(0f, Scale("ZoomWindow"));
        Assert.Null(GameObject.Find("CatCrown"));
        Assert.Equal("clicked Equip", Command("click Equip"));
        Assert.Equal(1, PlayerPrefs.GetInt("SelectedCat"));
        Assert.NotNull(GameObject.Find("CatCrown"));
        // Once the cat is equipped its Equip button is gone and the crown is shown.
        Assert.Null(GameObject.Find("Equip"));
    }

    [Fact]
    public void SoundAndMusicSwitchOffAndOnAndStaySoAcrossARestart()
    {
        EnterMap(1);
        Command("click SettingsButton");
        Engine.Run(1f);
        Command("click SoundButton");
        Command("click MusicButton");
        // Sound off pauses the AudioListener; music off is kept in MusicOff.
        Assert.True(AudioListener.pause);
        Assert.False(GameControll.instance.gameSound);
        Assert.Equal(1, PlayerPrefs.GetInt("MusicOff"));
        Engine.Step();
        Engine.Reset(); // the game is closed and started again
        AudioListener.pause = false; // as a new process starts
        // Points the restarted game at the same saved data and registers the scenes again, so
        // EnterMap can load them.
        Application.persistentDataPath = dataPath;
        ConsoleAppDesarrollo.Program.RegisterScenes();
        EnterMap(1);
        // Both switches come back off from storage, shown by NoSound and NoMusic.
        Assert.True(AudioListener.pause);
        Assert.NotNull(GameObject.Find("NoSound"));
        Assert.NotNull(GameObject.Find("NoMusic"));
        Command("click SettingsButton");
        Engine.Run(1f);
        Command("click SoundButton");
        Command("click MusicButton");
        // Clicking both again turns them on and clears the stored flag and the icons.
        Assert.False(AudioListener.pause);
        Assert.Equal(0, PlayerPrefs.GetInt("MusicOff"));
        Assert.Null(GameObject.Find("NoSound"));
        Assert.Null(GameObject.Find("NoMusic"));
        Command("click SettingsMenu/Close");
        Engine.Run(1f);
        Assert.Equal(0f, Scale("SettingsMenu"));
    }

    [Fact]
    public void DebugPickerStartsTheLevelPressed()
    {
        EnterMap(1);
        // Scene "s" is the debug level picker, drawn with GUI labels.
        SceneManager.LoadScene("s");
        Engine.Run(0.1f);
        // The picker lists buttons at least up to L18.
        Assert.Contains("L18", GUI.labels);
        Assert.Equal("pressed L3", Command("click L3"));
        Engine.Run(0.1f);
        Assert.Equal("Level", Scene);
        // Pressing L3 opens the level scene at level 3.
        Assert.Equal(3, GameControll.instance.level);
    }

    [Fact]
    public void TurningTheScreenLaysTheMapOutForLandscapeAndBackForPortrait()
    {
        (Screen.width, Screen.height) = (1125, 2436); // a phone twice as tall as wide
        // The finally block puts the screen back even when a check fails.
        try
        {
            EnterMap(1);
            var layout = Object.FindObjectOfType<CameraSelection>();
            Vector3 shop = GameObject.Find("ShopButton").transform.localPosition;
            Transform lifesUI = Object.FindObjectOfType<iPhoneXUI>().lifesUI.transform;
            Vector3 lives = lifesUI.localPosition;
            float background = layout.bg1back.rectTransform.sizeDelta.y;
            Assert.Equal("turned LandscapeLeft", Command("turn LandscapeLeft"));
            // In landscape the shop button rises by 30 and the background is 400 shorter.
            Assert.Equal(shop.y + 30f, GameObject.Find("ShopButton").transform.localPosition.y);
            Assert.Equal(background - 400, layout.bg1back.rectTransform.sizeDelta.y);
            // The horizontal camera takes over from the vertical one.
            Assert.True(layout.camH.enabled && !layout.camV.enabled);
            Assert.Contains("OrientationText: LandscapeLeft LANDSCAPE", Command("show"));
            // Turned on to the other landscape, the windows are not laid out twice, nor does the HUD shrink or move again.
            Command("turn LandscapeRight");
            Assert.Equal(shop.y + 30f, GameObject.Find("ShopButton").transform.localPosition.y);
            Assert.Equal(background - 400, layout.bg1back.rectTransform.sizeDelta.y);
            // The lives HUD stays at 0.9 of its size, compared to three decimals.
            Assert.Equal(0.9f, lifesUI.localScale.x, 3);
            Command("turn Portrait");
            Assert.Equal(background, layout.bg1back.rectTransform.sizeDelta.y);
            // Portrait restores the exact positions saved before turning.
            Assert.Equal((shop, lives), (GameObject.Find("ShopButton").transform.localPosition, lifesUI.localPosition));
            Assert.True(layout.camV.enabled && !layout.camH.enabled);
        }
        finally
        {
            // Later tests expect a portrait 1080 by 1920 screen.
            Screen.orientation = ScreenOrientation.Portrait;
            (Screen.width, Screen.height) = (1080, 1920);
        }
    }
}
