/*
 * Plays the map scene and its windows through the start's commands. Map loads scene 0, runs one
 * step, records won levels with SqlQuery and loads the map. Each test then taps and clicks objects
 * by name and reads their scales, texts and PlayerPrefs. A window counts as open when its x scale
 * is 1 and closed at 0. The Engine.Run waits give windows, queues and timers time to move before
 * each check. Days are shifted by rewriting keys such as OldDay before the next Visit.
 */
using System;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

public class AroundLevelsTests : GameTest
{
    // The start's first scene, then the map with `levels` levels won.
    void Map(int levels)
    {
        // Levels are written only after scene 0 has run a step. Each one is saved with 3 stars, so
        // Map(9) gives 27 stars.
        SceneManager.LoadScene(0);
        Engine.Step();
        for (int i = 1; i <= levels; i++) SqlQuery.insertLevel(i, 3, 1, 1, 100);
        Visit();
    }

    static void Visit() => SceneManager.LoadScene("Map");

    // The windows that wait in the queue from the start (the lives', the rating's, endless') each end a visit's queue
    // when they have nothing to show: the visits that use them up.
    static void WaitingWindowsPass()
    {
        // Three visits, one for each waiting window, and each gets 3.5 seconds to play out its
        // queue before the window a test checks can come up.
        for (int i = 0; i < 3; i++) { Visit(); Engine.Run(3.5f); }
    }

    static void OpenLevel(int level)
    {
        // The short wait comes before the tap. The button name is zero-padded, so level 4 is
        // tapped as Number04.
        Engine.Run(0.1f);
        Command("tap Number" + level.ToString("00"));
        Engine.Run(1);
    }

    static int Pref(string key) => PlayerPrefs.GetInt(key);

    [Fact]
    public void DailyRewardIsOfferedOnceADayFromLevelEightItsWheelStopsOnThePrizeItsStreakGrowsAndAMissedDayResetsIt()
    {
        Map(5);
        WaitingWindowsPass();
        // With five levels won the daily reward stays closed. Three more wins make eight, and it
        // opens on the next visit.
        Assert.Equal(0f, Scale("DailyReward"));

        for (int i = 6; i <= 8; i++) SqlQuery.insertLevel(i, 3, 1, 1, 100);
        Visit();
        Engine.Run(4.5f);
        Assert.Equal(1f, Scale("DailyReward"));
        // The wheel spins until the claim stops it on the day's prize.
        var disc = Find("WheelDisc").transform;
        // Two readings taken one step apart differ while the wheel is still spinning.
        float spinning = disc.localEulerAngles.z;
        Engine.Step();
        Assert.NotEqual(spinning, disc.localEulerAngles.z);
        Assert.Equal("clicked ClaimButton", Command("click ClaimButton"));
        Engine.Run(4);
        // The first day's claim gives 5 coins and sets the streak to 1.
        Assert.Equal(5, Pref("totalcoins"));
        Assert.Equal(1, Pref("DailyLevelProgress"));
        Assert.Equal(0f, Scale("DailyReward"));
        float stopped = disc.localEulerAngles.z;
        Engine.Run(1);
        Assert.Equal(stopped, disc.localEulerAngles.z);
        // The stopped angle, negated and wrapped into 0..360, must be 180 to one decimal place.
        // For example, a z of 180.02 gives 179.98, which rounds to 180.0.
        Assert.Equal(180f, Mathf.Repeat(-stopped, 360f), 1);
        Assert.True(Find("SmallGift").activeSelf);
        Assert.StartsWith("5 ", Text("GiftQuantity"));
        Command("click PickUpButton");
        Assert.Null(Find("RewardWindow"));

        // A second visit on the same day does not offer the reward again.
        Visit();
        Engine.Run(5);
        Assert.Equal(0f, Scale("DailyReward"));

        // Setting the last day to yesterday makes this visit the streak's next day, so the streak
        // grows to 2 and the bombs get a timed gift.
        PlayerPrefs.SetInt("OldDay", DateTime.Now.DayOfYear - 1);
        Visit();
        Engine.Run(4.5f);
        Command("click ClaimButton");
        Engine.Run(4);
        Assert.Equal(2, Pref("DailyLevelProgress"));
        Assert.InRange(ItemsByTime.getRamainingTimeForItem("NumberBombsPowers"), 28700, 28800);

        // Two days back is a missed day. The streak reads 0 on the visit, and the claim button
        // refuses the first click. Three seconds later the claim gives the first day's 5 coins
        // again, 10 in all, with the streak back at 1.
        PlayerPrefs.SetInt("OldDay", DateTime.Now.DayOfYear - 2);
        Visit();
        Engine.Run(4.5f);
        Assert.Equal(0, Pref("DailyLevelProgress"));
        Assert.Equal("ClaimButton is not interactable", Command("click ClaimButton"));
        Engine.Run(3);
        Command("click ClaimButton");
        Engine.Run(4);
        Assert.Equal(10, Pref("totalcoins"));
        Assert.Equal(1, Pref("DailyLevelProgress"));
    }

