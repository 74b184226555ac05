using System;
using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SaveDataTests : GameTest
{
    [Fact]
    public void FirstStartCopiesTheDatabaseAndStampsItsVersionOnly()
    {
        SceneManager.LoadScene(0);
        Engine.Step();
        Assert.True(File.Exists(Path.Combine(dataPath, "towertroopers_db.sqlite")));
        Assert.Equal("1.0", SQLiteQueriesClass.getVersion());
        SqlQuery.insertLevel(1, 3, 1, 1, 700);

        // The second start, on the same persistentDataPath, of a newer version.
        Engine.Reset();
        Application.version = "2.0";
        try
        {
            Application.persistentDataPath = dataPath;
            ConsoleAppDesarrollo.Program.RegisterScenes();
            SceneManager.LoadScene(0);
            Engine.Step();
        }
        finally { Application.version = "1.0"; }
        Assert.Equal(1, SqlQuery.getMaxLevel());
        Assert.Equal("1.0", SQLiteQueriesClass.getVersion());
    }

    [Fact]
    public void LevelStoreKeepsBestStarsPerLevelAndWorldAndFollowsTheMaxLevel()
    {
        Assert.Equal(0, SqlQuery.getMaxLevel());
        SqlQuery.insertLevel(1, 2, 1, 1, 500);
        SqlQuery.updateLevel(3, 900, 1);
        SqlQuery.insertLevel(2, 1, 1, 1, 200);
        SqlQuery.insertLevelSE(1, 3, 1, 1, 300);
        SqlQuery.insertLevelDLC(4, 2, 1, 1, 100);

        Assert.Equal(2, SqlQuery.getMaxLevel());
        Assert.Equal(3, SqlQuery.getStars(1));
        Assert.Equal(0, SqlQuery.getStars(3));
        Assert.Equal(3, SqlQuery.getStarsWorld(1, 1));
        Assert.Equal(4, SqlQuery.getStarsWorld(1, 2));
        Assert.Equal(3, SqlQuery.getAllStarsSE());
        Assert.Equal(4, SqlQuery.getMaxLevelDLC());
        Assert.Equal(2, SqlQuery.getStarsDLC(4));
    }

    [Fact]
    public void ConquerLevelCoinsAndPowerUpsAreSavedAndReadBack()
    {
        // As CameraControll saves a won conquer level and opens the next one.
        SQLiteQueriesClass.updateLevel(3, 6, 1, 1);
        SQLiteQueriesClass.InsertQuery("INSERT INTO level (level,stars,user,end,estado ) VALUES (2,0,'user1',0,5)");
        Assert.Equal(3, SQLiteQueriesClass.getStars(1));
        Assert.Equal(1, SQLiteQueriesClass.getFinishedLevel(1));
        Assert.Equal(6, SQLiteQueriesClass.getStatusLevel(1));
        Assert.Equal(new[] { 1, 2 }, SQLiteQueriesClass.getAllLevels());

        SQLiteQueriesClass.insertCoins(50);
        Assert.Equal(50, SQLiteQueriesClass.getCoins());
        SQLiteQueriesClass.insertPower(2, "Freeze");
        Assert.Equal(2, SQLiteQueriesClass.getPower("Freeze"));
        Assert.Equal(0, SQLiteQueriesClass.getPower("Slow"));
    }

    [Fact]
    public void WindowStackAnswersTheFirstAvailableTagByPriority()
    {
        StackSQL.rewriteBD();
        // The windows whose show checks their own condition wait from the start.
        Assert.Equal("LifeWindow", StackSQL.getWindowInfo()[0]);
        foreach (var tag in new[] { "LifeWindow", "RateUs", "Endless", "WindowOffer" }) StackSQL.NoAvailable(tag);
        Assert.Empty(StackSQL.getWindowInfo());
        StackSQL.YesAvailable("Daily_reward7");
        StackSQL.YesAvailable("Store");
        var info = StackSQL.getWindowInfo();
        Assert.Equal("Store", info[0]);
        Assert.Equal("7,14,21,48,62,109,160", info[5]);
        Assert.Equal("0", info[6]);
        StackSQL.NoAvailable("Store");
        Assert.Equal("Daily_reward7", StackSQL.getWindowInfo()[0]);
        StackSQL.NoAvailable("Daily_reward7");
        Assert.Empty(StackSQL.getWindowInfo());
        Assert.Equal(new[] { "Store", "SE_win", "SE_win2", "SeasonSale", "Get_giftlvl" }, StackSQL.getTagsWithLvlAndDates());
        Assert.Equal("09,06,18-09,16,18", StackSQL.getDates("SeasonSale"));
    }

    [Fact]
    public void ItemRegisteredForAMinuteIsAvailableUntilItsTimeRunsOut()
    {
        ItemsByTime.registerTimeForItem("NumberArrowPowers", 60);
        // Time passes as the wall clock would: the stored start moves back by the seconds run.
        void Pass(int seconds)
        {
            Engine.Run(seconds);
            PlayerPrefsX.SetLong("NumberArrowPowersByTimeStart", PlayerPrefsX.GetLong("NumberArrowPowersByTimeStart") - TimeSpan.FromSeconds(seconds).Ticks);
        }
        Pass(1);
        Assert.True(ItemsByTime.isItemAvailable("NumberArrowPowers"));
        Assert.InRange(ItemsByTime.getRamainingTimeForItem("NumberArrowPowers"), 58, 59);
        Pass(58);
        Assert.True(ItemsByTime.isItemAvailable("NumberArrowPowers"));
        Pass(2);
        Assert.False(ItemsByTime.isItemAvailable("NumberArrowPowers"));
    }
}
