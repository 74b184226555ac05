/*
 * Plays obstacle and tutorial levels and checks them through the tower command's text grid: which
 * symbols sit in a row, how goal and move counters change after a tap, and that no exception is
 * logged. PlayFromMap reaches a level as a player does, through the intro, the map's button,
 * unlock and play; Row picks one row's cells out of the tower dump, and taps name cells as
 * row,column.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The tutorials' levels with their obstacles, each played from the map's window with the levels before it won, as a
// player reaches it.
public class ObstacleTests : GameTest
{
    static void PlayFromMap(int level)
    {
        SceneManager.LoadScene(0);
        Engine.Step();
        // Every level before `level` is saved as won with 3 stars; the 6 s after PlayLevel lets
        // the level and its tutorial come up.
        for (int i = 1; i < level; i++) SqlQuery.insertLevel(i, 3, 1, 1, 300);
        SceneManager.LoadScene("IntroGame");
        Command("click PlayButton");
        Engine.Run(4.5f);
        Command("tap Number" + level.ToString("00"));
        Engine.Run(1f);
        Command("click UnlockButton");
        Engine.Run(2f);
        Command("click PlayLevel");
        Engine.Run(6f);
    }

    // The `tower` command's row R.
    static string Row(int r) => Command("tower").Split('\n').Single(l => l.StartsWith(r.ToString().PadLeft(2) + ":")).Substring(4);

    [Fact]
    public void LevelTwosYarnBallsLieWhereItsTutorialPointsAndAPopBesideThemCountsThemDown()
    {
        PlayFromMap(2);
        Assert.StartsWith("Blast Blocks next to the", Text("DialogText"));
        // Row 5 holds two yarn balls at each end, four in all, matching the goal of 4; one pop at
        // 6,0 clears them all and costs one move.
        Assert.Equal("O O 3 1 2 2 3 2 0 1 0 3 3 1 0 0 1 0 0 0 1 1 0 1 0 3 3 2 O O", Row(5));
        Assert.Equal(("20", "4", ""), (Text("Moves"), Text("Goals1Count"), Text("Goals2Count")));
        Command("tap 6,0");
        Engine.Run(2f);
        Assert.Equal(("19", "0"), (Text("Moves"), Text("Goals1Count")));
        Assert.DoesNotContain("O", Row(5));
    }

    [Fact]
    public void LevelTwelvesCautionTapePopsWithTheBlocksItCovers()
    {
        PlayFromMap(12);
        // Row 6 holds four tapes, three at the start and one at the end; one pop at 6,0 clears all
        // four.
        Assert.Equal("U U U 0 3 3 3 1 0 2 3 1 2 0 1 0 2 2 2 1 3 2 1 1 2 1 3 3 2 U", Row(6));
        Assert.Equal("4", Text("Goals1Count"));
        Command("tap 6,0");
        Engine.Run(2f);
        Assert.Equal(("0", "19"), (Text("Goals1Count"), Text("Moves")));
        Assert.DoesNotContain("U", Row(6));
    }

    [Fact]
    public void LevelSevensTutorialMarksItsTenRowTowerWithoutAnException()
    {
        // Errors collects what is logged inside the block, so an exception during the tutorial's
        // setup fails the test.
        Assert.DoesNotContain("Exception", Errors(() =>
        {
            PlayFromMap(7);
            Assert.StartsWith("Tap on <color=#2c9aa9>11 Blocks</color>", Text("DialogText"));
            Assert.Equal(10, GameControll.instance.towerControll.getRen());
            Command("tap 5,0");
            Engine.Run(2f);
            // A pop at 5,0 leaves an "f" somewhere in rows 5 to 8.
            Assert.Contains("f", Row(5) + Row(6) + Row(7) + Row(8));
        }));
    }

    // Level 701 is past the map's last level: started as the map starts a level, with level 700 won. Its fly moves
    // after each move, drops its bubble (`U`) where it sat, and a pop under it kills it.
    [Fact]
    public void LevelSevenHundredOnesFlyingVoodieSitsWhereItsTutorialPointsFliesAndIsKilledByAPopUnderIt()
    {
        Assert.DoesNotContain("Exception", Errors(() =>
        {
            SceneManager.LoadScene(0);
            Engine.Step();
            SqlQuery.insertLevel(700, 3, 1, 1, 300);
            // Level 701 is loaded straight through loadLevel as Defend.
            GameControll.instance.loadLevel(701, "Defend");
            Engine.Run(6f);
            Assert.StartsWith("La <color=#FC6142>mouche</color>", Text("DialogText"));
            Assert.Equal("F 2 2 3 2 2 0 0 2 3 1 3 1 2 0 0 2 3 0 0 0 1 1 3 3 3 3 0 2 2", Row(5));
            Command("tap 0,1");
            Engine.Run(3f);
            // Cells are two characters wide in a row string, so index 2 * 27 is column 27.
            Assert.Equal('F', Row(4)[2 * 27]);
            foreach (var cell in new[] { "0,3", "2,8" })
            {
                Command("tap " + cell);
                Engine.Run(3f);
            }
            // After two more moves row 4 column 27 holds the bubble and the fly sits at row 6
            // column 26, where the next pop is aimed.
            Assert.Equal(('U', 'F'), (Row(4)[2 * 27], Row(6)[2 * 26]));
            Command("tap 6,26");
            Engine.Run(3f);
            Assert.DoesNotContain("F", Command("tower"));
        }));
    }

    // A power up's own tutorial level lends it with none bought.
    [Theory]
    [InlineData(9, "Wand", "Guapo's Paw")]
    [InlineData(18, "TNT", "Sandi's Watermelon")]
    public void OnItsTutorialLevelAPowerUpNoneBoughtPopsAndTheTutorialGoesOn(int level, string button, string name)
    {
        PlayFromMap(level);
        // The power up shows ∞ while its stored count stays 0; used on 0,0 it scores points and
        // the tutorial moves on.
        Assert.Equal(("∞", 0), (Text(button + "Count"), PlayerPrefs.GetInt(button == "Wand" ? "BlockPowerUp" : "AreaPowerUp")));
        Assert.Contains("Select </color><color=#FC6142>" + name, Text("DialogText"));
        Command("click " + button);
        Command("tap 0,0");
        Engine.Run(3f);
        Assert.True(GameControll.instance.actualPoints > 0);
        Assert.Contains("Use it as much as you like", Text("DialogText"));
    }
}
