/*
 * Plays real levels end to end. Each test loads scene 0, starts a level through
 * GameControll.loadLevel, then taps grid cells, clicks UI objects by name and advances the engine
 * clock. It checks the grid, points, goal and move texts, saved progress and the tiger's dialog.
 * Biggest lets loops play a level through by always tapping the largest same-coloured group
 * instead of fixed cells. The last three tests check rules with no level played: touch selection,
 * the database's win/lose bookkeeping, and the mapping from group size and shape to power-up type.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using ConsoleAppDesarrollo;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

// The level scene through the start: a level started from scene 0 the way the maps start it, then taps on the tower's
// blocks and clicks.
public class LevelTests : GameTest
{
    static TowerControll Tower => GameControll.instance.towerControll;
    /// <summary>
    /// Returns the Block component of the object currently stored in that grid cell. After falls,
    /// this can be a different object than before.
    /// </summary>
    static Block At(int r, int c) => Tower.blockGrid[r, c].GetComponent<Block>();
    static bool Shown(string name) => Find(name) != null;
    /// <summary>
    /// Each popped block adds 11 points in the tests below.
    /// </summary>
    static int Points => GameControll.instance.actualPoints;

    // As the map's LoadLevel, the special event's map or the DLC map start a level: through GameControll.loadLevel.
    static void Play(int level, bool specialEvent = false, bool dlc = false)
    {
        SceneManager.LoadScene(0);
        // One step lets the loaded scene create GameControll.instance before its flags are set.
        Engine.Step();
        GameControll.instance.specialEvent = specialEvent;
        GameControll.instance.dlcMap = dlc;
        GameControll.instance.loadLevel(level, "Defend");
        // The level gets four seconds and one frame to lay out before the test acts.
        Engine.Run(4f + Engine.frameTime);
    }

    static void Tap(int r, int c) => Command("tap " + r + "," + c);

    // The biggest group of two or more blocks of one of `colors` on the visible grid, by its first block.
    static (int, int)? Biggest(string colors)
    {
        var seen = new HashSet<(int, int)>();
        (int, int)? best = null;
        // Starting from 1 means a single block never wins. If no group of two or more exists, the
        // result is null and .Value in callers throws.
        int bestSize = 1;
        // Row ren - 1 is the hidden spawning row and is left out.
        for (int r = 0; r < Tower.getRen() - 1; r++)
            for (int c = 0; c < Tower.getCol(); c++)
            {
                // colors holds digits, compared against '0' + color. Blocks already open are
                // skipped.
                if (seen.Contains((r, c)) || At(r, c).open || !colors.Contains((char)('0' + At(r, c).color))) continue;
                var stack = new Stack<(int, int)>(new[] { (r, c) });
                int size = 0;
                seen.Add((r, c));
                while (stack.Count > 0)
                {
                    var (a, b) = stack.Pop();
                    size++;
                    // Rows do not wrap, but columns do. With 30 columns, column 29's right
                    // neighbour is 0, and (0 + 29) % 30 makes 29 the left neighbour of column 0.
                    foreach (var (x, y) in new[] { (a + 1, b), (a - 1, b), (a, (b + 1) % Tower.getCol()), (a, (b + Tower.getCol() - 1) % Tower.getCol()) })
                        if (x >= 0 && x < Tower.getRen() - 1 && !seen.Contains((x, y)) && !At(x, y).open && At(x, y).color == At(a, b).color && (At(x, y).powerUpInstance == null) == (At(a, b).powerUpInstance == null))
                        { seen.Add((x, y)); stack.Push((x, y)); }
                }
                // A strictly larger group is needed to replace the best one, so ties keep the
                // group found first in the row-by-row scan.
                if (size > bestSize) { bestSize = size; best = (r, c); }
            }
        return best;
    }

    [Fact]
    public void LevelOneIsLaidOutFromItsTemplateWithItsGoalsAndMoves()
    {
        Play(1);
        var template = File.ReadAllLines(Path.Combine(Application.dataPath, "Resources", "TowerTemplates", "td1 - 1.csv"));
        for (int r = 0; r < 8; r++)
            Assert.Equal(template[2 + r], string.Join(",", Enumerable.Range(0, 30).Select(c => At(r, c).color)));
        // The cell in row 7, the hidden row, is inactive.
        Assert.False(Tower.blockGrid[7, 0].activeSelf);
        Assert.Equal(("20", "10", "10", ""), (Text("Moves"), Text("Goals1Count"), Text("Goals2Count"), Text("Goals3Count")));
    }

    [Fact]
    public void ALargeGroupLeavesAPowerUpThatFiresItsColumnOrItsRow()
    {
        Play(1);
        Tap(1, 14);
        Engine.Run(2f);
        // Type 2 is the column power up. The 44 points are four blocks at 11 each, and the second
        // goal fell from 10 to 6.
        Assert.Equal(2, At(1, 14).powerUpInstance.GetComponent<blockPowerUp>().powerUpType);
        Assert.Equal((44, "6"), (Points, Text("Goals2Count")));
        Tap(1, 14);
        Engine.Run(3f);
        // Firing it pops the 7 visible cells of column 14, adding 7 * 11 = 77 points.
        Assert.Equal(44 + 7 * 11, Points);
        Assert.Null(At(1, 14).powerUpInstance);

        // A group longer than high leaves the arrow across: its two arrows run round the tower's face, away from its axis.
        Tap(1, 17);
        Engine.Run(2f);
        Assert.Equal(1, At(1, 17).powerUpInstance.GetComponent<blockPowerUp>().powerUpType);
        string arrow = GameControll.instance.vfxControll.particleArrow.name + "(Clone)";
        var fromAxis = new List<float>();
        Tap(1, 17);
        for (int i = 0; i < 64; i++, Engine.Step())
            fromAxis.AddRange(Object.FindObjectsOfType<Transform>().Where(t => t.name == arrow).Select(t => new Vector3(t.position.x, 0, t.position.z).magnitude));
        // The closest approach must stay between 0.5 and 1, so the arrows keep to the tower's
        // face.
        Assert.InRange(fromAxis.Min(), 0.5f, 1f);
    }

    [Theory]
    [InlineData("Wand", "BlockPowerUp", 1)]
    [InlineData("Plane", "RowPowerUp", 30)]
    [InlineData("Hammer", "ColPowerUp", 7)]
    [InlineData("TNT", "AreaPowerUp", 39)]
    [InlineData("Unicorn", "ColorPowerUp", 66)]
    public void EachPowerUpPopsItsAreaAndSpendsOne(string button, string counter, int popped)
    {
        // Two of the power up are stocked, and exactly one must be spent.
        PlayerPrefs.SetInt(counter, 2);
        Play(1, specialEvent: true);
        Assert.Equal("clicked " + button, Command("click " + button));
        Tap(3, 3);
        Engine.Run(4.5f);
        // Points are popped blocks times 11. The Plane clears one 30-cell row and the Hammer one
        // 7-cell column.
        Assert.Equal((popped * 11, 1), (Points, PlayerPrefs.GetInt(counter)));
        Assert.False(GameControll.instance.powerUps());
    }

    [Fact]
    public void CharactersClimbInDefendAndAFallingBlockKnocksOneOff()
    {
        Play(6);
        var npc = Tower.NpcChars[0].GetComponent<NPC>();
        // Level 6 starts one character at row 0, column 4, with three in all.
        Assert.Equal((0, 4, 3), (npc.ren, npc.col, GameControll.instance.leftChars));
        Tap(0, 7);
        Engine.Run(6f);
        Assert.Equal(1, npc.ren);
        Tap(0, 3);
        Engine.Run(1f);
        // Unity's overloaded == makes a destroyed component compare equal to null.
        Assert.True(npc == null);
        Assert.Equal(2, GameControll.instance.leftChars);
    }

    [Fact]
    public void CharactersThatReachTheTopInvadeTheTowerAndTheLevelIsLost()
    {
        Play(6);
        // Pairs popped away from the characters' columns (4, 14, 24) let them climb.
        for (int i = 0; i < 20 && !Shown("LooseWindow"); i++)
        {
            // Takes the first cell, by row then column, whose right neighbour has the same colour
            // and where neither cell holds a power up. The listed columns keep c + 1 at 29 or
            // less.
            var (r, c) = Enumerable.Range(0, 7).SelectMany(r => new[] { 7, 8, 9, 10, 17, 18, 19, 20, 27, 28 }.Select(c => (r, c))).First(p =>
                !At(p.r, p.c).open && At(p.r, p.c).powerUpInstance == null && At(p.r, p.c + 1).powerUpInstance == null && At(p.r, p.c).color == At(p.r, p.c + 1).color);
            Tap(r, c);
            Engine.Run(2f);
        }
        // All three characters must have reached the top.
        Assert.Equal((3, "The tower was invaded"), (GameControll.instance.winChars, Text("Message")));
    }

    [Fact]
    public void MeetingTheGoalsWinsStarsSavesTheLevelAndNextPlaysTheNextOne()
    {
        Play(1);
        // A tap while the tower still cools down from the last one is ignored: the loops tap again a second later, on
        // through the win. Twelve moves go to other colours first: fewer than the ten power ups the first levels'
        // ending turns moves into are left, and the moves stop at 0.
        for (int i = 0; i < 30 && !Shown("WinWindow"); i++)
        {
            // "23" and "01" are colours picked from the Biggest scan.
            var (r, c) = Biggest(i < 12 ? "23" : "01").Value;
            Tap(r, c);
            Engine.Run(1f);
        }
        Engine.Run(1f);
        Assert.True(Shown("WinWindow"));
        // Both the Moves text and the database's moves count must be at 0.
        Assert.Equal(("0", 0), (Text("Moves"), (int)GameControll.instance.dataBase.looseConditions["moves"]));
        Assert.Equal(("Level complete!", "3 / 3"), (Text("Message"), Text("Stars")));
        // Saving sets the highest level to 1 and stores 3 stars for it.
        Assert.Equal((1, 3), (SqlQuery.getMaxLevel(), SqlQuery.getStars(1)));
        Command("click WinWindow/Next");
        Engine.Run(0.2f);
        // Next loads level 2 into the Level scene with 20 moves.
        Assert.Equal((2, "Level", "20"), (GameControll.instance.level, Scene, Text("Moves")));
    }

    // The DLC map's levels turn the moves left into points at the end: spending twelve moves on other colours first
    // wins with fewer points, and the saved best stays.
    [Fact]
    public void ReplayingAWonLevelWithFewerPointsKeepsItsBestPointsAndStars()
    {
        // Plays DLC level 1 to the win, spending the given number of turns on colours 2 and 3
        // first, and returns the final points.
        int Win(int spent)
        {
            Play(1, dlc: true);
            for (int i = 0; i < 30 && !Shown("WinWindow"); i++)
            {
                var (r, c) = Biggest(i < spent ? "23" : "01").Value;
                Tap(r, c);
                Engine.Run(1f);
            }
            return Points;
        }
        int best = Win(0);
        Assert.True(Win(12) < best);
        // The saved points and stars are the first win's, not the second's.
        Assert.Equal((best, 3), (SqlQuery.getPoints("LevelsDLC", 1), SqlQuery.getStarsDLC(1)));
    }

    [Fact]
    public void AGroupOfTwelveCheersTheTigerWithItsComboDialog()
    {
        Play(3);
        Engine.Run(3f);
        Tap(1, 10);
        Engine.Run(1.5f);
        // Type 4 is the power up left by a group of 11 or more in the mapping test at the end.
        Assert.Equal(4, At(1, 10).powerUpInstance.GetComponent<blockPowerUp>().powerUpType);
        Assert.Equal("Nice combo!", Text("TigerDialog"));
    }

    [Fact]
    public void TheTNTsBlastThrowsItsBlocksOut()
    {
        PlayerPrefs.SetInt("AreaPowerUp", 1);
        Play(1, specialEvent: true);
        Command("click TNT");
        Tap(3, 3);
        Engine.Run(2f);
        var blasts = Object.FindObjectsOfType<tnt>();
        // One TNT yields two tnt objects, and every block each one carries must be active.
        Assert.Equal(2, blasts.Length);
        Assert.All(blasts, blast => Assert.All(blast.blocks, block => Assert.True(block.gameObject.activeSelf)));
    }

    [Fact]
    public void RunningOutOfMovesOffersExtraMovesThenLosesAndTheTigerIsSad()
    {
        Play(1);
        for (int i = 0; i < 30 && !Shown("ExtraMovesWindow"); i++)
        {
            var (r, c) = Biggest("23").Value;
            Tap(r, c);
            Engine.Run(1f);
        }
        Assert.Equal("0", Text("Moves"));
        // The losing animation plays when the extra-moves window opens.
        Assert.Equal("Triste (derrota)", Find("TigerSpine").GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.GetCurrent(0).Animation.Name);
        Command("click ExtraMoves");
        Engine.Step();
        // Accepting the offer adds 5 moves to the 0 left.
        Assert.Equal("5", Text("Moves"));
        for (int i = 0; i < 30 && !Shown("ExtraMovesWindow"); i++)
        {
            var (r, c) = Biggest("23").Value;
            Tap(r, c);
            Engine.Run(1f);
        }
        // Declining the second offer ends the level with the lose window.
        Command("click NoThanks");
        Engine.Run(1f);
        Assert.True(Shown("LooseWindow"));
        Assert.Equal("No moves left", Text("Message"));
        Command("click LooseWindow/Repeat");
        Engine.Run(0.2f);
        Assert.Equal(("Level", "20"), (Scene, Text("Moves")));
    }

    [Fact]
    public void RepeatingDuringTheLevelUsesALifeAndQuitGoesBackToTheLoadingScene()
    {
        Play(1);
        // The life count is read before the pause so the Repeat's cost can be measured.
        int lives = PlayerPrefs.GetInt("Lifes");
        Command("click Pause");
        Command("click PauseWindow/Repeat");
        Engine.Run(0.2f);
        Assert.Equal(lives - 1, PlayerPrefs.GetInt("Lifes"));
        Engine.Run(4f);
        Command("click Pause");
        Command("click PauseWindow/Quit");
        Engine.Run(0.2f);
        // Quit returns to the IntroGame scene.
        Assert.Equal("IntroGame", Scene);
    }

    [Fact]
    public void TheFirstLevelsTutorialPointsAtAGroupAndAdvancesWithThePlayAndEachPopSpendsAMoveCountsItsGoalAndRefills()
    {
        Play(1);
        Assert.StartsWith("<color=#2c9aa9>Tap your paws", Text("DialogText"));
        // The tutorial marks the block to tap by scaling it to 1.15.
        Assert.Equal(Vector3.one * 1.15f, At(5, 0).blockMesh.localScale);
        GameObject hidden0 = Tower.blockGrid[7, 0], hidden1 = Tower.blockGrid[7, 1], below = Tower.blockGrid[3, 0];
        Tap(5, 0);
        Engine.Run(2f);
        // The blocks above fall into the popped places and the hidden row refills the column.
        Assert.Equal((below, hidden0, hidden1), (Tower.blockGrid[3, 0], Tower.blockGrid[4, 0], Tower.blockGrid[6, 1]));
        // Row 4 sits at 4 * 0.21 in world height.
        Assert.Equal(4 * 0.21f, hidden0.transform.position.y, 3);
        Assert.True(Tower.blockGrid[5, 0].activeSelf && Tower.blockGrid[6, 0].activeSelf && !Tower.blockGrid[7, 0].activeSelf);
        // 720 pooled blocks minus the 240 on the 8 by 30 grid leaves 480.
        Assert.Equal(2 * 12 * 30 - 8 * 30, Tower.initialBlockList.Count); // the pool is sized for the tallest tower, 12 rows
        Assert.StartsWith("<color=#2c9aa9>Spin", Text("DialogText"));
        // A 100-pixel drag answers the spin step and closes the dialog.
        Command("drag 100 0");
        Assert.False(Shown("DialogWindow"));
        // A group of the first goal's colour counts it down; a lone block does not pop nor spend a move.
        Tap(3, 5);
        Engine.Run(2f);
        // Two pops give 88 points and cost 2 of the 20 moves. The first goal fell to 6 while the
        // second stayed at 10.
        Assert.Equal(("88", "18", "6", "10"), (Text("Points"), Text("Moves"), Text("Goals1Count"), Text("Goals2Count")));
        // After refilling, visible rows 0 to 6 hold no open or inactive block.
        Assert.DoesNotContain(Enumerable.Range(0, 7).SelectMany(r => Enumerable.Range(0, 30).Select(c => At(r, c))), b => b.open || !b.gameObject.activeSelf);
        Tap(0, 0);
        Engine.Run(2f);
        // The lone block at (0,0) left the moves at 18.
        Assert.Equal("18", Text("Moves"));
    }

    [Fact]
    public void TheStarBarFollowsThePointsAndTheTigerCheersTheFirstStar()
    {
        Play(1);
        var bar = Find("StarBar").GetComponent<Slider>();
        // The loop stops once the points reach the first star's threshold, or after 15 taps.
        for (int i = 0; i < 15 && Points < GameControll.instance.dataBase.star1; i++)
        {
            Assert.Equal("", Text("TigerDialog"));
            var (r, c) = Biggest("0123").Value;
            Tap(r, c);
            Engine.Run(1f);
            // The star bar's value tracks the points after every tap.
            Assert.Equal(Points, bar.value);
        }
        Assert.Equal("One star!", Text("TigerDialog"));
        // The dialog, a Text with no Image beside it, hides once it has faded out.
        Assert.DoesNotContain("Exception", Errors(() => Engine.Run(2f)));
        Assert.Equal(0f, Scale("TigerDialog"));
    }

    // One pop away from them starts the characters' climb; left alone, they near the top and the tiger warns.
    [Fact]
    public void LeftAloneTheCharactersClimbAndTheTigerWarnsBeforeTheTowerIsInvaded()
    {
        Play(6);
        Tap(0, 7);
        bool warned = false;
        for (int i = 0; i < 30 && Text("Message") == ""; i++)
        {
            // warned latches with |=, so the warning counts even if it has gone by the end.
            warned |= Text("TigerDialog") == "Few moves left!";
            Engine.Run(2f);
        }
        Assert.True(warned);
        Assert.Equal("The tower was invaded", Text("Message"));
    }

    [Fact]
    public void WithoutATutorialTheTigerGreetsThePlayer()
    {
        Play(1, dlc: true);
        Engine.Run(1f);
        // The DLC level has no tutorial, so the tiger greets the player.
        Assert.Equal("Hi! Let's play!", Text("TigerDialog"));
        Assert.Equal("Saludo (inicio)", Find("TigerSpine").GetComponent<Spine.Unity.SkeletonGraphic>().AnimationState.GetCurrent(0).Animation.Name);
    }

    // Rules the jobs rest on.

    [Fact]
    public void ATouchSelectsTheConnectedSameColouredBlocksAcrossTheSeamButNotInTheHiddenRow()
    {
        Play(1);
        (int, int)[] Selected() => Enumerable.Range(0, 8).SelectMany(r => Enumerable.Range(0, 30).Where(c => At(r, c).alreadySelected).Select(c => (r, c))).ToArray();
        EasyTouch.TouchDown(new Gesture { pickedObject = Tower.blockGrid[5, 0] });
        // The hidden cell (7,0) matches the colour but is left out of the group.
        Assert.Equal(new[] { (4, 0), (5, 0), (6, 0), (6, 1) }, Selected());
        Tower.resetSelection();
        EasyTouch.TouchDown(new Gesture { pickedObject = Tower.blockGrid[2, 0] });
        // From column 0 the group crosses the seam to columns 28 and 29.
        Assert.Equal(new[] { (2, 0), (2, 28), (2, 29), (3, 28), (3, 29), (4, 28) }, Selected());
    }

    [Fact]
    public void TheLevelIsWonWhenEveryGoalIsMetAndLostWhenTheMovesRunOut()
    {
        SceneManager.LoadScene(0);
        Engine.Step();
        var db = GameControll.instance.dataBase;
        db.setWinCondition("color1", 2);
        db.setWinCondition("color2", 1);
        // A key that was never set reports false.
        Assert.False(db.updateWinCondition("color3", 1));
        // Overshooting the target of 2 still counts as met.
        Assert.True(db.updateWinCondition("color1", 5));
        Assert.False(db.winConditionsAchived() || GameControll.instance.stop);
        db.updateWinCondition("color2", 1);
        // Only when every goal is met does the level stop.
        Assert.True(db.winConditionsAchived() && GameControll.instance.stop);
        GameControll.instance.stop = false;
        db.setLooseCondition("moves", 1);
        db.updateLooseCondition("moves", 1);
        // Reaching the one-move limit ends the level, but extra moves are still offered.
        Assert.True(db.looseConditionsAchived() && db.canGetExtraMoves() && GameControll.instance.stop);
        db.setLooseCondition("bbombs", 0);
        // Adding a bbombs loose condition, even at 0, removes the extra-moves offer.
        Assert.False(db.canGetExtraMoves());
    }

    [Fact]
    public void AGroupsSizeAndShapeChooseItsPowerUp()
    {
        // Only translatePowerUpType is used, so a bare component with no level is enough.
        var tower = new GameObject("Tower").AddComponent<TowerControll>();
        (tower.hSelectSize, tower.vSelectSize) = (4, 2);
        // With width 4 and height 2, sizes 4, 5, 9 and 11 map to types 0, 1, 3 and 4.
        Assert.Equal((0, 1, 3, 4), (tower.translatePowerUpType(4), tower.translatePowerUpType(5), tower.translatePowerUpType(9), tower.translatePowerUpType(11)));
        (tower.hSelectSize, tower.vSelectSize) = (2, 4);
        // A group taller than wide maps size 5 to type 2, the column power up.
        Assert.Equal(2, tower.translatePowerUpType(5));
    }
}
