/*
 * Drives a scrolled level map in which a ring of 35 level buttons sits on a rotating world object
 * and is relabelled as the player scrolls through 560 levels. Start reads progress from SqlQuery
 * and PlayerPrefs, loads two world prefab parts under world, then calls centerLevel, fillNumbers
 * and changeIconStatus in that order, because each later call reads the currentLevel, worldNumber
 * and button parent that an earlier one sets. While the player drags, movingY turns the scrollbar
 * value into a rotation angle and a level number, relabels the buttons near the view, swaps world1
 * and world2 for the prefab parts whose angle window is in view, and refreshes backgrounds, gifts,
 * dividers and helper buttons. ClickDown raycasts taps onto level buttons, the portrait and other
 * map objects, and loadLevel fills the level request window for the chosen level. The fields
 * clickLock, previousLevel, lastScrollPos and levelMaxPlayed carry state from one input event to
 * the next and are shared by these handlers.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

/// <summary>
/// The public handlers movingY, OneClickDown and ClickDown read Input.mousePosition, so they expect
/// to run while pointer input is current; most other public fields are scene references assigned in
/// the inspector.
/// </summary>
public class SwipeMap_v4 : MonoBehaviour
{
    private float xPos;
    /// <summary>
    /// Pointer y recorded by OneClickDown; movingY subtracts it from the current pointer y to get
    /// the drag distance.
    /// </summary>
    private float yPos;
    private float rot;
    private float speed;
    /// <summary>
    /// Euler angles of world captured in Start; centerLevel keeps its y and z and replaces x, then
    /// stores the result back.
    /// </summary>
    private Vector3 storePos;
    /// <summary>
    /// The scrollbar value, from 0 to 1, is the single source of map position: centerLevel writes
    /// it, Update advances it, and movingY derives both the rotation and the level from it.
    /// </summary>
    public Scrollbar scrollVert;
    public GameObject world;
    public GameObject pos1;
    public GameObject botones;
    /// <summary>
    /// Multiplies the pointer drag distance in movingY into rot.
    /// </summary>
    public float factor = 0.1f;
    /// <summary>
    /// world1 and world2 are the two map part instances shown under world; they are only ever
    /// replaced by destroying the old instance and instantiating a named prefab with the old local
    /// position and rotation.
    /// </summary>
    private GameObject world1;
    private GameObject world2;
    private GameObject Tope1;
    private GameObject Tope2;
    /// <summary>
    /// Start loads "World0" + currentWorld and the next number, so with 1 the first parts are
    /// World01 and World02.
    /// </summary>
    private int currentWorld = 1;
    public GameObject canvasTab;
    public GameObject SoundManager;
    public GameObject closeTab;
    public Camera cam;
    private float rotAnterior;
    private float rotActual;
    private int initialLevel;
    private int previousWorld;
    private bool band;
    private int pos;
    private int grade;
    private int cont;
    private bool rotationWorld;
    /// <summary>
    /// Set by every movingY call so the pointer release that ends a drag is not taken as a tap;
    /// ClickDown consumes it and ClickDown2 clears it.
    /// </summary>
    private bool clickLock;
    private int numLevel;
    /// <summary>
    /// Parent of the 35 level buttons, assigned in fillNumbers; each child needs a TextMesh on
    /// child 0 and three star holders under child 1.
    /// </summary>
    private Transform levelsFromWorld;
    private bool moveDown;

    private int worldNumber;
    public UnityEngine.UI.Text tittleLevelReq;
    public GameObject lvlReqWin;
    public GameObject btnLvlReq;

    /// <summary>
    /// Meshes swapped onto each button's MeshFilter by changeIconStatus: bloqueado above the next
    /// playable level, desbloqueado for played levels, siguiente for the next one.
    /// </summary>
    public UnityEngine.Mesh bloqueado;
    public UnityEngine.Mesh desbloqueado;
    public UnityEngine.Mesh siguiente;
    public UnityEngine.Mesh bonus;
    public GameObject star;
    /// <summary>
    /// Highest level reported by SqlQuery.getMaxLevel; Start keeps 0 when nothing has been played,
    /// and loadLevel reads it again before checking a request.
    /// </summary>
    private int levelMaxPlayed;
    /// <summary>
    /// Level computed by the previous movingY call; relabelling is skipped while the scroll still
    /// maps to this level.
    /// </summary>
    private int previousLevel;
    public GameObject portrait;
    private int portraitPos;
    private bool portraitBand;
    private Vector3 initialRotation;
    /// <summary>
    /// False until the first movingY call, which only arms it, so the first drag event after Start
    /// moves nothing.
    /// </summary>
    private bool bandRotateScroll;
    /// <summary>
    /// Scroll value at the end of the previous movingY call; comparing it with the new value picks
    /// the scrolling direction.
    /// </summary>
    private float lastScrollPos;
    public bool move = true;
    private double auxDato = 1d;
    private int lastLevelPlayed;
    private bool IsItTheNextWorldTop = false;
    private int WorldBackgroundTop;
    private bool IsItTheNextWorldBottom = false;
    private int WorldBackgroundBottom;
    private float DecendingGrades;
    public UnityEngine.UI.Image backgroundRenderer;
    private bool AlreadyPlayEntryAnimation;
    private Sprite backImage;
    /// <summary>
    /// Index of the 70-level background block now shown; changeBG and FixBackground set it, and
    /// FixBackground compares with it so a background is only loaded when the block changes.
    /// </summary>
    private int lastVisitedWorld;
    /// <summary>
    /// WorldPos1/WorldRot1 and WorldPos2/WorldRot2 hold a part's local transform across its destroy
    /// and re-instantiate.
    /// </summary>
    private Vector3 WorldPos1;
    private Quaternion WorldRot1 = new Quaternion();
    private bool numbersChecked;
    private Vector3 WorldPos2;
    private Quaternion WorldRot2 = new Quaternion();

    private int ValueFactor = 36;
    /// <summary>
    /// maxLevel is 16 × 35 = 560; maxSizeMap is 560 × 10.25 = 5740, the degrees swept across the
    /// whole scrollbar, so each level is 10.25 degrees of scroll.
    /// </summary>
    private int maxWorlds = 16;
    private int maxLevel = 560;
    private float maxSizeMap = 5740f;
    /// <summary>
    /// Added per second in Update; at 0.0085 the scroll crosses from 0 to 1 in about 118 seconds.
    /// </summary>
    private float scrollFactor = 0.0085f;
    private List<string> niveles = new List<string>();
    private Dictionary<int, int> levels = new Dictionary<int, int>();

    public GameObject GiftMarker;
    public GameObject SecondGiftMarker;
    public GameObject FirstGiftInMap;

    public List<GameObject> WorldParticules = new List<GameObject>();

    /// <summary>
    /// Level numbers marked as hard by GetdificultyLevels; changeIconStatus uses them to place
    /// dificultySign.
    /// </summary>
    public List<int> DificultLevels;
    private bool alreadySelectedAHardLevel;
    public GameObject dificultySign;
    /// <summary>
    /// Level at which dificultySign was placed; it stays 0 until one is found, so
    /// DificultySingCheck shows the sign for levels up to 10 before then.
    /// </summary>
    private int difSingIndex;

    public ButtonController endlessWindowController;
    public PowerUpActivation endlessPowerUpController;
    public LoadSE dlcWindowController;
    /// <summary>
    /// Divisor that turns the scroll value into a level: (int)(value × 560).
    /// </summary>
    private int numLevels = 560;
    private int inicialPotition = 55;
    private bool bandLoadLvl = true, bandLoadLvl2 = true, bandLoadLvl3 = true, bandLoadLvl4 = true;
    public int currentLevel = 1;//Posiciona el jugador en que nivel se queda
    public GameObject worldDivider;
    public ShowButtonUI TutorialController;
    public GameObject returnButton;

    /// <summary>
    /// Sprite number per 70-level background block; changeBG loads "Backgrounds/KB_" followed by
    /// the entry.
    /// </summary>
    private int[] BackGroundOder = { 0, 1, 2, 3, 4, 5, 6, 7, 7, 6, 7, 8, 9, 0, 10, 11 };
    /// <summary>
    /// Both counts are 16 and bound the loops over world parts in centerLevel, movingY, WorldCheck,
    /// changeBG and TurnParticules.
    /// </summary>
    private int NumerOfPlayableWorlds = 16;
    private int NumerOfWorldsParts = 16;
    /// <summary>
    /// Equals NumerOfPlayableWorlds × 2, the number that centerLevel also builds for the final
    /// second part; WorldCheck loads "World" + this for the last part.
    /// </summary>
    private string lastWorldPart = "32";
    /// <summary>
    /// WorldCheck compares lastWorldName with 16 - 10 = 6 to leave one pairing of parts alone.
    /// </summary>
    private int worldRepeatControl = 10;
    private bool moveUp = true;
    private bool paraArriba = true;
    private int screenshotUnlockLevel = 13;
    /// <summary>
    /// First index into the CSV grid read by GetdificultyLevels.
    /// </summary>
    private int dicicultyColumnNumber = 4;
    private float DegreesBetwenLevels= 10.28f;
    /// <summary>
    /// 35 buttons × 10.28 degrees = 359.8 degrees, about one full turn of the button ring per spin
    /// of 35 levels.
    /// </summary>
    private int TotalLevelsBySpin = 35;
    public int ceterWorldButtonOffset = 12;//Este numero controla cuantos niveles aprece el boton de reotno para llevar al jugador al nivle que estaba
    /// <summary>
    /// Each entry is turned toward the camera after every movingY call.
    /// </summary>
    public GiftsLookAtCamera[] giftsControllersCamera;
    public AlbumController albumWindow;
    /// <summary>
    /// Levels that start the short button lock in CheckForTutorialLevel.
    /// </summary>
    private int[] tutorialLevels = new int[]{6, 15, 18, 23};
    /// <summary>
    /// Set by testMoving; while true, movingY does nothing.
    /// </summary>
    [HideInInspector]
    public bool isItPresentTime;
    /// <summary>
    /// True while ReactivateButtons waits; ClickDown ignores level buttons during that time.
    /// </summary>
    private bool isItTutorialTime;

    /// <summary>
    /// Stars per level at index level - 1, filled once by SaveStars.
    /// </summary>
    private List<int> stars = new List<int>();
    void Start()
    {
        // Clears the dlcMap flag on the GameControll singleton.
        GameControll.instance.dlcMap = false;
        speed = 1;
        storePos = world.transform.eulerAngles;
        alreadySelectedAHardLevel = false;

        // CheckForTutorialLevel sees the raw maximum, including 0, before the clamp below.
        currentLevel = SqlQuery.getMaxLevel();
        CheckForTutorialLevel(currentLevel);
        // levelMaxPlayed keeps 0 when nothing was played, so changeIconStatus treats level 1 as
        // the next level.
        levelMaxPlayed = currentLevel;
        if (currentLevel == 0)
        {
            currentLevel = 1;
        }

        world1 = new GameObject();
        world2 = new GameObject();

        // These two parts are only the starting instances; centerLevel destroys them and loads the
        // parts for the current level, keeping the local position and rotation set here.
        int nextWorld = currentWorld + 1;
        world1 = (UnityEngine.GameObject)Instantiate(Resources.Load("World0" + currentWorld));
        world2 = (UnityEngine.GameObject)Instantiate(Resources.Load("World0" + nextWorld));

        world1.transform.SetParent(world.transform);
        world2.transform.SetParent(world.transform);

        world1.transform.localScale = new Vector3(1, 1, 1);
        world2.transform.localScale = new Vector3(1, 1, 1);

        // Both parts share pos1's local position.
        world1.transform.localPosition = pos1.transform.localPosition;
        world2.transform.localPosition = pos1.transform.localPosition;

        world2.transform.Rotate(new Vector3((int)world2.transform.localRotation.x, world2.transform.localRotation.y, world2.transform.localRotation.z));

        
        
        previousLevel = currentLevel;
        initialLevel = currentLevel;
        // worldNumber is the 35-level block of currentLevel (level 40 gives 1); centerLevel reads
        // it before fillNumbers may recompute it.
        worldNumber = worldNumberReturn(currentLevel);
        previousWorld = worldNumber;


        int worldGift = worldNumberReturn(levelMaxPlayed);


        // LastWorldGift only moves upward: it is written when missing or when the current block is
        // higher, so a stored 2 stays 2 when worldGift is 1.
        if (!PlayerPrefs.HasKey("LastWorldGift")) {
            PlayerPrefs.SetInt("LastWorldGift", worldGift);
        } else if (PlayerPrefs.GetInt("LastWorldGift") < worldGift) {
            PlayerPrefs.SetInt("LastWorldGift", worldGift);
        }

        // The main gift shows when the player has reached the last four levels of their block and
        // passed LastCompletedLevel; for block 0 that is (0 + 1) × 35 - 4 = 31, so levels 31 to
        // 35.
        if (levelMaxPlayed > 0 && GiftMarker != null && levelMaxPlayed >= (worldGift + 1) * TotalLevelsBySpin - 4 && levelMaxPlayed > PlayerPrefs.GetInt("LastCompletedLevel")) {
            GiftMarker.GetComponent<GiftBoxController>().showGift();
        } else {
            GiftMarker.GetComponent<GiftBoxController>().hideGift();
        }
            

        // The second gift shows in the first part of the block: for block 0, levels up to 35 - 18
        // = 17, again only above LastCompletedLevel.
        if (levelMaxPlayed > 0 && SecondGiftMarker != null && (levelMaxPlayed <= (worldGift + 1) * TotalLevelsBySpin - 18 && levelMaxPlayed > PlayerPrefs.GetInt("LastCompletedLevel")))
            SecondGiftMarker.GetComponent<GiftBoxController>().showGift();
        else
            SecondGiftMarker.GetComponent<GiftBoxController>().hideGift();

        // The first map gift stays visible only while FirstWorldReward is 0 and the player has not
        // passed level 6.
        if ( PlayerPrefs.GetInt("FirstWorldReward") == 0 && levelMaxPlayed<=6)
        {
            FirstGiftInMap.SetActive(true);
        }
        else
        {
            FirstGiftInMap.SetActive(false);
        }

        int pp= worldNumberReturn(PlayerPrefs.GetInt("levelPlayed"));
        
        initialRotation = world.transform.eulerAngles;

        // Must run before changeIconStatus, because fillStars indexes the stars list it fills.
        SaveStars();

        worldDividerController(levelMaxPlayed);

        lastScrollPos = scrollVert.value;
        bandRotateScroll = false;
        // centerLevel sets the scroll, rotation and world parts; fillNumbers assigns
        // levelsFromWorld and writes the labels; changeIconStatus and lastButtonCheck read those
        // children and labels, so they cannot run earlier.
        centerLevel();
        fillNumbers();
        changeIconStatus(false);
        lastButtonCheck(currentLevel);
        LevelReturnButtonCheck(levelMaxPlayed);
        // Decides isItPresentTime, which blocks dragging from the first movingY call on.
        testMoving();
    }

    /// <summary>
    /// Loads the "TowerTemplates/stars" text asset, parses it with CSVReader and appends the hard
    /// levels to DificultLevels without clearing it first.
    /// </summary>
    public void readDificulty() {
        TextAsset stars = (TextAsset)Resources.Load("TowerTemplates/stars",typeof(TextAsset));
        GetdificultyLevels(CSVReader.readCSV(stars.text));
    }

    /// <summary>
    /// Locks level buttons briefly the first time the player's maximum equals a tutorial level.
    /// </summary>
    public void CheckForTutorialLevel(int maxLevelTuto) 
    {
        for (int i = 0; i < tutorialLevels.Length; i++)
        {
            // The BlockButtonsTuotirials pref remembers the highest tutorial level already
            // handled, so each one triggers once; with a maximum of 15 and the pref at 6, the pref
            // becomes 15 and a 2 second lock starts.
            if (maxLevelTuto == tutorialLevels[i] && PlayerPrefs.GetInt("BlockButtonsTuotirials") < maxLevelTuto) {
                PlayerPrefs.SetInt("BlockButtonsTuotirials", maxLevelTuto);
                isItTutorialTime = true;
                StartCoroutine(ReactivateButtons(maxLevelTuto));
            }
        }
    }

    /// <summary>
    /// Waits 10 seconds for level 6 and 2 seconds for the others, then releases the lock on level
    /// buttons.
    /// </summary>
    IEnumerator ReactivateButtons(int levTu) 
    {
        if (levTu == 6)
        {
            yield return new WaitForSeconds(10f);
        }
        else 
        {
            yield return new WaitForSeconds(2f);
        }
        
        isItTutorialTime = false;
    }

    /// <summary>
    /// For each x from 0 up to, not including, GetUpperBound(1), a non-empty cell [4, x] marks
    /// level x + 1 as hard; a filled [4, 9] adds level 10.
    /// </summary>
    public void GetdificultyLevels(string[,] gridStr)
    {
        int columns = gridStr.GetUpperBound(1);
        for (int x = 0; x < columns; x++)
            if ( gridStr[dicicultyColumnNumber, x] != null && gridStr[dicicultyColumnNumber, x] != "")
                DificultLevels.Add(x+1);
    }

    /// <summary>
    /// Levels 1 to 13 give 1; everything else, including 0 and negative values, gives 2.
    /// </summary>
    public int getWorld(int lvl)
    {
        if (lvl >= 1 && lvl <= 13)
        {
            return 1;
        }

        return 2;
    }


    public void reloadMap()
    {
    }

    public void centerLevel()
    {
        // With no levelPlayed pref, currentLevel stays as Start set it. With progress, a
        // last-played level that differs from the maximum becomes the centre. With no progress,
        // goLevel 2 honours levelPlayed once and resets goLevel to 1; otherwise the map goes to
        // level 1 and stores it.
        if (PlayerPrefs.GetInt("levelPlayed") != 0)
        {
            if (SqlQuery.getMaxLevel() != 0)
            {
                if (SqlQuery.getMaxLevel() != PlayerPrefs.GetInt("levelPlayed"))
                currentLevel = PlayerPrefs.GetInt("levelPlayed");
            }
            else 
            {
                if (PlayerPrefs.GetInt("goLevel") == 2)
                {
                    currentLevel = PlayerPrefs.GetInt("levelPlayed");
                    PlayerPrefs.SetInt("goLevel", 1);
                }
                else
                {
                    currentLevel = 1;
                    PlayerPrefs.SetInt("levelPlayed",1);
                }
            }
        }
        
        // The scroll value comes out as currentLevel / 560: level 100 gives pos = 100 × 5740 / 560
        // = 1025, value 1025 / 5740 ≈ 0.1786, and minnn = 1025 degrees.
        float x = (float)currentLevel / numLevels;
        float pos = (currentLevel * maxSizeMap) / maxLevel;
        scrollVert.value = pos / maxSizeMap;
        float y = scrollVert.value * maxSizeMap;
        float minnn = 0;
        minnn = x * maxSizeMap;

        // Slot of the level in the 35-button ring: level 40 with worldNumber 1 gives 40 - 1 - 35 =
        // 4, and inicialPotition = (5 × 10.28 - 30.40) = 21.
        int currentMap = currentLevel - 1 - 35 * worldNumber;
        if (currentMap >= TotalLevelsBySpin)
        {
            currentMap = Math.Abs(currentMap - 35 * (worldNumber + 1));
        }
        inicialPotition = (int)(((currentMap+1) * DegreesBetwenLevels) - 30.40);
        previousLevel = currentLevel;
        Vector3 per = world.transform.eulerAngles;

        // Backgrounds change per 70-level block, so level 100 uses block 1.
        int currentbackgroundRenderer = worldNumberReturnKlepto(currentLevel);
        StartCoroutine(changeBG(currentbackgroundRenderer, false));
        // The world's x rotation is the scroll angle less 25.40 degrees; storePos is refreshed to
        // that rotation.
        world.transform.eulerAngles = new Vector3(((minnn) - 25.40f), storePos.y, storePos.z);
        rotAnterior = minnn;
        storePos = world.transform.eulerAngles;

        int worldsOverage = worldNumber;
        int Levels = TotalLevelsBySpin;
        float degrees = DegreesBetwenLevels;

        int worldDesignNumber = 1;
        int worldBackgroundRenderNumber = 1;
        int lastWorldBackgroundRenderNumber = 2;
        int lastLevelAprearence = TotalLevelsBySpin;
       int CurrentLevel = 1;
       string CurrentPartnerWorld;
       string CurrentWorld;
       bool LastWorld = false;
       bool isItTheCometMap = false;
       int theContOfWorlds = 0;
       
        // Walks the spins of 35 levels (1–35, 36–70, ...) until one contains currentLevel,
        // advancing the part numbers on each miss. Level 40: the first spin misses, design becomes
        // 3 and partner 4, so the next step loads World03 and World04. Level 37 sits in the first
        // four levels of its spin, so its partner is 3 - 1 = 2: World03 and World02.
        while(worldBackgroundRenderNumber <= NumerOfPlayableWorlds) {
            if (currentLevel >= CurrentLevel && currentLevel <= lastLevelAprearence) {
                // In the first spin, levels from 25 to 35 already load part 3 with partner 2, so
                // level 30 gets World03 and World02.
                if (worldBackgroundRenderNumber == 1 && currentLevel >= lastLevelAprearence - 10 && currentLevel <= lastLevelAprearence){
                    lastWorldBackgroundRenderNumber = 2;
                    worldDesignNumber = 3;
                }

                // Names with a number below 10 get a leading zero, matching prefabs such as
                // World03 and World12.
                if (worldDesignNumber < 10)
                    CurrentWorld = "World0" + worldDesignNumber;
                else
                    CurrentWorld = "World" + worldDesignNumber;

                if (lastWorldBackgroundRenderNumber < 10)
                    CurrentPartnerWorld = "World0" + lastWorldBackgroundRenderNumber;
                else
                    CurrentPartnerWorld = "World" + lastWorldBackgroundRenderNumber;

                // The part is replaced in place: its local position and rotation are kept across
                // the destroy and instantiate.
                WorldPos1 = world1.transform.localPosition;
                WorldRot1 = world1.transform.localRotation;

                UnityEngine.GameObject.Destroy(world1);
                // isItTheCometMap is set during the walk once currentLevel lies between 550 and
                // 560, and makes the matching spin load "WorldEnd" as its first part.
                if (isItTheCometMap)
                {
                    world1 = (UnityEngine.GameObject)Instantiate(Resources.Load("WorldEnd"));
                    isItTheCometMap = false;
                }
                else
                {
                    world1 = (UnityEngine.GameObject)Instantiate(Resources.Load(CurrentWorld));
                }

                world1.transform.SetParent(world.transform);
                world1.transform.localPosition = WorldPos1;
                world1.transform.localRotation = WorldRot1;
                bandLoadLvl = false;

                WorldPos2 = world2.transform.localPosition;
                WorldRot2 = world2.transform.localRotation;

                UnityEngine.GameObject.Destroy(world2);
                // LastWorld is only set for level 561 on the sixteenth step, and then loads
                // "World" + 16 × 2, World32, as the second part.
                if (LastWorld)
                {
                    world2 = (UnityEngine.GameObject)Instantiate(Resources.Load("World" + NumerOfPlayableWorlds * 2));
                    LastWorld = false;
                }
                else
                {
                    world2 = (UnityEngine.GameObject)Instantiate(Resources.Load(CurrentPartnerWorld));
                }
                world2.transform.SetParent(world.transform);
                world2.transform.localPosition = WorldPos2;
                world2.transform.localRotation = WorldRot2;
                bandLoadLvl2 = false;


                break;
            } else {
                CurrentLevel += TotalLevelsBySpin;
                lastLevelAprearence += TotalLevelsBySpin;
                // When the level is in the last six of the new spin the first part jumps to
                // partner + 3; otherwise it advances by 2.
                if (currentLevel >= lastLevelAprearence-6 && currentLevel <= lastLevelAprearence)
                {
                    worldDesignNumber = lastWorldBackgroundRenderNumber + 3;
                } else
                {
                    worldDesignNumber += 2;
                }

                // In the first four levels of the new spin the partner is the part just before the
                // first part; otherwise it advances by 2.
                if (currentLevel >= CurrentLevel  && currentLevel <= CurrentLevel + 3)
                {
                    lastWorldBackgroundRenderNumber = worldDesignNumber - 1;
                }
                else
                {
                    lastWorldBackgroundRenderNumber += 2;
                }

                // After the sixteenth spin the counters restart, so part names begin again from
                // World01 and World02.
                if (worldBackgroundRenderNumber == NumerOfPlayableWorlds)
                {
                    
                    if (currentLevel == TotalLevelsBySpin * NumerOfPlayableWorlds+1)
                        LastWorld = true;
                    theContOfWorlds += 1;
                    //the last instance restart all the variales, if you need to add new worlds, please check this function: SwipeMap_v4.WorldSpawn
                    worldBackgroundRenderNumber = 0;
                    lastWorldBackgroundRenderNumber = 2;
                    worldDesignNumber = 1;
                }

                if (currentLevel <= numLevels && currentLevel >= numLevels-10)
                {
                    isItTheCometMap = true;
                }

                worldBackgroundRenderNumber++;
            }
        }
    }

    void Update()
    {
        // While rotationWorld is set, the scroll advances every frame by deltaTime × 0.0085; the
        // Scrollbar keeps its value within 0 to 1.
        if (rotationWorld)
            scrollVert.value = (scrollVert.value + (Time.deltaTime * scrollFactor));
    }


    public void clickRot()
    {
        // Starts the automatic scroll in Update; nothing in this class sets rotationWorld back to
        // false.
        rotationWorld = true;
    }

    //Llena los numeros de la izquierda
    public void fillNumbers()
    {
        // Writes level numbers onto the 35 buttons around currentLevel. When a last-played level
        // differs from the maximum, it first moves currentLevel, previousLevel and worldNumber to
        // that level.
        if (PlayerPrefs.GetInt("levelPlayed") != 0)
        {
            if (SqlQuery.getMaxLevel() != PlayerPrefs.GetInt("levelPlayed"))
            {
                currentLevel = PlayerPrefs.GetInt("levelPlayed");
                previousLevel = currentLevel;
                worldNumber = worldNumberReturn(currentLevel);
            }
        }

        // Button slot of currentLevel; the check below only changes it when worldNumber is lower
        // than the level's block.
        int currentMap = currentLevel - 1 - 35 * worldNumber;

        if (currentMap >= 35)
        {
            currentMap = Math.Abs(currentMap - 35 * (worldNumber + 1));
        }

        levelsFromWorld = botones.transform;

        int temp = 0;

        // Below level 30 the labels are laid out directly: level 10 in block 0 has slot 9, so
        // slots 9 to 34 get 10 to 35 and slots 8 to 0 get 9 down to 1.
        if (currentLevel < 30)
        {
            temp = currentMap;
            
            for (int i = temp; i < TotalLevelsBySpin; i++)
            {
                 
                Transform levelOnGameObject = levelsFromWorld.GetChild(i);

                string valor = currentLevel + "";
                levelOnGameObject.GetChild(0).GetComponent<TextMesh>().text = valor;
                currentLevel++;
            }
            currentLevel = previousLevel;
            if (currentLevel >= 2)
            {
                for (int i = currentMap - 1; i >= 0; i--)
                {
                    Transform levelOnGameObject = levelsFromWorld.GetChild(i);
                    currentLevel--;
                    levelOnGameObject.GetChild(0).GetComponent<TextMesh>().text = currentLevel + "";
                }
            }
        }
        else
        {
            // From level 30 on, 18 labels go forward from the slot, wrapping from 34 to 0, and 18
            // go backward. Level 100 has slot 29: slots 29–34 get 100–105 and 0–11 get 106–117,
            // then slots 28 down to 11 get 99 down to 82, so slot 11 ends at 82 because the
            // backward pass writes last.
            currentLevel = previousLevel;
            for (int i = 0; i <= 17; i++)
            {

                Transform levelOnGameObject = levelsFromWorld.GetChild(currentMap);

                string valor = currentLevel + "";
                levelOnGameObject.GetChild(0).GetComponent<TextMesh>().text = valor;
                currentLevel++;
                if ((currentMap + 1) == 35)
                {
                    currentMap = 0;
                }
                else
                {
                    currentMap++;
                }
            }
            // The loops count currentLevel up and down, so it is restored from previousLevel and
            // the slot recomputed before the backward pass.
            currentLevel = previousLevel;
            currentMap = currentLevel - 1 - 35 * worldNumber;

            if (currentMap >= 35)
            {
                currentMap = Math.Abs(currentMap - 35 * (worldNumber + 1));
            }

            for (int i = 0; i <= 17; i++)
            {
                if ((currentMap - 1) == -1)
                {
                    currentMap = 34;
                }
                else
                {
                    currentMap--;
                }
                Transform levelOnGameObject = levelsFromWorld.GetChild(currentMap);
                currentLevel--;
                levelOnGameObject.GetChild(0).GetComponent<TextMesh>().text = currentLevel + "";
            }
        }

    }

    /// <summary>
    /// Sets each of the 35 buttons' mesh and stars from its label compared with levelMaxPlayed,
    /// places the difficulty sign, and moves the portrait onto the next playable level. Labels must
    /// parse as integers.
    /// </summary>
    public void changeIconStatus(bool type)
    {
        for (int i = 0; i <= 34; i++) {
            Transform child = levelsFromWorld.GetChild(i);
            int result = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);
            // Only the first button found above levelMaxPlayed whose level is in DificultLevels
            // receives the sign; alreadySelectedAHardLevel then stays true for the life of this
            // component.
            if ( result > levelMaxPlayed && !alreadySelectedAHardLevel == true ) {
                for (int j = 0; j < DificultLevels.Count; j++) {
                    if ( result == DificultLevels[j] ) {
                        alreadySelectedAHardLevel = true;
                        difSingIndex = result;
                        if ( dificultySign != null) {
                            dificultySign.transform.position = levelsFromWorld.GetChild(i).transform.position;
                        }
                    }
                }
            }
            // The button for levelMaxPlayed + 1 becomes the next level: it gets the siguiente mesh
            // and the portrait's MoveOnPath target, slot and label.
            if (result == (levelMaxPlayed + 1))
            {
                child.GetComponent<MeshFilter>().mesh = siguiente;

                int worldNumber= worldNumberReturn(currentLevel);

                portrait.GetComponent<MoveOnPath>().child = child;
                portrait.GetComponent<MoveOnPath>().setLevel(child.GetChild(0).GetComponent<TextMesh>().text);
                portrait.GetComponent<MoveOnPath>().setCurrent(i);
                // portraitBand stays true for the rest of this pass, so later buttons do not hide
                // the portrait; level 561 and above leave it hidden.
                if (result <= maxLevel)
                {
                    portraitBand = true;
                } else {
                    portraitBand = false;
                }
                cleanStars(child);

                if (portraitBand == false)
                {
                    portrait.SetActive(false);
                } else {
                    portrait.SetActive(true);
                }


                // Only Start passes type false, so the backflvl pref animates the portrait on
                // opening the map and not on later refreshes.
                if (PlayerPrefs.GetInt("backflvl") == 1 && type == false)
                { 
                    portrait.GetComponent<MoveOnPath>().movePortrait();
                }
                portraitPos = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);
            }
            else if (result <= levelMaxPlayed)
            {
                // Played levels get the desbloqueado mesh and their saved stars; as long as no
                // next-level button has been met yet, the portrait is hidden.
                child.GetComponent<MeshFilter>().mesh = desbloqueado;
                if (portraitBand == false)
                {
                    portrait.SetActive(false);
                }
                fillStars(child);
            }
            else
            {
                if (portraitBand == false)
                {
                    portrait.SetActive(false);
                }
                child.GetComponent<MeshFilter>().mesh = bloqueado;
                cleanStars(child);
            }
        }
        // Reset so that the next call hides the portrait when the next level's button is not among
        // the 35.
        portraitBand = false;
    }

    private IEnumerator waitAsecond()
    {
        yield return new WaitForSeconds(1);
    }

    /// <summary>
    /// stars[i - 1] holds the stars of level i for levels 1 to the maximum at the time of the call.
    /// </summary>
    public void SaveStars() {
        for (int i = 1; i <= SqlQuery.getMaxLevel(); i++) {
            stars.Add(SqlQuery.getStars(i));
        }

    }

    /// <summary>
    /// Shows a button's stars from the saved count: 3 turns all three star objects on, 2 turns on
    /// the second and third, 1 only the third, and 0 none. Each holder's own sprite is enabled
    /// exactly when its star is off.
    /// </summary>
    public void fillStars(Transform child)
    {
        int result = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);
        Transform state = child.GetChild(1);
        int lvl = 0;

        // A label of 0 or below is treated as no stars instead of reading the list.
        if (result > 0) { 
            lvl = stars[result - 1];        
        } else { 
            lvl = 0;        
        }

        Transform star1Parent = state.GetChild(0).GetChild(0);
        Transform star2Parent = state.GetChild(1).GetChild(0);
        Transform star3Parent = state.GetChild(2).GetChild(0);

        if (lvl == 3)
        {
            // Each count only rewrites the six objects when the current visible state differs from
            // the target for that count.
            if ( (star1Parent.gameObject.activeSelf == false) || (star2Parent.gameObject.activeSelf == false) || (star3Parent.gameObject.activeSelf == false) )
            {
                star1Parent.gameObject.SetActive(true);
                star1Parent.parent.GetComponent<SpriteRenderer>().enabled = false;
                star2Parent.gameObject.SetActive(true);
                star2Parent.parent.GetComponent<SpriteRenderer>().enabled = false;
                star3Parent.gameObject.SetActive(true);
                star3Parent.parent.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        if (lvl == 2)
        {
            if (star1Parent.gameObject.activeSelf == true || star2Parent.gameObject.activeSelf == false || star3Parent.gameObject.activeSelf == false)
            {
                star1Parent.gameObject.SetActive(false);
                star1Parent.parent.GetComponent<SpriteRenderer>().enabled = true;
                star2Parent.gameObject.SetActive(true);
                star2Parent.parent.GetComponent<SpriteRenderer>().enabled = false;
                star3Parent.gameObject.SetActive(true);
                star3Parent.parent.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        if (lvl == 1)
        {
            if (star1Parent.gameObject.activeSelf == true || star2Parent.gameObject.activeSelf == true || star3Parent.gameObject.activeSelf == false)
            {
                star1Parent.gameObject.SetActive(false);
                star1Parent.parent.GetComponent<SpriteRenderer>().enabled = true;
                star2Parent.gameObject.SetActive(false);
                star2Parent.parent.GetComponent<SpriteRenderer>().enabled = true;
                star3Parent.gameObject.SetActive(true);
                star3Parent.parent.GetComponent<SpriteRenderer>().enabled = false;
            }
        }
        if (lvl == 0) {
            if (star1Parent.gameObject.activeSelf == true || star2Parent.gameObject.activeSelf == true || star3Parent.gameObject.activeSelf == true) {
                star1Parent.gameObject.SetActive(false);
                star1Parent.parent.GetComponent<SpriteRenderer>().enabled = true;
                star2Parent.gameObject.SetActive(false);
                star2Parent.parent.GetComponent<SpriteRenderer>().enabled = true;
                star3Parent.gameObject.SetActive(false);
                star3Parent.parent.GetComponent<SpriteRenderer>().enabled = true;
            }
        }
    }

    public void cleanStars(Transform child)
    {
        // Turns off the three star objects and enables their holders' sprites, touching only the
        // ones that are still on.
        Transform auxChild = child.GetChild(1);
        Transform star1 = auxChild.GetChild(0).GetChild(0);
        if (star1.gameObject.activeSelf == true)
        {
            star1.gameObject.SetActive(false);
            star1.parent.GetComponent<SpriteRenderer>().enabled = true;
        }
        star1 = auxChild.GetChild(1).GetChild(0);
        if (star1.gameObject.activeSelf == true)
        {
            star1.gameObject.SetActive(false);
            star1.parent.GetComponent<SpriteRenderer>().enabled = true;
        }
        star1 = auxChild.GetChild(2).GetChild(0);
        if (star1.gameObject.activeSelf == true)
        {
            star1.gameObject.SetActive(false);
            star1.parent.GetComponent<SpriteRenderer>().enabled = true;
        }
    }

    /// <summary>
    /// Labels buttons in a single pass without wrapping by world: with currentLevel 5, slots 4 to
    /// 34 get 5 to 35 and slots 0 to 3 get 36 to 39. With currentLevel 2, slot 0 keeps its old
    /// label.
    /// </summary>
    public void fillNumbers2()
    {
        levelsFromWorld = botones.transform;

        int temp = 0;


        temp = currentLevel - 1;

        for (; temp < TotalLevelsBySpin; temp++)
        {

            Transform levelOnGameObject = levelsFromWorld.GetChild(temp);

            string valor = (temp + 1) + "";
            levelOnGameObject.GetChild(0).GetComponent<TextMesh>().text = valor;
        }

        if (currentLevel > 2)
        {
            for (int i = 0; i < currentLevel - 1; i++)
            {
                levelsFromWorld.GetChild(i).GetChild(0).GetComponent<TextMesh>().text = (temp + i + 1) + "";
            }
        }

    }

    /// <summary>
    /// Returns the 0-based 35-level block: 1–35 give 0, 36–70 give 1, and 80 falls in (70, 106) and
    /// gives 2. Levels at or below 0, or above the 17 blocks checked, give 0.
    /// </summary>
    private int worldNumberReturn(int currentLvl) {
        int number = 0, TopLevel = TotalLevelsBySpin + 1, lowLevel = 0, worldrange = NumerOfWorldsParts + 1;
        for(int i = 0; i< worldrange; i++) {
            if (currentLvl > lowLevel && currentLvl < TopLevel) {
                number = i;
                break;
            }
            lowLevel += TotalLevelsBySpin;
            TopLevel += TotalLevelsBySpin;
        }
        return number;
    }


    /// <summary>
    /// Same search with 70-level blocks: 1–70 give 0, 75 gives 1, 150 gives 2.
    /// </summary>
    private int worldNumberReturnKlepto(int currentLvl) {
        int number = 0, TopLevel = 71, lowLevel = 0, worldrange = NumerOfWorldsParts + 1;
        for(int i = 0; i< worldrange; i++) {
            if (currentLvl > lowLevel && currentLvl < TopLevel) {
                number = i;
                break;
            }
            lowLevel += 70;
            TopLevel += 70;
        }
        return number;
    }

    /// <summary>
    /// Maps an angle to a button number: angles in (0, 10.28] give 4, (10.28, 20.56] give 5, and so
    /// on up to 35, then wrap to 1. An angle of 15 gives 5; an angle at or below 0, or above 35 ×
    /// 10.28, gives 3.
    /// </summary>
    public int returnLevelGrade(float grade)
    {
        int levelGrade = 4, TopLevel= 35;
        float DegreeLevel = DegreesBetwenLevels;
        int lowLevel = 0;
        for(int i=0; i< TopLevel; i++) {
            if(grade > lowLevel && grade <= DegreeLevel ) {
                return levelGrade;
            }
            DegreeLevel += DegreesBetwenLevels;
            if (levelGrade == TopLevel)
            {
                levelGrade = 0;
            }
            levelGrade += 1;
        }

        return 3;
    }

    public float gradesFromEuler(GameObject worldEuler)
    {
        // The offset is kept in the grade field: local y of 0 gives 0, y of 180 with x between 0
        // and 90 gives -180, y of 180 otherwise gives -540, and any other y keeps the previous
        // value.
        if (worldEuler.transform.localEulerAngles.y == 0)
        {
            grade = 0;
        }
        if (worldEuler.transform.localEulerAngles.y == 180)
        {
            if (worldEuler.transform.localEulerAngles.x > 0 && worldEuler.transform.localEulerAngles.x < 90)
            {
                grade = -180;
            }
            else
            {
                grade = -540;
            }
        }

        // The x angle comes from world, not from the passed object; with an offset of -180 and an
        // x of 200 the result is |20| = 20.
        return Math.Abs((grade + world.transform.localEulerAngles.x));
    }

    private IEnumerator FadeImage(bool fadeAway)
    {
        // Fading away lowers alpha from 1 by each frame's deltaTime until it drops below 0.8,
        // about 0.2 seconds; fading in raises it from 0 to 1, about 1 second. Nothing happens when
        // backgroundRenderer is null.
        if (fadeAway && backgroundRenderer!=null)
        {
            for (float i = 1; i >= .8; i -= Time.deltaTime)
            {
                backgroundRenderer.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
        else if (backgroundRenderer!=null)
        {
            for (float i = 0; i <= 1; i += Time.deltaTime)
            {

                backgroundRenderer.color = new Color(1, 1, 1, i);
                yield return null;
            }
        }
    }

    /// <summary>
    /// Runs synchronously up to its yield, so the sprite swap happens during the StartCoroutine
    /// call. Block indices 0 to 15 read BackGroundOder directly, 16 wraps to 16 - 16 × 1 = index 0,
    /// and any other index keeps the previous backImage.
    /// </summary>
    private IEnumerator changeBG(int wordl, bool acendente) {
        int ii = 0;

        if (acendente)
            wordl += 1;
        lastVisitedWorld = wordl;
        // The fade-away and fade-in coroutines are both started in the same call.
        StartCoroutine(FadeImage(true));
        while (ii<NumerOfWorldsParts+1)
        {
            if (ii == wordl) {
                if (wordl < NumerOfPlayableWorlds) {
                    backImage = Resources.Load<Sprite>("Backgrounds/KB_" + BackGroundOder[wordl]);
                }
                else {
                    backImage = Resources.Load<Sprite>("Backgrounds/KB_" + BackGroundOder[(wordl - (NumerOfPlayableWorlds * (ii / NumerOfPlayableWorlds)))]);
                }
                break;
            }
            ii++;
        }
       if(backgroundRenderer != null)
        {
            backgroundRenderer.sprite = backImage;
            StartCoroutine(FadeImage(false));
        }

        // Particles follow the background block index.
        TurnParticules(wordl);
        yield return null;
    }

    public void testMoving()
    {
        int maxLevel = SqlQuery.getMaxLevel();

        // lastLevelWorld is (block + 1) × 35, so a block of 1 gives 70.
        int maxWorldNumber = GameControll.instance.GetWorldNumber(maxLevel);


        int lastLevelWorld = (maxWorldNumber + 1) * 35;

        // One Time show present time animation
        if ((maxLevel == lastLevelWorld && maxLevel > PlayerPrefs.GetInt("LastCompletedLevel"))
            || (maxLevel == 6 && PlayerPrefs.GetInt("FirstWorldReward") == 0)
            || (maxLevel == lastLevelWorld - 18 && maxLevel > PlayerPrefs.GetInt("middleLevelIndex")))

        {
            // Present time applies at the last level of the block, at level 6 before the first
            // reward, or at 18 levels before the block end while above middleLevelIndex.
            isItPresentTime = true;
        }

    }


    //Mueve el scroll Vertical
    public void movingY()
    {
        // Handles one drag step: while present time is on it does nothing, and the very first call
        // only arms bandRotateScroll.
        if (isItPresentTime == false)
        {
            // Marks the interaction as a drag so the tap that ends it is ignored by ClickDown.
            clickLock = true;

            float diff;
            if (bandRotateScroll == true)
            {

                diff = Input.mousePosition.y - yPos;
                rot = (diff * factor);

                float currentScrollValue = scrollVert.value;

                // Rotation and level both come from the scroll value: 0.25 gives 0.25 × 5740 - 16
                // = 1419 degrees and level (int)(0.25 × 560) = 140. The y and z angles are set to
                // 0.
                float newRotX = currentScrollValue * maxSizeMap - 16;

                world.transform.eulerAngles = new Vector3(newRotX, 0f, 0f);
                
                // The cast truncates, so a value of 0 gives level 0. Only a value greater than
                // lastScrollPos takes the first branch; an equal value takes the other one.
                int auxCurretLevel = (int)(currentScrollValue * numLevels);
                // Si el valor anterior del scroll es menor a el valor actual del scroll, si la mano se mueve hacia abajo
                if (lastScrollPos < scrollVert.value)
                {
                    bandLoadLvl = true;
                    bandLoadLvl2 = true;

                    currentLevel = auxCurretLevel;

                    paraArriba = true;

                        // Relabels only when the level changed and stays below 560.
                        if (auxCurretLevel != previousLevel && auxCurretLevel < maxLevel)
                        {
                            int auxLevelsFromWorld = int.Parse(levelsFromWorld.GetChild(34).GetChild(0).GetComponent<TextMesh>().text);
                            worldNumber = worldNumberReturn(currentLevel);
                            int CurrentMap = currentLevel - 1 - TotalLevelsBySpin * worldNumber;

                            if (currentLevel > 2)
                            {
                                // Writes the seven slots 3 to 9 ahead of the current one: level 40
                                // in block 1 has slot 4, so slots 7 to 13 get 43 to 49.
                                int j = 7;
                                int countPlus = 3;
                                for (int i = 0; i < j; i++)
                                {
                                //Si la iteracion + la posicion que hay en el mapa es menor al total de niveles del mapa
                                    if (CurrentMap + countPlus < TotalLevelsBySpin)
                                    {
                                        levelsFromWorld.GetChild(CurrentMap + countPlus).GetChild(0).GetComponent<TextMesh>().text = (currentLevel + countPlus) + "";
                                    }
                                    else {
                                        // Past slot 34 the index wraps: from slot 30 an offset of
                                        // 5 gives 30 + 5 - 35 = slot 0, labelled level + 5.
                                        // CurrentMap is reset on every pass, so wraps do not add
                                        // up.
                                        CurrentMap = CurrentMap+countPlus- TotalLevelsBySpin;
                                        levelsFromWorld.GetChild(CurrentMap).GetChild(0).GetComponent<TextMesh>().text = (currentLevel + countPlus) + "";
                                    }
                                    CurrentMap = currentLevel - 1 - TotalLevelsBySpin * worldNumber;
                                countPlus += 1;
                                }

                                changeIconStatus(true);
                            }

                            float newGrade = gradesFromEuler(world);
                            worldNumber = worldNumberReturn(currentLevel);

                            // Parts are swapped only while three levels ahead still exist and the
                            // block is below 16.
                            if (auxCurretLevel + 3 <= maxLevel && worldNumber < maxWorlds)
                            {
                                int newGrade2 = ((int)newRotX / 360) * 360;

                                //Numero referencial del giro del mapa, en este valor se visualiza el nombre del mapa parte 1
                                int worldParentBottom = 290;
                                // Angle windows where a part is loaded: the first part of pair 1
                                // in (190, 240), the second in (390, 440).
                                int firstWorldPartBottom = 240;

                                int worldParentTop = 440;
                                int firstWorldPartTop = 390;

                                bool ItIsTheLastMap = false; 

                                string worldSpaweDetail;
                                string worldSpaweBase;
                                int worldName = 3, lastWorldName = 4;
                                // Each later pair moves both windows by 312 + 50 = 362 degrees, so
                                // pair 2 uses (552, 602) for World05 and (752, 802) for World06.
                                // The first window that contains the angle triggers the swap and
                                // ends the search.
                                for (int i = 1; i <= NumerOfWorldsParts + 1; i++) {
                                    if (newRotX > firstWorldPartBottom -50 && newRotX < worldParentBottom-50) {
                                        if (worldName < 10)
                                            worldSpaweDetail = "World0" + worldName;
                                        else
                                            worldSpaweDetail = "World" + worldName;
                                        WorldPos1 = world1.transform.localPosition;
                                        WorldRot1 = world1.transform.localRotation;

                                        UnityEngine.GameObject.Destroy(world1);

                                        // The flag set at the end of pass 15 makes pass 16's first
                                        // part "WorldEnd" in place of World33.
                                        if (ItIsTheLastMap)
                                        {
                                            world1 = (UnityEngine.GameObject)Instantiate(Resources.Load("WorldEnd"));
                                            ItIsTheLastMap = false;
                                        }
                                        else
                                        {
                                            world1 = (UnityEngine.GameObject)Instantiate(Resources.Load(worldSpaweDetail));
                                        }



                                        world1.transform.SetParent(world.transform);
                                        world1.transform.localPosition = WorldPos1;
                                        world1.transform.localRotation = WorldRot1;
                                        bandLoadLvl = false;
                                        break;
                                    }
                                    else if (newRotX > firstWorldPartTop && newRotX < worldParentTop)
                                    {
                                        if (lastWorldName < 10)
                                            worldSpaweBase = "World0" + lastWorldName;
                                        else
                                            worldSpaweBase = "World" + lastWorldName;

                                        WorldSpawn(false, worldSpaweBase);
                                        bandLoadLvl2 = false;
                                        break;
                                    }


                                    firstWorldPartBottom = worldParentBottom + 312;
                                    worldParentBottom = firstWorldPartBottom + 50;

                                    firstWorldPartTop = worldParentTop + 312;
                                    worldParentTop = firstWorldPartTop + 50;

                                    // After pass 16 the names reset to 1 and 2 and then advance,
                                    // so pass 17 uses World03 and World04 again.
                                    if ((i % NumerOfPlayableWorlds) == 0)
                                    {
                                        worldName = 1;
                                        lastWorldName = 2;
                                    }

                                    worldName += 2;
                                    lastWorldName += 2;

                                    if (i == NumerOfWorldsParts - 1) {
                                        ItIsTheLastMap = true;
                                    }
                                }
                            }

                        }
                } else {
                    // Scrolling the other way relabels only the current slot and the one below it.
                    bandLoadLvl3 = true;
                    bandLoadLvl4 = true;
                    paraArriba = false;

                    currentLevel = auxCurretLevel;
                    worldNumber = worldNumberReturn(currentLevel);

                    if (auxCurretLevel != previousLevel)
                    {
                        if (currentLevel > 0)
                        {
                            int currentlev = int.Parse(levelsFromWorld.GetChild(34).GetChild(0).GetComponent<TextMesh>().text);

                            // Level 36 in block 1 gives slot 0; the -1 case is moved to slot 0.
                            int CurrentMap = currentLevel - 1 - TotalLevelsBySpin * worldNumber;

                            if (CurrentMap == -1)
                            {
                                CurrentMap = 0;
                            }

                            Transform ausDato;
                            if (CurrentMap + 1 == TotalLevelsBySpin)
                            {
                                ausDato = levelsFromWorld.GetChild(0);
                            }
                            else
                            {
                                ausDato = levelsFromWorld.GetChild(CurrentMap + 1);
                            }

                            int cv = currentLevel;
                            Transform cd= levelsFromWorld.GetChild(CurrentMap);
                            // The current slot gets currentLevel and the slot below gets
                            // currentLevel - 1, wrapping to slot 34: level 36 writes 36 into slot
                            // 0 and 35 into slot 34.
                            cd.GetChild(0).GetComponent<TextMesh>().text = "" + cv;
                            int j = 1;
                            int tempField = 1;
                            for (int i = 0; i < j; i++)
                            {
                                if (CurrentMap - tempField < 0)
                                {
                                    levelsFromWorld.GetChild(34).GetChild(0).GetComponent<TextMesh>().text = ((cv) - tempField) + "";
                                }
                                else
                                {
                                    CurrentMap -= tempField;
                                    levelsFromWorld.GetChild(CurrentMap).GetChild(0).GetComponent<TextMesh>().text = ((cv) - tempField) + "";
                                }
                            }

                        }
                        changeIconStatus(true);
                        worldNumber = worldNumberReturn(currentLevel);
                        int page = TotalLevelsBySpin;
                        float ValorGrado = DegreesBetwenLevels;

                        float newGrade = gradesFromEuler(world);

                        // From level 4 on, the reverse windows are (150, 200) for the first part
                        // and (350, 400) for the second, moving by 362 per pair: an angle of 170
                        // loads World01 and 370 loads World02.
                        if (currentLevel - 3 > 0)
                        {

                            int worldParentTop = 250;
                            int firstWorldPartTop = 200;

                            int worldParentBottom = 400;
                            int firstWorldPartBottow = 350;

                            string worldSpaweDetail, worldSpaweBase;
                            int worldName = 1, LastWorldName = 2 ;
                            for (int i = 1; i <= NumerOfWorldsParts + 1; i++) {
                                if (newRotX > firstWorldPartTop - 50 && newRotX < worldParentTop-50) {
                                    //Spawn 1st Grade Map 
                                    if (worldName < 10)
                                        worldSpaweDetail = "World0" + worldName;
                                    else
                                        worldSpaweDetail = "World" + worldName;
                                    WorldSpawn(true, worldSpaweDetail);
                                    bandLoadLvl = false;
                                    break;
                                }
                                else if (newRotX > firstWorldPartBottow && newRotX < worldParentBottom)
                                {

                                    //Spawn 2nd Grade Map 
                                    if (LastWorldName < 10)
                                        worldSpaweBase = "World0" + LastWorldName;
                                    else
                                        worldSpaweBase = "World" + LastWorldName;
                                    WorldSpawn(false, worldSpaweBase);
                                    bandLoadLvl2 = false;
                                    break;
                                }

                                firstWorldPartTop = worldParentTop + 312;
                                worldParentTop = firstWorldPartTop + 50;

                                firstWorldPartBottow = worldParentBottom + 312;
                                worldParentBottom = firstWorldPartBottow + 50;

                                worldName += 2;
                                LastWorldName += 2;

                                // Here the reset comes after the increment, so pass 17 reuses
                                // World01 and World02.
                                if ((i % NumerOfPlayableWorlds) == 0) {
                                    worldName = 1;
                                    LastWorldName = 2;
                                }
                            }
                        }
                    }
                }

                // These refreshes run after either branch, even when the level did not change.
                if (world1.GetComponent<LookAtCameraMapObject>() != null) {
                    world1.GetComponent<LookAtCameraMapObject>().MakeObjectsLook();
                }
                if (world2.GetComponent<LookAtCameraMapObject>() != null) {
                    world2.GetComponent<LookAtCameraMapObject>().MakeObjectsLook();
                }
                FixBackground(currentLevel);//Pone el background de color
                worldDividerController(currentLevel);//Popne la barre que le indica al usuario que cambia de mapa
                // WorldCheck receives the scroll angle, not the level.
                WorldCheck(newRotX);//cheke el numero del mapa que se debe de pintar
                GiftCheck(currentLevel);// Vluelve a spawnear el cofre
                lastButtonCheck(currentLevel);//Revisa si debe spawnear el boton final del mapa
                LevelReturnButtonCheck(currentLevel);
                DificultySingCheck(currentLevel);
                fixFirstWorldNumbers(currentLevel);
                // Stores the scroll, level and angle that the next call compares against.
                lastScrollPos = scrollVert.value;
                previousLevel = auxCurretLevel;
                rotAnterior = newRotX;
                moveGifts();
            }
            else
            {
                bandRotateScroll = true;
            }
        }
    }

    public void moveGifts() {
        // Runs after every drag step so the gifts keep facing the camera.
        for (int i = 0; i < giftsControllersCamera.Length; i++) {
            giftsControllersCamera[i].lookAtCamera();
        }
    }


    public void deten()
    {
        move = false;

    }
    public void loadLevelFromOut(string childNumber)
    {
        // num1 is always 1, so value is the parsed number itself; Convert.ToInt32 returns 0 for
        // null and throws on text that is not a number.
        int num1 = 1;
        int num2 = Convert.ToInt32(childNumber);
        int value = 0;

        if (num1 == 1)
        {
            value = num2;
        }
        else
        {
            value = num1 * 10 + num2;
        }

        // Opens the request window only for levels up to the next playable one and at most 560;
        // this path uses the PowerUpActivation on the window's child 3.
        if (value <= (levelMaxPlayed + 1) && value <= maxLevel)
        {
            tittleLevelReq.text = GameControll.instance.dataBase.getGUI_Text("nivel") + " " + value;
            lvlReqWin.GetComponent<WindowAnimation>().ShowWindow();
            SetConditions setConditions = lvlReqWin.GetComponent<SetConditions>();
            setConditions.set();
            PowerUpActivation powerUpAct = lvlReqWin.transform.GetChild(3).GetComponent<PowerUpActivation>();
            powerUpAct.checkActivations();

            int stars = SqlQuery.getStars(value);
            setConditions.setStars(stars);
            btnLvlReq.GetComponent<LoadLevel>().SetLevel();
        }
    }
    /// <summary>
    /// Opens the level request window for a level label, after re-reading the maximum level from
    /// SqlQuery.
    /// </summary>
    public void loadLevel(string childNumber)
    {

        int num1 = 1;
        int num2 = Convert.ToInt32(childNumber);
        Debug.Log("loadLevel -- " + num2);
        int value = 0;

        if (num1 == 1)
        {
            value = num2;
        }
        else
        {
            value = num1 * 10 + num2;
        }

        levelMaxPlayed = SqlQuery.getMaxLevel();

        // Accepts levels up to levelMaxPlayed + 1 and at most 560: with a maximum of 20, levels 1
        // to 21 open and 22 does nothing.
        if (value <= (levelMaxPlayed + 1) && value <= maxLevel)
        {
            tittleLevelReq.text = GameControll.instance.dataBase.getGUI_Text("nivel") + " " + value;


            GameControll.instance._selectLevel = value;


            SoundManager.GetComponent<MapSoundManager>().movingWindow();
            WindowAnimation lvlReqWinAnim = lvlReqWin.GetComponent<WindowAnimation>();
            lvlReqWinAnim.ShowWindow();
            SetConditions lvlReqWinSetConditions = lvlReqWin.GetComponent<SetConditions>();
            lvlReqWinSetConditions.set();
            // setChain gets the chosen level and the next playable level, and the sign flag is
            // true only for the level that holds the difficulty sign.
            lvlReqWinSetConditions.setChain(value, levelMaxPlayed + 1);
            lvlReqWinSetConditions.setDificultySign(value == difSingIndex);
            lvlReqWinSetConditions.set();
            // The power-up check on child 4 is skipped while the TutorialBoost pref is 1.
            if (PlayerPrefs.GetInt("TutorialBoost") != 1)
            {
                PowerUpActivation powerUpAct = lvlReqWin.transform.GetChild(4).GetComponent<PowerUpActivation>();
                powerUpAct.checkActivations();
            }

            int stars = SqlQuery.getStars(value);
            lvlReqWinSetConditions.setStars(stars);
            btnLvlReq.GetComponent<LoadLevel>().SetLevel();

            // Leaderboard refresh
            if (PlayFabLeaderboards._instance != null)
            {
                // Leaderboards are requested with the window's duration less its fade-in as the
                // delay argument, only when a PlayFabLeaderboards instance exists.
                PlayFabLeaderboards._instance.GetLeaderboards(value,
                    lvlReqWinAnim.Duration - lvlReqWinAnim.FadeInDuration);
            }
        }
    }

    public void unlockAll()
    {
        // Writes one row through SqlQuery.insertLevel with the fixed arguments shown.
        SqlQuery.insertLevel(100, 3, 1, 1, 100);
    }


    public void OneClickDown()
    {
        // Start of a drag: the pointer y that movingY measures against.
        yPos = Input.mousePosition.y;
    }

    public void ClickDown2()
    {
        clickLock = false;
    }
    /// <summary>
    /// Turns a tap into an action by raycasting from Camera.main through the pointer. Nothing is
    /// hit-tested while a tutorial runs, and a tap that ends a drag only clears clickLock.
    /// </summary>
    public void ClickDown()
    {
        if (!TutorialController.TutorialHappening)
        {
            if (!clickLock)
            {
                RaycastHit hit;
                hit = new RaycastHit();

                // Creates a ray from the click on the screen
                Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);

                // The checks below are independent, so one hit object can trigger more than one of
                // them.
                if (Physics.Raycast(ray, out hit))
                {
                    if (hit.transform.gameObject.GetComponent<VideoCatAd>() != null)
                    {
                        hit.transform.gameObject.GetComponent<VideoCatAd>().ShowAd();
                    }

                    if (hit.transform.gameObject.GetComponent<MapCatGiftController>() != null)
                    {
                        MapCatGiftController catGift = hit.transform.gameObject.GetComponent<MapCatGiftController>();
                        albumWindow.buyCatFromMap(catGift.index, catGift.pivotSpawn);
                    }

                    // The portrait always opens the next playable level.
                    if (hit.transform.gameObject.name == "MapPortrait")
                    {
                        string lvl = (levelMaxPlayed + 1) + "";
                        loadLevel(lvl);
                    }

                    // Level buttons are recognised by name and open the level written on their
                    // label; they are ignored while isItTutorialTime is true.
                    if (hit.transform.gameObject.name.Contains("WoolyBlast_Button") == true && isItTutorialTime == false)
                    {
                        string name = hit.transform.gameObject.name;
                        string clickHandle = hit.transform.GetChild(0).GetComponent<TextMesh>().text;
                        loadLevel(clickHandle);
                    }
                    else if (hit.transform.gameObject.name.Contains("eGGameObject") == true)
                    {

                        // Clicks on objects whose name contains "eGGameObject" are counted, and
                        // the tenth loads the scene named "s".
                        contEgg += 1;
                        if (contEgg == 10)
                        {
                            SceneManager.LoadScene("s");
                        }

                    }
                }
            }
            else
            {

                clickLock = false;
            }
        }
        // Icons and map objects are refreshed after every call, including during a tutorial or a
        // consumed tap.
        changeIconStatus(true);

        if (world1.GetComponent<LookAtCameraMapObject>() != null)  {
            world1.GetComponent<LookAtCameraMapObject>().MakeObjectsLook();
        }
        if (world2.GetComponent<LookAtCameraMapObject>() != null) {
            world2.GetComponent<LookAtCameraMapObject>().MakeObjectsLook();
        }
    }

    /// <summary>
    /// Checks that world1 and world2 hold the parts expected for block worldNumber and reloads any
    /// that do not. Part i expects World(2i + 1) and World(2i + 2); its window edges start at 190
    /// and 240 and move by 362 per part.
    /// </summary>
    private void WorldCheck(float grade)
    {
        int worldName = 1, lastWorldName= 2, sequenceNum = 0, worldRange = NumerOfWorldsParts - 1;
        int worldParent = 240;
        int worldParentLastPart = 190;
        for (int i = 0; i <= worldRange; i++) {
            // At i = 0 the names are set to -1 and 0 so that the increments below give 1 and 2.
            if ((i % NumerOfPlayableWorlds) == 0) {
                worldName = NumerOfPlayableWorlds-NumerOfPlayableWorlds-1;
                lastWorldName = NumerOfPlayableWorlds - NumerOfPlayableWorlds;
            }
            worldName += 2;
            lastWorldName += 2;
            if ( i == worldNumber) {
                string worldSpaweDetail, worldSpaweBase;
                // The part number is read from characters 5 and 6 of the clone name, so names must
                // be "World" plus two digits: "World04(Clone)" gives 4.
                int world = System.Convert.ToInt32(world2.gameObject.name.Substring(5, 2));
                if (world1.gameObject.name != "WorldEnd(Clone)") {
                    int world_name = System.Convert.ToInt32(world1.gameObject.name.Substring(5, 2));
                    // world1 is reloaded when it is not the expected part, unless it is already
                    // the next block's first part and the angle is past the window edge less 100,
                    // or the expected second part is 6 while world1 is World01.
                    if (world_name != worldName ) {
                        if (!(world_name == (lastWorldName + 1) && grade > (worldParentLastPart -100))) {
                            if(!(lastWorldName == NumerOfWorldsParts - worldRepeatControl && world_name == 1)) {
                                if (worldName < 10)
                                    worldSpaweDetail = "World0" + worldName;
                                else
                                    worldSpaweDetail = "World" + worldName;
                                WorldSpawn(true, worldSpaweDetail);
                            }
                        }
                    }
                    // world2 is reloaded when it is not the expected part, unless it still holds
                    // the previous block's second part and the angle is above the window edge less
                    // 300. For block 1 that edge is 602, so World02 stays above 302 degrees.
                    if (world != (lastWorldName) && !(world == (worldName - 1) && grade > (worldParent - 300))) {
                        if (lastWorldName < 10)
                            worldSpaweBase = "World0" + lastWorldName;
                        else
                            worldSpaweBase = "World" + lastWorldName;
                            WorldSpawn(false, worldSpaweBase);
                    }
                } else {
                    if (world1.gameObject.name == "WorldEnd(Clone)") {
                        // Leaving the final block, or an angle below its window, brings back the
                        // regular pair in place of WorldEnd.
                        if (worldNumber != NumerOfWorldsParts-1 || grade < (worldParentLastPart - 100)) {
                            string worldSpaweBase2="";
                            string worldSpaweDetail2="";
                            if (worldName < 10)
                                worldSpaweBase2 = "World0" + worldName;
                            else
                                worldSpaweBase2 = "World" + worldName;
                            if (lastWorldName < 10) {
                                worldSpaweDetail2 = "World0" + lastWorldName;
                            } else {
                                worldSpaweDetail2 = "World" + lastWorldName;
                            }              
                            WorldSpawn(true, worldSpaweBase2);
                            WorldSpawn(false, worldSpaweDetail2);
                        }
                    }
                        // In the final block with WorldEnd still loaded, world2 must be World32.
                        if (world1.gameObject.name == "WorldEnd(Clone)" && worldNumber == NumerOfWorldsParts-1) {
                        if (!(world2.gameObject.name == "World"+ lastWorldPart+"(Clone)")) {
                            string worldSpaweDetail3 = "World" + lastWorldPart;
                            WorldSpawn(false, worldSpaweDetail3);
                        }
                    }
                }
            }
            worldParentLastPart = worldParent + 312;
            worldParent = worldParentLastPart + 50;
        }
    }

    private void WorldSpawn(bool isIFirtsWorld, string level)
    {
        
        // Unity defers Destroy to the end of the frame, so the old and new instances coexist for
        // the rest of it; the field points to the new instance at once.
        if (isIFirtsWorld) {
            WorldPos1 = world1.transform.localPosition;
            WorldRot1 = world1.transform.localRotation;
            UnityEngine.GameObject.Destroy(world1);
            world1 = (UnityEngine.GameObject)Instantiate(Resources.Load(level));
            world1.transform.SetParent(world.transform);
            world1.transform.localPosition = WorldPos1;
            world1.transform.localRotation = WorldRot1;
        } else {
            WorldPos2 = world2.transform.localPosition;
            WorldRot2 = world2.transform.localRotation;
            UnityEngine.GameObject.Destroy(world2);
            world2 = (UnityEngine.GameObject)Instantiate(Resources.Load(level));
            world2.transform.SetParent(world.transform);
            world2.transform.localPosition = WorldPos2;
            world2.transform.localRotation = WorldRot2;
        }
    }

    private void TurnParticules(int world)
    {
        int ii = 0;
        // Turns every non-null particle object off, then turns on the one at index world when
        // world lies in 0 to 15 and that entry is not null; the list must have at least world + 1
        // entries.
        for (int zz = 0; zz < WorldParticules.Count; zz++) {
            if (WorldParticules[zz] != null) { 
                WorldParticules[zz].SetActive(false);
            }
        }

        while (ii < NumerOfWorldsParts) {
            if (ii == world)
            {
                if (world < NumerOfPlayableWorlds)
                {
                    if (WorldParticules[world] != null)
                    {
                        WorldParticules[world].SetActive(true);
                    }
                    else
                    {
                        break;
                    }
                }
                else
                {
                    if (WorldParticules[(world - (NumerOfPlayableWorlds * (ii / NumerOfPlayableWorlds)))] != null)
                    {
                        WorldParticules[(world - (NumerOfPlayableWorlds * (ii / NumerOfPlayableWorlds)))].SetActive(true);
                    }
                    else
                    {
                        break;
                    }
                }
            }
            ii++;
        }
    }



    private void fixFirstWorldNumbers(int level)
    {
        // Below level 25 the labels are forced to 1 to 35 in slot order.
        if (level < TotalLevelsBySpin-10) {
            for (int i = 0; i < TotalLevelsBySpin; i++) {
                levelsFromWorld.GetChild(i).GetChild(0).GetComponent<TextMesh>().text = (i + 1)+""; 
            }
            numbersChecked = true;
        }

        if (level >  (TotalLevelsBySpin - 4) && numbersChecked) {
            numbersChecked = false;
        }
    }

    private void GiftCheck(int level)
    {
        // A local block number for level, separate from the worldNumber field.
        int worldNumber = worldNumberReturn(level);
        if (GiftMarker != null) {
            // Later checks override earlier ones. With LastWorldGift 1 and LastCompletedLevel 40,
            // level 50 is in block 1 and at least 45, so the gift shows; any level below 10 hides
            // it.
            if (worldNumber < PlayerPrefs.GetInt("LastWorldGift"))
            {
                GiftMarker.GetComponent<GiftBoxController>().hideGift();
            }
            if (worldNumber >= PlayerPrefs.GetInt("LastWorldGift") && level>= PlayerPrefs.GetInt("LastCompletedLevel")+5)
            {
                GiftMarker.GetComponent<GiftBoxController>().showGift();
            }
            if (levelMaxPlayed == (worldNumber * TotalLevelsBySpin) && level < PlayerPrefs.GetInt("LastCompletedLevel") + 5) {
                GiftMarker.GetComponent<GiftBoxController>().hideGift();
            }
            if (level < 10) {
                GiftMarker.GetComponent<GiftBoxController>().hideGift();
            }
        }
        // Level 40 is in block 1, so the second gift shows while levelMaxPlayed is at most 2 × 35
        // - 18 = 52 and the level is above LastCompletedLevel + 3.
        if (levelMaxPlayed <= (((worldNumber + 1) * TotalLevelsBySpin)-18) && level > PlayerPrefs.GetInt("LastCompletedLevel")+3)
        {
            SecondGiftMarker.GetComponent<GiftBoxController>().showGift();
        } else
        {
            SecondGiftMarker.GetComponent<GiftBoxController>().hideGift();
        }

        // Same rule as in Start, limited to levels below 15.
        if (PlayerPrefs.GetInt("FirstWorldReward") == 0 && levelMaxPlayed <= 6 && level < 15)
        {
            FirstGiftInMap.SetActive(true);
        }
        else
        {
            FirstGiftInMap.SetActive(false);
        }
    }

    /// <summary>
    /// Click counter used by ClickDown.
    /// </summary>
    int contEgg;

    private void FixBackground(int cur)
    {
        if (paraArriba)
        {
            // Both directions look two levels ahead, so the background switches two levels early:
            // level 69 reads 71 and loads block 1.
            int worldgoed = worldNumberReturnKlepto(cur + 2);
            if (worldgoed != lastVisitedWorld)
            {
                StartCoroutine(changeBG(worldgoed, false));
                TurnParticules(worldgoed);
                lastVisitedWorld = worldgoed;
            }
        } else {
            int worldgoed = worldNumberReturnKlepto(cur + 2);
            if (worldgoed != lastVisitedWorld)
            {
                StartCoroutine(changeBG(worldgoed, false));
                TurnParticules(worldgoed);
                lastVisitedWorld = worldgoed;
            }
        }
    }

    public void worldDividerController(int level)
    {
        // With 70-level blocks, the divider shows from (block + 1) × 50 - 30: level 10 gives 50 -
        // 30 = 20 and stays hidden, level 25 shows it, and level 75 (block 1) gives a threshold of
        // 70.
        int sectorStart = (worldNumberReturnKlepto(level) + 1) * 50;
        if (level < (sectorStart - TotalLevelsBySpin + 5))
        {
            worldDivider.SetActive(false);
        }
        else
        {
            worldDivider.SetActive(true);
        }
    }

    

    public void ScreenshootCheck(int level)
    {
    }

    public void DificultySingCheck(int level)
    {
        if ( dificultySign != null ) {
            // The sign is visible within ten levels either side of difSingIndex: with the sign at
            // level 40, levels 30 to 50.
            if(level >= difSingIndex -10 && level <= (difSingIndex + 10) ) {
                dificultySign.SetActive(true);
            } else {
                dificultySign.SetActive(false);
            }
        }
    }

    private void lastButtonCheck(int level)
    {
        // Button slot 34 is hidden for levels below 5.
        Transform parent = levelsFromWorld.GetChild(34);
        if ( level < 5)
        {
            parent.gameObject.SetActive(false);
        }
        else
        {
            parent.gameObject.SetActive(true);
        }
    }

    private void LevelReturnButtonCheck(int level)
    {
        // The return button shows when the level is more than 12 levels from levelMaxPlayed: with
        // a maximum of 50, levels 38 to 62 hide it, while 37 and 63 show it.
        if (level > levelMaxPlayed+ ceterWorldButtonOffset|| level < levelMaxPlayed- ceterWorldButtonOffset)
        {
            returnButton.SetActive(true);
        }
        else
        {
            returnButton.SetActive(false);
        }
    }


}