    [Fact]
    public void TheWeeksLastDayGivesItsThreeGiftsAndPromotesTheDailyLevel()
    {
        // Eight won levels let the daily reward show. A streak of 6 on daily level 1 makes this
        // claim the seventh day.
        Map(8);
        WaitingWindowsPass();
        PlayerPrefs.SetInt("OldDay", DateTime.Now.DayOfYear - 1);
        PlayerPrefs.SetInt("DailyLevel", 1);
        PlayerPrefs.SetInt("DailyLevelProgress", 6);
        Visit();
        Engine.Run(4.5f);
        Command("click ClaimButton");
        Engine.Run(4);
        // The seventh day pays coins, one colour power-up and one arrow booster. The daily level
        // rises to 2 and the streak restarts at 0.
        Assert.Equal(10, Pref("totalcoins"));
        Assert.Equal(1, Pref("ColorPowerUp"));
        Assert.Equal(1, Pref("NumberArrowPowers"));
        Assert.True(Find("BigGift").activeSelf);
        Assert.Equal(2, Pref("DailyLevel"));
        Assert.Equal(0, Pref("DailyLevelProgress"));
        Command("click PickUpButton");
        // One step after the pick-up the promotion shows, with medal 2 in plain white and medal 3
        // still tinted. It is gone 3.6 seconds later.
        Engine.Step();
        Assert.NotNull(Find("Promoted"));
        Assert.Equal(Color.white, Find("Medal2").GetComponent<Image>().color);
        Assert.NotEqual(Color.white, Find("Medal3").GetComponent<Image>().color);
        Engine.Run(3.6f);
        Assert.Null(Find("Promoted"));
    }

    [Fact]
    public void StarsFillTheJarAndTheFullJarGivesItsPrizes()
    {
        Map(9);
        Engine.Run(1);
        // Nine levels of three stars make 27, short of the jar's 30, so the jar stays closed.
        Assert.Equal(0f, Scale("StarBottle"));
        SqlQuery.insertLevel(10, 3, 1, 1, 100);
        Visit();
        // The tenth level adds three stars. The count reads 27/30 after 1.5 seconds and 30/30 two
        // seconds later, when the jar has opened.
        Engine.Run(1.5f);
        Assert.Equal("27/30", Text("JarCount"));
        Engine.Run(2);
        Assert.Equal(1f, Scale("StarBottle"));
        Assert.Equal("30/30", Text("JarCount"));
        Assert.True(Find("JarStar5").activeSelf);
        Assert.Equal("clicked JarReward", Command("click JarReward"));
        // Claiming gives 10 coins, an arrow booster and a block power-up, and the count drops back
        // to 0/30. The jar closes within a second.
        Assert.Equal(10, Pref("totalcoins"));
        Assert.Equal(1, Pref("NumberArrowPowers"));
        Assert.Equal(1, Pref("BlockPowerUp"));
        Assert.Equal("0/30", Text("JarCount"));
        Assert.True(Find("BigGift").activeSelf);
        Engine.Run(1);
        Assert.Equal(0f, Scale("StarBottle"));
    }

