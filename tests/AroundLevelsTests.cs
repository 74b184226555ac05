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
        SceneManager.LoadScene(0);
        Engine.Step();
        for (int i = 1; i <= levels; i++) SqlQuery.insertLevel(i, 3, 1, 1, 100);
        Visit();
    }

    static void Visit() => SceneManager.LoadScene("Map");

    static int Pref(string key) => PlayerPrefs.GetInt(key);

    [Fact]
    public void DailyRewardIsOfferedOnceADayFromLevelEightItsWheelStopsOnThePrizeItsStreakGrowsAndAMissedDayResetsIt()
    {
        Map(7);
        Engine.Run(5);
        Assert.Equal(0f, Scale("DailyReward"));

        SqlQuery.insertLevel(8, 3, 1, 1, 100);
        Visit();
        Engine.Run(4.5f);
        Assert.Equal(1f, Scale("DailyReward"));
        // The wheel spins until the claim stops it on the day's prize.
        var disc = Find("WheelDisc").transform;
        float spinning = disc.localEulerAngles.z;
        Engine.Step();
        Assert.NotEqual(spinning, disc.localEulerAngles.z);
        Assert.Equal("clicked ClaimButton", Command("click ClaimButton"));
        Engine.Run(4);
        Assert.Equal(5, Pref("totalcoins"));
        Assert.Equal(1, Pref("DailyLevelProgress"));
        Assert.Equal(0f, Scale("DailyReward"));
        float stopped = disc.localEulerAngles.z;
        Engine.Run(1);
        Assert.Equal(stopped, disc.localEulerAngles.z);
        Assert.Equal(180f, Mathf.Repeat(-stopped, 360f), 1);
        Assert.True(Find("SmallGift").activeSelf);
        Assert.StartsWith("5 ", Text("GiftQuantity"));
        Command("click PickUpButton");
        Assert.Null(Find("RewardWindow"));

        Visit();
        Engine.Run(5);
        Assert.Equal(0f, Scale("DailyReward"));

        PlayerPrefs.SetInt("OldDay", DateTime.Now.DayOfYear - 1);
        Visit();
        Engine.Run(4.5f);
        Command("click ClaimButton");
        Engine.Run(4);
        Assert.Equal(2, Pref("DailyLevelProgress"));
        Assert.InRange(ItemsByTime.getRamainingTimeForItem("NumberBombsPowers"), 28700, 28800);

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
        Map(8);
        PlayerPrefs.SetInt("OldDay", DateTime.Now.DayOfYear - 1);
        PlayerPrefs.SetInt("DailyLevel", 1);
        PlayerPrefs.SetInt("DailyLevelProgress", 6);
        Visit();
        Engine.Run(4.5f);
        Command("click ClaimButton");
        Engine.Run(4);
        Assert.Equal(10, Pref("totalcoins"));
        Assert.Equal(1, Pref("ColorPowerUp"));
        Assert.Equal(1, Pref("NumberArrowPowers"));
        Assert.True(Find("BigGift").activeSelf);
        Assert.Equal(2, Pref("DailyLevel"));
        Assert.Equal(0, Pref("DailyLevelProgress"));
        Command("click PickUpButton");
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
        Assert.Equal(0f, Scale("StarBottle"));
        SqlQuery.insertLevel(10, 3, 1, 1, 100);
        Visit();
        Engine.Run(1.5f);
        Assert.Equal("27/30", Text("JarCount"));
        Engine.Run(2);
        Assert.Equal(1f, Scale("StarBottle"));
        Assert.Equal("30/30", Text("JarCount"));
        Assert.True(Find("JarStar5").activeSelf);
        Assert.Equal("clicked JarReward", Command("click JarReward"));
        Assert.Equal(10, Pref("totalcoins"));
        Assert.Equal(1, Pref("NumberArrowPowers"));
        Assert.Equal(1, Pref("BlockPowerUp"));
        Assert.Equal("0/30", Text("JarCount"));
        Assert.True(Find("BigGift").activeSelf);
        Engine.Run(1);
        Assert.Equal(0f, Scale("StarBottle"));
    }

    [Fact]
    public void ALostLifeComesBackAfterHalfAnHourAndUnlimitedLivesRunOut()
    {
        Map(0);
        var director = GameControll.instance.lifesDirector;
        // What the level's retry takes (CameraControll.onRepeat).
        director.kill();
        director.startTime();
        Assert.Equal("4", Text("LifesText"));
        Engine.Run(1.1f);
        Assert.Equal("29:58", Text("LifesTimerText"));
        // The timer runs on in the special event's map, and in the lightest scene, "s", for the rest of the half hour.
        SceneManager.LoadScene("MapSpecialEvent");
        Engine.Run(2);
        SceneManager.LoadScene("s");
        Engine.Run(1795);
        Visit();
        Engine.Step();
        Assert.Equal("4", Text("LifesText"));
        Engine.Run(1);
        Assert.Equal("5", Text("LifesText"));
        Assert.Equal("Full", Text("LifesTimerText"));

        GiftsManager.Instance.GiveUnlimitedPower(GiftsManager.TypeOfPresent.VidasInfinitas, 60);
        Assert.Equal(1, Pref("Unlimited"));
        Assert.NotNull(Find("LifesUnlimited"));
        Engine.Run(61);
        Assert.Equal(0, Pref("Unlimited"));
        Assert.Null(Find("LifesUnlimited"));
        Assert.Equal("5", Text("LifesText"));
    }

    [Fact]
    public void TheNextLevelsLockOpensWithALifeAndWithoutOneOffersTheLivesStore()
    {
        Map(3);
        var conditions = Object.FindObjectOfType<SetConditions>();
        GameControll.instance._selectLevel = 4;
        conditions.setChain(4, SqlQuery.getMaxLevel() + 1);
        Assert.Equal("clicked UnlockButton", Command("click UnlockButton"));
        Assert.Equal(4, Pref("Lifes"));
        Assert.Equal("4", Text("LifesText"));
        Assert.Equal(1, Pref("Unlock-4"));
        Engine.Run(1.1f);
        Assert.False(conditions.chain.gameObject.activeSelf);
        conditions.setChain(4, 4);
        Assert.False(conditions.chain.gameObject.activeSelf);

        PlayerPrefs.SetInt("Lifes", 0);
        GameControll.instance._selectLevel = 5;
        conditions.setChain(5, 5);
        Command("click UnlockButton");
        Assert.Equal(0, Pref("Unlock-5"));
        Engine.Run(1);
        Assert.Equal(1f, Scale("LifesStore"));
        Assert.True(Object.FindObjectOfType<LifeShowGet>().videoButton.activeSelf);
    }

    [Fact]
    public void BoostersAreBoughtWithCoinsOrFreeForATimeSelectedAndSpentOnTheLevel()
    {
        Map(3);
        PlayerPrefs.SetInt("totalcoins", 100);
        Engine.Step();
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
        Find("ArrowBooster").transform.parent.GetComponent<PowerUpActivation>().checkActivations();
        Assert.Null(Find("BuyBomb"));
        Command("click BombBooster");
        Assert.Equal(1, Pref("BombPowerActive"));
        Engine.Run(6);
        Assert.Null(Find("BombTimer"));
        Assert.NotNull(Find("BuyBomb"));

        Object.FindObjectOfType<LoadLevel>().click();
        Assert.Equal(0, Pref("NumberArrowPowers"));
        Assert.Equal(0, Pref("NumberBombsPowers"));
        var tower = new GameObject("Tower");
        tower.SetActive(false);
        tower.AddComponent<TowerControll>().loadInitialPowerUps();
        Assert.Equal(1, GameControll.instance.initialPU1);
        Assert.Equal(1, GameControll.instance.initialPU2);
        Assert.Equal(0, Pref("ArrowPowerActive"));
    }

    [Fact]
    public void SpecialEventCountsDownOnBothMapsAndItsBarShowsItsStars()
    {
        PlayerPrefs.SetInt("EventoActivo", 1);
        Map(0);
        for (int i = 1; i <= 4; i++) SqlQuery.insertLevelSE(i, 3, 1, 1, 100);
        Engine.Run(1.1f);
        Assert.Equal("59:58", Text("TimerSEText"));
        Assert.Null(Find("SpecialEventDays"));
        Command("click SpecialEventButton");
        Assert.Equal("MapSpecialEvent", Scene);
        Engine.Run(60);
        Assert.Equal("58:58", Text("TimerSEText"));
        Assert.Equal(0.8f, Find("SEProgressBar").GetComponent<Image>().fillAmount, 3);
        Assert.NotNull(Find("SEGift1"));
        Assert.NotNull(Find("SEBlockPanel"));
    }

    [Fact]
    public void EndlessModeStartsWithALifeAndWithoutOneOpensTheLivesStore()
    {
        Map(0);
        Engine.Run(1);
        PlayerPrefs.SetInt("Lifes", 0);
        Command("click EndlessButton");
        Command("click EndlessPlay");
        Engine.Run(1);
        Assert.Equal("Map", Scene);
        Assert.Equal(1f, Scale("LifesStore"));
        Assert.True(Object.FindObjectOfType<LifeShowGet>().videoButton.activeSelf);
        Assert.NotNull(Find("LifesTabPanel"));

        PlayerPrefs.SetInt("Lifes", 1);
        Command("click EndlessPlay");
        Engine.Run(0.2f);
        Assert.Equal("Level", Scene);
        Assert.Equal(10000, GameControll.instance.level);
    }
}
