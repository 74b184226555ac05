/*
 * Drives the level map and its DLC counterpart through the test engine's tap, click and drag
 * commands and checks what the map builds from the saved progress: each button's number, mesh and
 * stars, the level window, the drum rotation, the pieces' items and cats, the cat gifts and the
 * path from a button to a played level. The helpers seed the save through SqlQuery and PlayerPrefs
 * only after scene 0 has created the persistent GameControll, then open a scene and let it run
 * briefly. Button and Pair read the scene graph and the tower grid directly instead of going
 * through commands.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class MapTests : GameTest
{
    /// <summary>
    /// Drags start here so they land on the drum; on a 1080×1920 screen this is (540, 960).
    /// </summary>
    static Vector3 Centre => new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);

    // The start's splash (the persistent GameControll), then the levels won with their stars as a win saves them.
    static void Won(params int[] stars)
    {
        SceneManager.LoadScene(0);
        Engine.Step();
        // Level n+1 gets stars[n] and 100 per star as its last value, so Won(3, 2) saves level 1
        // with 3 and 300 and level 2 with 2 and 200; Won() saves nothing and only leaves the
        // splash.
        for (int i = 0; i < stars.Length; i++)
            SqlQuery.insertLevel(i + 1, stars[i], 1, 1, 100 * stars[i]);
    }

    static void Open(string scene)
    {
        SceneManager.LoadScene(scene);
        // A tenth of a second lets the scene's start-up run so its buttons exist before they are
        // looked up.
        Engine.Run(0.1f);
    }

    /// <summary>
    /// Buttons are found by a fixed two-digit name, so Slot(5) is WoolyBlast_Button05, while the
    /// level number each one shows changes as the drum turns.
    /// </summary>
    static Transform Slot(int n) => GameObject.Find("WoolyBlast_Button" + n.ToString("00")).transform;

    // A level button: the level it shows, its mesh (locked, open or next) and its stars.
    static (string, string, int) Button(int n) => (Slot(n).GetChild(0).GetComponent<TextMesh>().text,
        Slot(n).GetComponent<MeshFilter>().mesh.name, Slot(n).GetChild(1).Cast<Transform>().Count(s => s.GetChild(0).gameObject.activeSelf));

    /// <summary>
    /// The window reads 1 when open and 0 when shut; tests read it after running the engine long
    /// enough for it to settle.
    /// </summary>
    static float WindowScale => GameObject.Find("LevelWindow").transform.localScale.x;
    /// <summary>
    /// Counts which of Star1 to Star3 exist, from 0 to 3.
    /// </summary>
    static int WindowStars => Enumerable.Range(1, 3).Count(i => GameObject.Find("Star" + i) != null);

    [Fact]
    public void MapOpensOnTheLastLevelPlayedWithLockedOpenAndNextLevelsAndTheirStars()
    {
        // Four levels won make level 5 the next one ("siguiente") and level 6 the first locked one
        // ("bloqueado"); won levels use "desbloqueado" and keep their stars.
        Won(3, 2, 1, 3);
        PlayerPrefs.SetInt("levelPlayed", 2);
        Open("Map");
        // With levelPlayed 2 the drum turns so button 2 sits at height 0 at the front, z above
        // 4.9.
        Assert.Equal(0f, Slot(2).position.y, 1);
        Assert.True(Slot(2).position.z > 4.9f);
        Assert.Equal(("1", "desbloqueado", 3), Button(1));
        Assert.Equal(("2", "desbloqueado", 2), Button(2));
        Assert.Equal(("3", "desbloqueado", 1), Button(3));
        Assert.Equal(("4", "desbloqueado", 3), Button(4));
        Assert.Equal(("5", "siguiente", 0), Button(5));
        Assert.Equal(("6", "bloqueado", 0), Button(6));
        // The portrait marks the next level, so it sits on button 5.
        Assert.Equal(Slot(5).position, GameObject.Find("MapPortrait").transform.position);
    }

    [Fact]
    public void AfterWinningLevel1ItsWindowShowsItsStarsLevel3IsLockedAndLevel2sPlayButtonPlaysIt()
    {
        Won();
        // Level 1 played from its window and won with three stars, as CameraControll saves the win.
        PlayerPrefs.SetInt("levelPlayed", 1);
        SqlQuery.insertLevel(1, 3, 1, 1, 900);
        PlayerPrefs.SetInt("backflvl", 1);
        // backflvl 1 marks a return from a level; through IntroGame's play button the map opens on
        // level 2, the one now next, with the portrait on it.
        SceneManager.LoadScene("IntroGame");
        Command("click PlayButton");
        Engine.Run(4.5f);
        Assert.Equal("Map", Scene);
        Assert.Equal(("1", "desbloqueado", 3), Button(1));
        Assert.Equal(("2", "siguiente", 0), Button(2));
        Assert.True(Vector3.Distance(Slot(2).position, GameObject.Find("MapPortrait").transform.position) < 0.01f);

        Command("tap Number03"); // locked
        Engine.Run(1f);
        // A locked button leaves the window shut and the selected level at 0.
        Assert.Equal((0f, 0), (WindowScale, GameControll.instance._selectLevel));
        Command("tap Number01");
        Engine.Run(1f);
        Assert.Equal((1f, "Level 1", 3), (WindowScale, Text("Title"), WindowStars));
        // Command answers "clicked" plus the name when the click reached the button.
        Assert.Equal("clicked CloseLevel", Command("click CloseLevel"));
        Engine.Run(1f);
        Assert.Equal(0f, WindowScale);

        Command("tap Number02");
        Engine.Run(1f);
        // The next level's window opens with no stars and makes 2 the selected level.
        Assert.Equal((1f, "Level 2", 0, 2), (WindowScale, Text("Title"), WindowStars, GameControll.instance._selectLevel));
        Assert.NotEqual("", Text("Goal1"));
        // The next level's chain keeps it shut until a life opens it.
        Assert.NotNull(GameObject.Find("Chain"));
        // While chained, PlayLevel leaves the game on the map.
        Command("click PlayLevel");
        Engine.Run(0.5f);
        Assert.Equal("Map", Scene);
        // Unlocking spends a life, leaving 4, and the chain is gone after 1.1 s; only then does
        // PlayLevel start level 2 as a Defend level and store 2 as levelPlayed.
        Command("click UnlockButton");
        Engine.Run(1.1f);
        Assert.Null(GameObject.Find("Chain"));
        Assert.Equal(4, PlayerPrefs.GetInt("Lifes"));
        Assert.Equal("clicked PlayLevel", Command("click PlayLevel"));
        Engine.Run(0.5f);
        Assert.Equal("Level", Scene);
        Assert.Equal((2, GameControll.gamplayType.Defend, 2), (GameControll.instance.level, GameControll.instance.typeGameplay, PlayerPrefs.GetInt("levelPlayed")));
    }

    [Fact]
    public void DraggingTurnsTheDrumAndRenumbersItsButtonsWithoutOpeningALevel()
    {
        Won(1);
        Open("Map");
        // The drum's x angle is read first; two drags of -1500 in y, each from the centre with the
        // button up, turn it far enough that button 1 shows level 36.
        float start = GameObject.Find("World").transform.eulerAngles.x;
        for (int i = 0; i < 2; i++)
        {
            Input.SetMouse(Centre, false);
            Command("drag 0 -1500");
        }
        Assert.NotEqual(start, GameObject.Find("World").transform.eulerAngles.x);
        Assert.Equal(("36", "bloqueado", 0), Button(1));
        Assert.Equal(0f, WindowScale);
        for (int i = 0; i < 2; i++)
        {
            Input.SetMouse(Centre, false);
            Command("drag 0 1500");
        }
        // Dragging back by the same amount restores level 1 on button 1, and neither drag opens
        // the window.
        Assert.Equal(("1", "desbloqueado", 1), Button(1));
        Assert.Equal(0f, WindowScale);
    }

    [Fact]
    public void MapPiecesShowTheItemsOfTheLevelsWonAndTheirCats()
    {
        // Ten levels won with SpawnLevelParticule 11: the first piece shows ten of its first 18
        // children, Item10 among them but not Item11.
        Won(3, 3, 3, 3, 3, 3, 3, 3, 3, 3);
        PlayerPrefs.SetInt("SpawnLevelParticule", 11);
        // Cat 0 at status 2 puts its Spine figure under CatPivot1, while CatPivot2 holds the gift
        // of cat index 1.
        GameControll.instance.Cats[0].Status = 2;
        Open("Map");
        var first = GameObject.Find("World01(Clone)").transform;
        Assert.Equal(10, Enumerable.Range(0, 18).Count(i => first.GetChild(i).gameObject.activeSelf));
        Assert.True(first.Find("Item10").gameObject.activeSelf);
        Assert.False(first.Find("Item11").gameObject.activeSelf);
        // No level of the second piece is won, so none of its first 18 children is active.
        Assert.Equal(0, Enumerable.Range(0, 18).Count(i => GameObject.Find("World02(Clone)").transform.GetChild(i).gameObject.activeSelf));
        Assert.Equal("SpineMap_0(Clone)", first.Find("CatPivot1").GetChild(0).name);
        Assert.Equal(1, first.Find("CatPivot2").GetComponentInChildren<MapCatGiftController>().index);
    }

    [Fact]
    public void DlcMapShowsAndPlaysItsOwnLevelsAndTheMapAfterItIsTheMapsAgain()
    {
        // The DLC save is kept apart: one DLC level won with 2 stars gives DLC buttons won, next
        // and locked, whatever the normal map holds.
        Won(3);
        SqlQuery.insertLevelDLC(1, 2, 1, 1, 200);
        Open("MapSpecialEvent");
        Assert.True(GameControll.instance.dlcMap);
        Assert.Equal(("1", "desbloqueado", 2), Button(1));
        Assert.Equal(("2", "siguiente", 0), Button(2));
        Assert.Equal(("3", "bloqueado", 0), Button(3));
        Command("tap Number03");
        Engine.Run(1f);
        Assert.Equal(0f, WindowScale);
        Command("tap Number01");
        Engine.Run(1f);
        Assert.Equal((1f, "Level 1", 2), (WindowScale, Text("Title"), WindowStars));
        Command("click PlayLevel");
        Engine.Run(0.5f);
        // Playing from the DLC map stores levelPlayedDLC, not levelPlayed.
        Assert.Equal(("Level", 1, 1), (Scene, GameControll.instance.level, PlayerPrefs.GetInt("levelPlayedDLC")));

        // Back on the map, its level plays as the map's.
        Open("Map");
        Command("tap Number02");
        Engine.Run(1f);
        Command("click UnlockButton");
        Engine.Run(1.1f);
        Command("click PlayLevel");
        Engine.Run(0.5f);
        // Playing level 2 from the normal map stores levelPlayed 2 and leaves levelPlayedDLC at 1.
        Assert.Equal((2, 1), (PlayerPrefs.GetInt("levelPlayed"), PlayerPrefs.GetInt("levelPlayedDLC")));
    }

    [Fact]
    public void DlcLevel2LaysOutItsFourYarnBallsAndPoppingBesideThemWinsItAndOpensLevel3()
    {
        Won();
        SqlQuery.insertLevelDLC(1, 2, 1, 1, 200);
        Open("MapSpecialEvent");
        Command("tap Number02");
        Engine.Run(1f);
        Command("click PlayLevel");
        Engine.Run(4f);
        // DLC level 2's tower dump holds four "O" yarn balls; pops at row 2 column 7 and row 5
        // column 19 win it within 8 s.
        Assert.Equal(4, Command("tower").Count(c => c == 'O'));
        Command("tap 2,7");
        Engine.Run(1f);
        Command("tap 5,19");
        Engine.Run(8f);
        Assert.NotNull(Find("WinWindow"));
        // The win raises the DLC maximum to 2, so DLC button 3 becomes next.
        Assert.Equal(2, SqlQuery.getMaxLevelDLC());
        Open("MapSpecialEvent");
        Assert.Equal(("3", "siguiente", 0), Button(3));
    }

    [Fact]
    public void TappingAMapCatGivesItAndOpensTheAlbumAndTenTapsOnTheEggOpenTheLevelPicker()
    {
        Won(1);
        Open("Map");
        var gift = Find("CatBuyMap(Clone)").GetComponent<MapCatGiftController>();
        // Index and pivot are copied before the tap because the gift is destroyed by it; gift ==
        // null then holds through Unity's equality for destroyed objects.
        var (cat, pivot) = (gift.index, gift.pivotSpawn);
        Command("tap CatBuyMap(Clone)");
        Engine.Run(1f);
        // The tapped cat's status becomes 2, its Spine figure spawns on the same pivot and the
        // album opens while the level window stays shut.
        Assert.Equal(2, GameControll.instance.Cats.Single(c => c.UIIndex == cat).Status);
        Assert.True(gift == null);
        Assert.NotNull(pivot.Find("SpineMap_" + cat + "(Clone)"));
        Assert.Equal((1f, 0f), (Scale("AlbumWindow"), WindowScale));

        // Nine taps stay on the map; the tenth switches to scene "s", the level picker, where L2
        // starts level 2.
        for (int i = 0; i < 9; i++) Command("tap eGGameObject");
        Assert.Equal("Map", Scene);
        Command("tap eGGameObject");
        Engine.Run(0.1f);
        Assert.Equal("s", Scene);
        Assert.Equal("pressed L2", Command("click L2"));
        Engine.Run(0.5f);
        Assert.Equal(("Level", 2), (Scene, GameControll.instance.level));
    }

    [Fact]
    public void AMapCatGivenIsStillGivenAtTheNextStart()
    {
        Won(3, 3);
        Open("Map");
        int cat = Find("CatBuyMap(Clone)").GetComponent<MapCatGiftController>().index;
        Command("tap CatBuyMap(Clone)");
        Engine.Run(1f);
        // The reset keeps the same persistentDataPath, so the save survives; after re-registering
        // scenes, Won() only rebuilds the start.
        Engine.Reset(); // the game is closed and started again on the same save
        Application.persistentDataPath = dataPath;
        ConsoleAppDesarrollo.Program.RegisterScenes();
        Won();
        Open("Map");
        Assert.NotNull(Find("SpineMap_" + cat + "(Clone)"));
        // With gift indices 0 and 1, 1 - cat is the other cat, the one still offered.
        Assert.Equal(1 - cat, Find("CatBuyMap(Clone)").GetComponent<MapCatGiftController>().index);
        Command("click AlbumButton");
        // The album shows the given cat's bio portrait.
        Assert.Equal("Portraits_Bio_" + cat, Find("AlbumCat" + cat).GetComponent<UnityEngine.UI.Image>().sprite.name);
    }

    // A block of colour 0 or 1 (the first levels' goals) beside one of its colour on the tower's visible rows, as "R,C".
    static string Pair()
    {
        // Scans rows 0 to ren-2 and every column for an unopened block of colour 0 or 1 that
        // matches its right neighbour or, while r+2 is inside the tower, the block below; it
        // returns the first as "R,C", or null if none.
        var tower = GameControll.instance.towerControll;
        // The column index is taken modulo getCol(), so the last column is compared with column 0;
        // with 30 columns, c = 29 pairs with column 0.
        Block At(int r, int c) => tower.blockGrid[r, c % tower.getCol()].GetComponent<Block>();
        bool Same(Block a, Block b) => !a.open && !b.open && a.color < 2 && a.color == b.color;
        for (int r = 0; r < tower.getRen() - 1; r++)
            for (int c = 0; c < tower.getCol(); c++)
                if (Same(At(r, c), At(r, c + 1)) || r + 2 < tower.getRen() && Same(At(r, c), At(r + 1, c)))
                    return r + "," + c;
        return null;
    }

    [Fact]
    public void ANewGameWinsDlcLevel1FromTheDlcMapSavesItAndGoesBackToTheMap()
    {
        // A fresh save: scene 0 and its play button reach the map, whose special event button
        // opens the DLC map.
        SceneManager.LoadScene(0);
        Engine.Run(2f);
        Command("click PlayButton");
        Engine.Run(4f);
        Command("click SpecialEventButton");
        Engine.Run(1f);
        Assert.Equal("MapSpecialEvent", Scene);
        // Before a level is tapped, PlayLevel is off screen and Command reports that rather than
        // clicking.
        Assert.Equal("PlayLevel is not on the screen", Command("click PlayLevel"));
        Command("tap Number01");
        Engine.Run(1f);
        Assert.Equal((1f, "Level 1"), (WindowScale, Text("Title")));
        Command("click PlayLevel");
        Engine.Run(4f);
        Assert.Equal(("Level", 1, true), (Scene, GameControll.instance.level, GameControll.instance.dlcMap));
        // Up to 20 pops of a matching pair, one per second, stopping as soon as the win window
        // appears.
        for (int i = 0; i < 20 && Find("WinWindow") == null; i++)
        {
            Command("tap " + Pair());
            Engine.Run(1f);
        }
        Engine.Run(1f);
        Assert.NotNull(Find("WinWindow"));
        // Only DLC progress moves: the DLC maximum is 1 and the normal one 0.
        Assert.Equal((1, 0), (SqlQuery.getMaxLevelDLC(), SqlQuery.getMaxLevel()));
        Assert.True(SqlQuery.getStarsDLC(1) > 0);
        // Quitting the win window leads to Map, not the DLC map.
        Command("click WinWindow/Quit");
        Engine.Run(5f);
        Assert.Equal("Map", Scene);
    }
}