    [Fact]
    public void ALifeTakenByAChainComesBackAfterHalfAnHourWhereverThePlayerGoes()
    {
        Map(0);
        OpenLevel(1);
        Command("click UnlockButton"); // level 1's chain opens with a life
        // The count drops to 4 and the refill timer starts; 1.1 seconds later it reads 29:58.
        Assert.Equal("4", Text("LifesText"));
        Engine.Run(1.1f);
        Assert.Equal("29:58", Text("LifesTimerText"));
        // The timer runs on in the special event's map, and in the easter egg's scene, for the rest of the half hour.
        Command("click CloseLevel");
        Command("click SpecialEventButton");
        Engine.Run(2);
        Assert.Equal("MapSpecialEvent", Scene);
        Command("click BackButton");
        for (int i = 0; i < 10; i++) Command("tap eGGameObject");
        // Ten taps on eGGameObject switch to the scene named s.
        Assert.Equal("s", Scene);
        // Together with the 1.1 and 2 seconds before, this stops just short of the half hour. Back
        // on the map the count is still 4 after a step, and one second later it is 5 with the
        // timer at Full.
        Engine.Run(1795);
        Command("click BackButton");
        Engine.Step();
        Assert.Equal("4", Text("LifesText"));
        Engine.Run(1);
        Assert.Equal("5", Text("LifesText"));
        Assert.Equal("Full", Text("LifesTimerText"));
    }

    [Fact]
    public void TheNextLevelsLockOpensWithALifeAndWithoutLivesTheLevelWindowOffersTheLivesStore()
    {
        Map(3);
        OpenLevel(4);
        // Level 4 is still chained, so pressing play leaves the scene on Map.
        Command("click PlayLevel");
        Engine.Run(0.5f);
        Assert.Equal("Map", Scene);
        // Opening the lock costs a life, leaving 4, and stores Unlock-4 as 1. The chain is gone
        // 1.1 seconds later.
        Assert.Equal("clicked UnlockButton", Command("click UnlockButton"));
        Assert.Equal(4, Pref("Lifes"));
        Assert.Equal("4", Text("LifesText"));
        Assert.Equal(1, Pref("Unlock-4"));
        Engine.Run(1.1f);
        Assert.Null(Find("Chain"));

        // Without lives the play button and the lock open the lives store.
        PlayerPrefs.SetInt("Lifes", 0);
        Command("click PlayLevel");
        Engine.Run(1.5f);
        Assert.Equal("Map", Scene);
        Assert.Equal(1f, Scale("LifesStore"));
        Assert.True(Object.FindObjectOfType<LifeShowGet>().videoButton.activeSelf);
        Command("click LifesStoreClose");
        // Winning level 4 makes level 5 the next lock. With no lives that lock stays shut
        // (Unlock-5 stays 0) and the lives store opens instead.
        SqlQuery.insertLevel(4, 3, 1, 1, 100);
        OpenLevel(5);
        Command("click UnlockButton");
        Assert.Equal(0, Pref("Unlock-5"));
        Engine.Run(1);
        Assert.Equal(1f, Scale("LifesStore"));
    }

    [Fact]
    public void BoostersAreBoughtWithCoinsOrFreeForATimeSelectedAndSpentOnTheLevel()
    {
        Map(3);
        // With 100 coins, one arrow booster at 30 leaves 70. Selecting it moves the count from 1
        // to 0 and sets ArrowPowerActive.
        PlayerPrefs.SetInt("totalcoins", 100);
        OpenLevel(1);
        Command("click ArrowBooster");
        Engine.Run(1);
        Assert.Equal(1f, Scale("BoosterStore"));
        Assert.Equal("30", Text("BoosterCost1"));
        Command("click Buy1");
        Assert.Equal(70, Pref("totalcoins"));
        Assert.Equal("1", Text("ArrowCount"));
        Command("click ArrowBooster");
        Assert.Equal(1, Pref("ArrowPowerActive"));
        Assert.Equal("0", Text("ArrowCount"));
        Assert.NotNull(Find("ArrowSelected"));

        // Bombs free for a minute since 55 seconds ago (a daily gift), as the level window finds them when it opens.
        PlayerPrefsX.SetLong("NumberBombsPowersByTimeStart", DateTime.Now.AddSeconds(-55).Ticks);
        PlayerPrefs.SetInt("NumberBombsPowersByTimeDuration", 60);
        // Closing and reopening the level window makes it read the timed bombs again.
        Command("click CloseLevel");
        OpenLevel(1);
        Assert.Null(Find("BuyBomb"));
        Assert.InRange(Text("BombTimerText"), "00:01", "00:04"); // the free time left
        Command("click BombBooster");
        Assert.Equal(1, Pref("BombPowerActive"));
        // Six seconds outlast the roughly five seconds left of the free minute, so the timer hides
        // and the buy button comes back.
        Engine.Run(6);
        Assert.Null(Find("BombTimer"));
        Assert.NotNull(Find("BuyBomb"));

        // Pressing play spends the selected arrow and bomb counters at once. A second later, in
        // the Level scene, both active flags are cleared.
        Command("click PlayLevel");
        Assert.Equal(0, Pref("NumberArrowPowers"));
        Assert.Equal(0, Pref("NumberBombsPowers"));
        Engine.Run(1);
        Assert.Equal("Level", Scene);
        Assert.Equal((0, 0), (Pref("ArrowPowerActive"), Pref("BombPowerActive"))); // the level took them
    }

    [Fact]
    public void SpecialEventCountsDownOnBothMapsAndItsBarShowsItsStars()
    {
        // EventoActivo is set before the start runs. The four event levels are added after the map
        // has loaded.
        PlayerPrefs.SetInt("EventoActivo", 1);
        Map(0);
        for (int i = 1; i <= 4; i++) SqlQuery.insertLevelSE(i, 3, 1, 1, 100);
        Engine.Run(1.1f);
        Assert.Equal("59:58", Text("TimerSEText"));
        Assert.Null(Find("SpecialEventDays"));
        Command("click SpecialEventButton");
        Assert.Equal("MapSpecialEvent", Scene);
        // Sixty seconds on, the event map's countdown has dropped by one minute.
        Engine.Run(60);
        Assert.Equal("58:58", Text("TimerSEText"));
        // Four event levels of three stars each fill the bar to 0.8, checked to three decimals.
        Assert.Equal(0.8f, Find("SEProgressBar").GetComponent<Image>().fillAmount, 3);
        Assert.NotNull(Find("SEGift1"));
        Assert.NotNull(Find("SEBlockPanel"));
    }

    [Fact]
    public void EndlessModeStartsWithALifeAndWithoutOneOpensTheLivesStore()
    {
        Map(0);
        Engine.Run(1);
        // Lives are zeroed after the map is up. The endless play button then opens the lives store
        // with its video offer and lives tab.
        PlayerPrefs.SetInt("Lifes", 0);
        Command("click EndlessButton");
        Engine.Run(1);
        Command("click EndlessPlay");
        Engine.Run(1);
        Assert.Equal("Map", Scene);
        Assert.Equal(1f, Scale("LifesStore"));
        Assert.True(Object.FindObjectOfType<LifeShowGet>().videoButton.activeSelf);
        Assert.NotNull(Find("LifesTabPanel"));

        // One life is enough, and the endless run starts as level 10000.
        PlayerPrefs.SetInt("Lifes", 1);
        Command("click EndlessPlay");
        Engine.Run(0.2f);
        Assert.Equal("Level", Scene);
        Assert.Equal(10000, GameControll.instance.level);
    }
}
