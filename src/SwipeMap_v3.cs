/*
 * Drives a 3D level-select map. Vertical drags pitch a pivot object around its x axis, and 25
 * child slots under `botones` form a ring of level buttons whose TextMesh labels are rewritten as
 * the ring turns, so 25 slots can show a longer run of levels. Start reads the highest played
 * level from SqlQuery, loads two world prefabs from Resources under the pivot, then turns the ring
 * to that level, labels the slots and sets their meshes and stars. During a drag, movingY turns
 * the pivot, converts its pitch into a 1–25 slot number with returnLevelGrade, steps currentLevel
 * when that number changes, and swaps world prefabs inside set pitch windows. ClickDown raycasts
 * taps onto slots and passes the slot's label to loadLevel, which opens a level window only for
 * unlocked levels.
 */
using System.Collections.Generic;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System;

/// <summary>
/// currentLevel, previousLevel, worldNumber, grade and storePos are shared fields. Start, Update,
/// movingY and the helpers all read and write them, so the order of calls changes results.
/// </summary>
public class SwipeMap_v3 : MonoBehaviour {

    private float xPos;
    private float yPos;

    private int contEgg;

    /// <summary>
    /// Converts pixels of vertical drag per frame into degrees of pitch in movingY. At 0.1, a
    /// 40-pixel drag turns the ring 4 degrees.
    /// </summary>
    public float factor = 0.1f;

    /// <summary>
    /// With this at 4, movingY swaps in next-world prefabs only while worldNumber is 0, 1 or 2.
    /// </summary>
    private int maxWorlds = 4;
    private int currentWorld = 1;
    /// <summary>
    /// Highest level number. Forward turning in movingY stops once currentLevel equals it, and
    /// loadLevel rejects numbers above it.
    /// </summary>
    private int maxLevel = 100;
    /// <summary>
    /// Pitch offset in whole degrees that centerLevel adds to the pivot so the current level's slot
    /// faces front. It is recomputed on each call.
    /// </summary>
    private int inicialPotition = 55;

    /// <summary>
    /// Degrees to turn in the current movingY step. It is positive for upward drags and capped at
    /// 15.
    /// </summary>
    private float rot;
    private float speed;
    /// <summary>
    /// Target Euler angles of the pivot. movingY subtracts rot from its x and writes the result
    /// back, so the pitch builds up here rather than being read from the transform.
    /// </summary>
    private Vector3 storePos;

    /// <summary>
    /// The pivot that is rotated. Both world prefabs and the portrait marker are parented to it.
    /// </summary>
    public GameObject world;

    /// <summary>
    /// Only its local position is used, as the local position of the first two world prefabs.
    /// </summary>
    public GameObject pos1;
    /// <summary>
    /// Its first 25 children are the level slots. Each slot needs a TextMesh on child 0, a star
    /// container at child 1 and a MeshFilter on itself.
    /// </summary>
    public GameObject botones;


    /// <summary>
    /// The two world prefabs under the pivot. Each swap destroys the current one and instantiates a
    /// replacement with the old one's local position and rotation.
    /// </summary>
    private GameObject world1;
    private GameObject world2;

    private GameObject Tope1;
    private GameObject Tope2;

    /// <summary>
    /// Guards for the prefab swaps. movingY sets the first two back to true on each forward step
    /// and the last two on each backward step.
    /// </summary>
    private bool bandLoadLvl = true;
    private bool bandLoadLvl2 = true;
    private bool bandLoadLvl3 = true;
    private bool bandLoadLvl4 = true;

    public Camera cam;

    private int initialLevel;
    private bool band;
    private int pos;
    /// <summary>
    /// Offset added to the pivot's reported x angle to get its pitch in 0–360. It is set to 0 when
    /// y reads 0, and to -180 or -540 when y reads 180; any other y leaves it unchanged.
    /// </summary>
    private int grade;
    private int cont;
    /// <summary>
    /// Set only by clickRot. While true, Update turns the pivot continuously.
    /// </summary>
    private bool rotationWorld = false;
    /// <summary>
    /// Enables drag turning in movingY; deten clears it.
    /// </summary>
    public bool move = true;
    /// <summary>
    /// Becomes false in movingY once currentLevel equals maxLevel, which blocks further forward
    /// steps.
    /// </summary>
    private bool moveUp = true;

    /// <summary>
    /// Set by every movingY call while move is true. The next ClickDown then only clears it, so
    /// releasing a drag does not open a level.
    /// </summary>
    private bool clickLock = false;
    public int currentLevel = 1;
    List<string> niveles = new List<string>();
    Dictionary<int, int> levels = new Dictionary<int, int>();
    private int numLevel;
    private Transform levelsFromWorld;
    private bool moveDown = false;
    private int worldNumber;

    public Text tittleLevelReq;
    public GameObject lvlReqWin;
    public GameObject btnLvlReq;

    public Mesh bloqueado;
    public Mesh desbloqueado;
    public Mesh siguiente;
    public Mesh bonus;

    public GameObject star;

    public GameObject panelAll;


    /// <summary>
    /// Highest level from SqlQuery as read in Start, possibly 0. Slots whose label is above this
    /// value plus one are shown with the bloqueado mesh.
    /// </summary>
    private int levelMaxPlayed;
    /// <summary>
    /// Starts as a level number. After the first step, movingY and Update store the 1–25 slot
    /// number from returnLevelGrade here, and movingY compares it both with slot numbers and with
    /// currentLevel.
    /// </summary>
    private int previousLevel;

    public GameObject portrait;

    private int portraitPos;
    /// <summary>
    /// Within one changeIconStatus pass, this is true from the slot holding the next playable level
    /// onward, so later slots do not hide the portrait. It is cleared at the end of each pass.
    /// </summary>
    private bool portraitBand;

    private Quaternion initialRotation;


    // Use this for initialization
    void Start () {
        speed = 1;
        storePos = world.transform.eulerAngles;

        // The raw result is kept as levelMaxPlayed before the zero check. A player with no
        // progress therefore has levelMaxPlayed 0 while the map centres on level 1.
        currentLevel = SqlQuery.getMaxLevel();


        levelMaxPlayed = currentLevel;
        if (currentLevel == 0)
        {
            currentLevel = 1;
        }

        world1 = new GameObject();
        world2 = new GameObject();

        int nextWorld = currentWorld + 1;


        // Resource names are the prefix plus a world number: World01 and World02 for currentWorld
        // 1.
        world1 = Instantiate(Resources.Load("World0"+ currentWorld)) as GameObject;
        world2 = Instantiate(Resources.Load("World0" + nextWorld)) as GameObject;


        world1.transform.SetParent(world.transform);
        world2.transform.SetParent(world.transform);

        world1.transform.localScale = new Vector3(1, 1, 1);
        world2.transform.localScale = new Vector3(1, 1, 1);

        world1.transform.localPosition = pos1.transform.localPosition;
        world2.transform.localPosition = pos1.transform.localPosition;

        // The x argument is a quaternion component minus one, truncated to int, not an angle. This
        // turns world2 by 0, -1 or -2 degrees about x, and the y and z components add at most one
        // degree.
        world2.transform.Rotate(new Vector3((int)(world2.transform.localRotation.x - 1), world2.transform.localRotation.y, world2.transform.localRotation.z));
        previousLevel = currentLevel;


        initialLevel = currentLevel;
        worldNumber = worldNumberReturn(currentLevel);

        initialRotation = world.transform.localRotation;

        // These three calls depend on their order. fillNumbers restores currentLevel from
        // previousLevel, which centerLevel has just set, and changeIconStatus reads
        // levelsFromWorld, which fillNumbers assigns.
        centerLevel();

        fillNumbers();

        changeIconStatus();
    }


    /// <summary>
    /// Splits a 1–25 position within a world into halves. Values 1 to 13 give 1; every other value,
    /// including 0, negatives and values above 25, gives 2. centerLevel uses this to choose whether
    /// world1 or world2 is replaced.
    /// </summary>
    public int getWorld( int lvl)
    {
        if (lvl >= 1 && lvl <= 13)
            return 1;
        else if (lvl >= 14 && lvl <= 25)
            return 2;

        return 2;
    }


    /// <summary>
    /// Turns the pivot so currentLevel's slot faces front, then reloads world1 and world2 to match.
    /// auxPos is the slot index 0–24 within the world, and the added pitch is (auxPos + 1) * 14.4 -
    /// 50.4, where 14.4 is 360 / 25. Starting from zero pitch, level 4 (auxPos 3) gives 7.2
    /// degrees, which returnLevelGrade maps to slot 4. Level 1 gives -36, read back as 324, which
    /// maps to slot 1.
    /// </summary>
    public void centerLevel()
    {
        int auxPos = currentLevel - 1 - (25 * worldNumber);

        if (auxPos >= 25)
            auxPos = Math.Abs( auxPos - (25 * (worldNumber + 1)));
        // The cast truncates toward zero. Level 30 (world 1, auxPos 4) gives 21.6, stored as 21.
        inicialPotition = (int)((auxPos + 1) * 14.4 - 50.4);

        previousLevel = currentLevel;

        Vector3 storetmp = world.transform.eulerAngles;
        // x adds to the pivot's current x, but y and z come from storePos. The result becomes the
        // new storePos, which movingY then builds on.
        Vector3 tmp = new Vector3(storetmp.x + inicialPotition, storePos.y, storePos.z);
        world.transform.eulerAngles = tmp;
        storePos = tmp;

        // worldAux is worldNumber with 0 raised to 1, so levels 1 to 50 all use 1 in the resource
        // numbers below.
        int worldAux = 0;

        if (worldNumber == 0)
            worldAux = 1;
        else
            worldAux = worldNumber;


        // Called for its effect on the grade field; the returned pitch is not used here.
        gradesFromEuler(world);

        // These are the halves (1 or 2) of the current level and of the level ten ahead, each
        // measured within its own world.
        int auxWorldAct = getWorld( currentLevel - (worldNumber * 25));
        int auxWorldNext = getWorld(currentLevel+10-(worldNumberReturn(currentLevel + 10) * 25));

        // Up to level 93 the prefabs follow the worlds. Above that, world1 becomes WorldEnd.
        if (currentLevel + 7 <= maxLevel)
        {

            if (currentLevel > 25)
            {



                // Example: level 45 is position 20 of world 1, so world2 becomes World03. Level 55
                // is position 5 of world 2, so world1 then becomes World0 + (2 * 2 + 1), which is
                // World05.
                if (auxWorldAct == 1)
                {
                    // aux keeps the old transform readable for the copy below, because Unity
                    // delays Destroy until the end of the frame.
                    GameObject aux = world1;
                    Destroy(world1);
                    world1 = Instantiate(Resources.Load("World0" + (worldAux * 2 + 1))) as GameObject;
                    world1.transform.SetParent(world.transform);
                    world1.transform.localPosition = aux.transform.localPosition;
                    world1.transform.localRotation = aux.transform.localRotation;
                }
                else
                {
                    GameObject aux = world2;
                    Destroy(world2);
                    world2 = Instantiate(Resources.Load("World0" + (worldAux * 2 + 1))) as GameObject;
                    world2.transform.SetParent(world.transform);
                    world2.transform.localPosition = aux.transform.localPosition;
                    world2.transform.localRotation = aux.transform.localRotation;
                }


                if (auxWorldNext == 1)
                {
                    worldAux = worldNumberReturn(currentLevel+10);
                    GameObject aux = world1;
                    Destroy(world1);
                    world1 = Instantiate(Resources.Load("World0" + (worldAux* 2+1))) as GameObject;
                    world1.transform.SetParent(world.transform);
                    world1.transform.localPosition = aux.transform.localPosition;
                    world1.transform.localRotation = aux.transform.localRotation;
                }
                else
                {
                    worldAux = worldNumberReturn(currentLevel + 10);
                    GameObject aux = world2;
                    Destroy(world2);
                    world2 = Instantiate(Resources.Load("World0" + (worldAux*2+1))) as GameObject;
                    world2.transform.SetParent(world.transform);
                    world2.transform.localPosition = aux.transform.localPosition;
                    world2.transform.localRotation = aux.transform.localRotation;
                }
            }
            else
            {
                if (currentLevel > 25)
                {
                    GameObject aux = world1;
                    Destroy(world1);
                    world1 = Instantiate(Resources.Load("World0" + (worldAux*2+1))) as GameObject;
                    world1.transform.SetParent(world.transform);
                    world1.transform.localPosition = aux.transform.localPosition;
                    world1.transform.localRotation = aux.transform.localRotation;
                }
            }
        }
        else
        {

            // Past level 93, world1 becomes WorldEnd and world2 becomes the odd-numbered prefab of
            // the current world. Level 95 (world 3) gives World07.
            GameObject aux = world1;
            Destroy(world1);
            world1 = Instantiate(Resources.Load("WorldEnd")) as GameObject;
            world1.transform.SetParent(world.transform);
            world1.transform.localPosition = aux.transform.localPosition;
            world1.transform.localRotation = aux.transform.localRotation;

            aux = world2;
            Destroy(world2);
            world2 = Instantiate(Resources.Load("World0" + (worldNumber * 2 + 1))) as GameObject;
            world2.transform.SetParent(world.transform);
            world2.transform.localPosition = aux.transform.localPosition;
            world2.transform.localRotation = aux.transform.localRotation;


        }


    }


    // Update is called once per frame
    void Update() {
        // Runs only after clickRot. It turns the pivot 6 degrees per second and raises
        // currentLevel by one each time the pitch enters a different 14.4-degree bucket.
        if (rotationWorld == true)
        {
            world.transform.Rotate(Time.deltaTime * 6, 0, 0);


            // Unity reports x only within -90 to 90 (as 270–360 and 0–90) and shows larger pitches
            // with y and z at 180; grade undoes this. Pitch 120 reads as x 60 with y 180, giving
            // |-180 + 60| = 120. Pitch 240 reads as x 300 with y 180, giving |-540 + 300| = 240.
            // Pitch 300 reads as x 300 with y 0, giving 300.
            if (world.transform.localEulerAngles.y == 0)
                grade = 0;
            if (world.transform.localEulerAngles.y == 180)
            {
                if (world.transform.localEulerAngles.x > 0 && world.transform.localEulerAngles.x < 90)
                    grade = -180;
                else
                    grade = -180 - 360;
            }

            Vector3 temp = storePos;
            temp.x = temp.x - rot;

            float nvl = rot;

            worldNumber = worldNumberReturn(currentLevel);




            int prevLvl = returnLevelGrade(Math.Abs(grade + world.transform.localEulerAngles.x));


            // previousLevel tracks the last bucket, so each bucket change adds exactly one level.
            if (prevLvl != previousLevel)
            {
                currentLevel++;
                previousLevel = prevLvl;
            }

            // Positions 15 and 2 of each world (40 and 27 in world 1) trigger prefab loads. The
            // flags stop repeats while currentLevel stays there, until movingY resets them.
            int aux = worldNumber * 25 + 15;
            if (currentLevel == aux)
            {

                if (bandLoadLvl == true)
                {
                    GameObject auxOBJ = world1;
                    Destroy(world1);
                    // world1 gets the odd-numbered prefab of the next world; worldNumber 1 loads
                    // World05.
                    world1 = Instantiate(Resources.Load("World0" + (worldNumber* 2 + 3))) as GameObject;
                    world1.transform.SetParent(world.transform);
                    world1.transform.localPosition = auxOBJ.transform.localPosition;
                    world1.transform.localRotation = auxOBJ.transform.localRotation;
                    bandLoadLvl = false;
                }

            }

            aux = worldNumber * 25 + 2;
            // The world2 load applies only past level 25. It loads the even prefab of the current
            // world, such as World04 at level 27.
            if (currentLevel > 25)
            {
                if(currentLevel == aux)
                {
                    if(bandLoadLvl2 == true)
                    {
                        GameObject auxOBJ = world2;
                        Destroy(world2);

                        world2 = Instantiate(Resources.Load("World0" + ( (worldNumber*2) + 2))) as GameObject;
                        world2.transform.SetParent(world.transform);
                        world2.transform.localPosition = auxOBJ.transform.localPosition;
                        world2.transform.localRotation = auxOBJ.transform.localRotation;
                        bandLoadLvl2 = false;
                    }
                }
            }

        }

    }

    public void clickRot()
    {
        rotationWorld = true;
    }

    /// <summary>
    /// Returns true when the object's collider bounds intersect cam's view frustum. The object
    /// needs a Collider, or reading bounds throws.
    /// </summary>
    bool I_Can_See(GameObject Object)
    {
        if (GeometryUtility.TestPlanesAABB(GeometryUtility.CalculateFrustumPlanes(cam), Object.GetComponent<Collider>().bounds))
        {
            return true;
        }
        return false;
    }


    /// <summary>
    /// Labels the slots as a ring starting at currentLevel's slot. Slots from that index to 24 get
    /// consecutive levels, and the count then continues from slot 0 up to two before the start
    /// index. Example: level 30 in world 1 has index 4, so slots 4–24 show 30–50 and slots 0–2 show
    /// 51–53, while slot 3 keeps its text. currentLevel serves as the running counter and is
    /// restored from previousLevel, so the two must be equal on entry.
    /// </summary>
    public void fillNumbers()
    {


        int aux = currentLevel - 1 - (25 * worldNumber);

        if (aux >= 25)
            aux = Math.Abs(aux - (25 * (worldNumber + 1)));
        // This also sets levelsFromWorld, which changeIconStatus and movingY read.
        levelsFromWorld = botones.transform;

        int i = 0;
        i = aux;
        for (; i < 25; i++)
        {
            Transform z = levelsFromWorld.GetChild(i);
            
            string m = currentLevel+ "";
            z.GetChild(0).GetComponent<TextMesh>().text = m;
         
            currentLevel++;
        }

        if (currentLevel > 2)
        {
            for(int j = 0; j < aux-1; j++)
            {
                levelsFromWorld.GetChild(j).GetChild(0).GetComponent<TextMesh>().text = ""+currentLevel;

                currentLevel++;
            }
        }

        currentLevel = previousLevel;
    }

    /// <summary>
    /// Sets each slot's mesh by comparing its label with levelMaxPlayed. The next level gets
    /// siguiente, played levels get desbloqueado with their stars, and later levels get bloqueado
    /// with stars cleared. Every label must parse as an integer or int.Parse throws. The portrait
    /// ends visible only when some slot holds levelMaxPlayed + 1 and that number is below maxLevel.
    /// </summary>
    public void changeIconStatus()
    {
        for (int i = 0; i <= 24; i++)
        {
            Transform child = levelsFromWorld.GetChild(i);
            int auxChild = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);


            if (auxChild == levelMaxPlayed + 1)
            {
                child.GetComponent<MeshFilter>().mesh = siguiente;
              

                if (auxChild < maxLevel)
                    portraitBand = true;
                else
                    portraitBand = false;
                
               
                cleanStars(child);

                // When the backflvl preference is 1, the next level's window opens at once, and
                // the flag is cleared so this happens only once.
                if(PlayerPrefs.GetInt("backflvl") == 1)
                {
                    loadLevel(child.GetChild(0).GetComponent<TextMesh>().text);
                    PlayerPrefs.SetInt("backflvl", 0);
                }

                portraitPos = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);
                
                if (portraitBand == false)
                    portrait.SetActive(false);
                else
                    portrait.SetActive(true);

                // The portrait is reparented to the pivot so it turns with the ring, and takes the
                // slot's local position and rotation.
                portrait.transform.SetParent(world.transform);
                portrait.transform.localRotation = child.localRotation;
                portrait.transform.localPosition = child.localPosition;


            }
            else if (auxChild <= levelMaxPlayed)
            {
                child.GetComponent<MeshFilter>().mesh = desbloqueado;

                if (portraitBand == false)
                    portrait.SetActive(false);

                fillStars(child);
            }
            else
            {
                if (portraitBand == false)
                    portrait.SetActive(false);

                child.GetComponent<MeshFilter>().mesh = bloqueado;
                cleanStars(child);
            }
        }

        portraitBand = false;
    }

    /// <summary>
    /// Shows SqlQuery's star count for the slot's level by toggling child 0 of each of the three
    /// holders in the slot's child 1. Stars fill from the last index: 2 stars turns on indexes 1
    /// and 2, and 1 star turns on index 2 only. Counts other than 0–3 leave the stars unchanged.
    /// </summary>
    public void fillStars(Transform child)
    {
        int nvlTmp = int.Parse(child.GetChild(0).GetComponent<TextMesh>().text);

        Transform starsAux = child.GetChild(1);

        int numStars = SqlQuery.getStars(nvlTmp);

        if(numStars == 3)
        {
            Transform obj = starsAux.GetChild(0).GetChild(0);

            if(obj.gameObject.activeSelf == false)
            {
                obj.gameObject.SetActive(true);
            }

            obj = starsAux.GetChild(1).GetChild(0);

            if (obj.gameObject.activeSelf == false)
            {
                obj.gameObject.SetActive(true);
            }

            obj = starsAux.GetChild(2).GetChild(0);

            if (obj.gameObject.activeSelf == false)
            {
                obj.gameObject.SetActive(true);
            }
        }

        if (numStars == 2)
        {

            Transform obj = starsAux.GetChild(0).GetChild(0);

            if (obj.gameObject.activeSelf == true)
            {
                obj.gameObject.SetActive(false);
            }

            obj = starsAux.GetChild(1).GetChild(0);

            if (obj.gameObject.activeSelf == false)
            {
                obj.gameObject.SetActive(true);
            }

            obj = starsAux.GetChild(2).GetChild(0);

            if (obj.gameObject.activeSelf == false)
            {
                obj.gameObject.SetActive(true);
            }
        }

        if (numStars == 1)
        {
            Transform obj = starsAux.GetChild(0).GetChild(0);

            if (obj.gameObject.activeSelf == true)
            {
                obj.gameObject.SetActive(false);
            }

            obj = starsAux.GetChild(1).GetChild(0);

            if (obj.gameObject.activeSelf == true)
            {
                obj.gameObject.SetActive(false);
            }

            obj = starsAux.GetChild(2).GetChild(0);

            if (obj.gameObject.activeSelf == false)
            {
                obj.gameObject.SetActive(true);
            }
        }

        if (numStars == 0)
        {
            Transform obj = starsAux.GetChild(0).GetChild(0);

            if (obj.gameObject.activeSelf == true)
            {
                obj.gameObject.SetActive(false);
            }

            obj = starsAux.GetChild(1).GetChild(0);

            if (obj.gameObject.activeSelf == true)
            {
                obj.gameObject.SetActive(false);
            }

            obj = starsAux.GetChild(2).GetChild(0);

            if (obj.gameObject.activeSelf == true)
            {
                obj.gameObject.SetActive(false);
            }
        }

    }

    public void turnWorld()
    {

    }


    /// <summary>
    /// Turns off child 0 of all three star holders under the slot's child 1. It requires the same
    /// layout as fillStars.
    /// </summary>
    public void cleanStars(Transform child)
    {
        Transform starsAux = child.GetChild(1);
        Transform obj = starsAux.GetChild(0).GetChild(0);

        if (obj.gameObject.activeSelf == true)
        {
            obj.gameObject.SetActive(false);
        }

        obj = starsAux.GetChild(1).GetChild(0);

        if (obj.gameObject.activeSelf == true)
        {
            obj.gameObject.SetActive(false);
        }

        obj = starsAux.GetChild(2).GetChild(0);

        if (obj.gameObject.activeSelf == true)
        {
            obj.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Labels slots from index currentLevel - 1 to 24 with their index plus one. Above level 2, it
    /// then labels slots 0 onward from 26 up, because i is 25 after the first loop. Example:
    /// currentLevel 5 gives slots 4–24 showing 5–25 and slots 0–3 showing 26–29. Unlike
    /// fillNumbers, it leaves currentLevel unchanged.
    /// </summary>
    public void fillNumbers2()
    {
        levelsFromWorld = botones.transform;
        int aux = currentLevel - 1;
        int i = 0;
        i = aux;
        for (; i < 25; i++)
        {
            Transform child = levelsFromWorld.GetChild(i);
            string m = (i+1)+"";

            child.GetChild(0).GetComponent<TextMesh>().text = m;
        }

        if (currentLevel > 2)
        {
            for (int j = 0; j < currentLevel-1; j++)
            {
                levelsFromWorld.GetChild(j).GetChild(0).GetComponent<TextMesh>().text = "" + (i+j+1);
            }
        }

    }
    private void fillLevels()
    {
        levelsFromWorld = botones.transform;
        numLevel = numLevel + currentLevel;

        foreach (Transform child in levelsFromWorld)
        {
            if (niveles.Contains(child.name))
            {
            }
            else
            {

            }
        }
    }

    public void stopDrag()
    {

    }

    /// <summary>
    /// Returns the zero-based world for a level: 1–25 gives 0, 26–50 gives 1, 51–75 gives 2 and
    /// 76–100 gives 3. Zero, negatives and levels above 100 also give 0. The local worldNumber
    /// hides the field, so this has no side effect.
    /// </summary>
    private int worldNumberReturn(int currentLvl)
    {
        int worldNumber = 0;

        if (currentLvl > 0 && currentLvl <= 25)
        {
            worldNumber = 0;
        }
        else if (currentLvl > 25 && currentLvl <= 50)
        {
            worldNumber = 1;
        }
        else if (currentLvl > 50 && currentLvl <= 75)
        {
            worldNumber = 2;
        }
        else if (currentLvl > 75 && currentLvl <= 100)
        {
            worldNumber = 3;
        }


        return worldNumber;
    }

    /// <summary>
    /// Maps a pitch in degrees to a slot number 1–25 in 14.4-degree buckets, starting with slot 4
    /// at (0, 14.4]. For example, 50 gives 7, 310 gives 25, 324 gives 1 and 350 gives 3. Values of
    /// 0 or below and above 360 fall through to 3.
    /// </summary>
    public int returnLevelGrade(float grade)
    {

        if (grade > 0 && grade <= 14.4)
            return 4;
        else if (grade > 14.4 && grade <= 28.8)
            return 5;
        else if (grade > 28.8 && grade <= 43.2)
            return 6;
        else if (grade > 43.2 && grade <= 57.6)
            return 7;
        else if (grade > 57.6 && grade <= 72)
            return 8;
        else if (grade > 72 && grade <= 86.4)
            return 9;
        else if (grade > 0 && grade <= 100.8)
            return 10;
        else if (grade > 0 && grade <= 115.2)
            return 11;
        else if (grade > 0 && grade <= 129.6)
            return 12;
        else if (grade > 0 && grade <= 144)
            return 13;
        else if (grade > 0 && grade <= 158.4)
            return 14;
        else if (grade > 0 && grade <= 172.8)
            return 15;
        else if (grade > 0 && grade <= 187.2)
            return 16;
        else if (grade > 0 && grade <= 201.6)
            return 17;
        else if (grade > 0 && grade <= 216)
            return 18;
        else if (grade > 0 && grade <= 230.4)
            return 19;
        else if (grade > 0 && grade <= 244.8)
            return 20;
        else if (grade > 0 && grade <= 259.2)
            return 21;
        else if (grade > 0 && grade <= 273.6)
            return 22;
        else if (grade > 0 && grade <= 288)
            return 23;
        else if (grade > 0 && grade <= 302.4)
            return 24;
        else if (grade > 0 && grade <= 316.8)
            return 25;
        else if (grade > 0 && grade <= 331.2)
            return 1;
        else if (grade > 0 && grade <= 345.6)
            return 2;
        else if (grade > 0 && grade <= 360)
            return 3;

        return 3;

    }

    /// <summary>
    /// Returns the pivot's pitch in 0–360 using the same y test as Update, and stores the offset in
    /// the grade field. The y test reads the parameter but the sum reads the `world` field's x;
    /// every shown call passes world, so they agree.
    /// </summary>
    public float gradesFromEuler(GameObject worldEuler)
    {

        if (worldEuler.transform.localEulerAngles.y == 0)
            grade = 0;

        if (worldEuler.transform.localEulerAngles.y == 180)
        {
            if (worldEuler.transform.localEulerAngles.x > 0 && worldEuler.transform.localEulerAngles.x < 90)
                grade = -180;
            else
                grade = -180 - 360;
        }
        return Math.Abs(grade + world.transform.localEulerAngles.x);
    }

    /// <summary>
    /// Per-frame drag handler. It measures vertical mouse movement since yPos, turns the pivot by
    /// deltaY * factor degrees, updates currentLevel from the pitch bucket, relabels slots and
    /// swaps prefabs. A downward drag (negative deltaY) goes forward; any other delta, including
    /// zero, goes back. OneClickDown must run on press so the first delta starts at the press
    /// point.
    /// </summary>
    public void movingY()
    {
        float deltaY = Input.mousePosition.y - yPos;

        rot = deltaY * factor;

        Debug.Log("ROT " + rot);


        // Only the upward cap applies. A drag of +200 pixels gives 20, capped to 15, while -40
        // gives -4 and faster downward drags give larger negative values.
        if (rot >= 15)
        {
            rot = 15;
        }

        if (move == true)
        {
            clickLock = true;
        }

        if (move == true)
        {
            if (deltaY < 0)
            {

                Debug.Log(" WORLD " + worldNumber + " C " + currentLevel);
                if (currentLevel == maxLevel)
                {
                    moveUp = false;
                }
                if(moveUp == true)
                {
                    cont++;
                    bandLoadLvl = true;
                    bandLoadLvl2 = true;

                    // Subtracting a negative rot raises the pitch, so downward drags turn the ring
                    // forward.
                    Vector3 temp = storePos;
                    temp.x = temp.x - rot;
                    storePos = temp;
                    world.transform.eulerAngles = storePos;


                    if (world.transform.localEulerAngles.y == 0)
                        grade = 0;

                    if (world.transform.localEulerAngles.y == 180)
                    {
                        if (world.transform.localEulerAngles.x > 0 && world.transform.localEulerAngles.x < 90)
                            grade = -180;
                        else
                            grade = -180 - 360;
                    }

                    int auStGr = returnLevelGrade(Math.Abs(grade + world.transform.localEulerAngles.x));

                    Vector3 tmp = storePos;
                    tmp.x = tmp.x - rot;

                    float nvl = rot;
                    worldNumber = worldNumberReturn(currentLevel);
                    // At most one level is added per call, however many buckets the turn crossed.
                    if (auStGr != previousLevel)
                    {
                        currentLevel++;
                    }

                    // After the first step previousLevel holds a 1–25 bucket, so above level 25
                    // this test is true on every step.
                    if (currentLevel != previousLevel)
                    {
                        int lasNumLeft = int.Parse(levelsFromWorld.GetChild(24).GetChild(0).GetComponent<TextMesh>().text);
                        Debug.Log("world " + worldNumber);
                        // aux2 uses worldNumber from before the increment, so it can be 25 right
                        // after crossing into a new world; the wraps below still bring it back
                        // into range.
                        int aux2 = currentLevel - 1 - (25 * worldNumber);
                        if (currentLevel > 2)
                        {
                            {
                                // Writes the levels 3 to 5 ahead into their slots, wrapping past
                                // slot 24 to slot 0. Example: level 24 in world 0 has aux2 23, so
                                // slots 1, 2 and 3 get 27, 28 and 29.
                                if (aux2 + 3 < 25)
                                {
                                        levelsFromWorld.GetChild(aux2 + 3).GetChild(0).GetComponent<TextMesh>().text = "" + (currentLevel + 3);
                                }
                                else
                                {
                                    int slot3 = aux2 + 3 - 25;
                                        levelsFromWorld.GetChild(slot3).GetChild(0).GetComponent<TextMesh>().text = "" + (currentLevel + 3);
                                }

                                if (aux2 + 4 < 25)
                                {
                                        levelsFromWorld.GetChild(aux2 + 4).GetChild(0).GetComponent<TextMesh>().text = "" + (currentLevel + 4);
                                }
                                else
                                {
                                    int slot4 = aux2 + 4 - 25;
                                        levelsFromWorld.GetChild(slot4).GetChild(0).GetComponent<TextMesh>().text = "" + (currentLevel + 4);
                                }


                                if (aux2 + 5 < 25)
                                {
                                        levelsFromWorld.GetChild(aux2 + 5).GetChild(0).GetComponent<TextMesh>().text = "" + (currentLevel + 5);
                                }
                                else
                                {
                                    int slot5 = aux2 + 5 - 25;
                                        levelsFromWorld.GetChild(slot5).GetChild(0).GetComponent<TextMesh>().text = "" + (currentLevel + 5);
                                }
                            }

                            changeIconStatus();
                        }
                    }

                    // Swaps prefabs by pitch window: 227–237 degrees puts the next world's odd
                    // prefab in world1, and 344–354 puts the current world's even prefab in
                    // world2. In world 1 these are World05 and World04.
                    int grades = (int)gradesFromEuler(world);

                    int aux3 = worldNumber * 25 + 15;
                    Debug.Log("AUX PROM " + aux3 + " WORLD " + worldNumber + " C " + currentLevel);
                    if (currentLevel + 7 <= maxLevel && worldNumber < maxWorlds - 1)
                    {

                        if (grades > 227 && grades < 237)
                        {
                            // bandLoadLvl is set true at the top of every forward step, so it does
                            // not limit repeats across steps. It mainly keeps Update from loading
                            // again after this swap.
                            if (bandLoadLvl == true)
                            {
                                GameObject auxOBJ = world1;
                                Destroy(world1);

                                world1 = Instantiate(Resources.Load("World0" + (worldNumber * 2 + 3))) as GameObject;
                                world1.transform.SetParent(world.transform);
                                world1.transform.localPosition = auxOBJ.transform.localPosition;
                                world1.transform.localRotation = auxOBJ.transform.localRotation;
                                bandLoadLvl = false;
                            }
                        }

                        else
                        {
                            aux3 = (worldNumber * 25) + 2;
                            // This branch sets bandLoadLvl2 but does not test it.
                            if (grades > 344 && grades < 354)
                            {
                                GameObject auxOBJ = world2;
                                Destroy(world2);

                                world2 = Instantiate(Resources.Load("World0" + (worldNumber * 2 + 2))) as GameObject;
                                world2.transform.SetParent(world.transform);
                                world2.transform.localPosition = auxOBJ.transform.localPosition;
                                world2.transform.localRotation = auxOBJ.transform.localRotation;
                                bandLoadLvl2 = false;
                            }
                        }
                    }
                    else
                    {
                        // In world 3 (levels 76–100), or once currentLevel + 7 passes maxLevel,
                        // world1 is replaced by WorldEnd on every forward step.
                        GameObject auxOBJ = world1;
                        Destroy(world1);

                        world1 = Instantiate(Resources.Load("WorldEnd")) as GameObject;
                        world1.transform.SetParent(world.transform);
                        world1.transform.localPosition = auxOBJ.transform.localPosition;
                        world1.transform.localRotation = auxOBJ.transform.localRotation;
                    }


                    // Stores the bucket so the next step counts a level only when the bucket
                    // changes again.
                    previousLevel = auStGr;


                    pos++;
                    if (pos >= 180)
                    {
                        pos = 0;
                    }
                }


            }
            else
            {
                // grade here is the offset left from the previous step, taken before this step's
                // turn.
                int auStGr = (int)Math.Abs(grade + world.transform.localEulerAngles.x);
                Debug.Log("AUX GRADE " + auStGr + " C " + currentLevel + " Previous " + previousLevel);

                // At level 1, backward turning stops once the pitch is at or below 324. That is
                // level 1's centred pitch when the ring starts from zero (see centerLevel).
                if (currentLevel == 1 && auStGr <= 324)
                {
                    moveDown = false;
                }
                else
                {
                    moveDown = true;
                }



                if (moveDown == true)
                {
                    Vector3 temp = storePos;
                    temp.x = temp.x - rot;
                    storePos = temp;
                    world.transform.eulerAngles = storePos;

                    if (world.transform.localEulerAngles.y == 0)
                        grade = 0;

                    if (world.transform.localEulerAngles.y == 180)
                    {
                        if (world.transform.localEulerAngles.x > 0 && world.transform.localEulerAngles.x < 90)
                            grade = -180;
                        else
                            grade = -180 - 360;
                    }

                    bandLoadLvl3 = true;
                    bandLoadLvl4 = true;
                    cont--;
                    pos--;
                    if (pos <= 0)
                    {
                        pos = 180;
                    }

                    Vector3 tmp = storePos;
                    tmp.x = tmp.x - rot;

                    float nvl = rot;

                    int prevLvl = returnLevelGrade(Math.Abs(grade + world.transform.localEulerAngles.x));


                    // One level back per bucket change.
                    if (prevLvl != previousLevel)
                    {
                        currentLevel--;
                    }

                    worldNumber = worldNumberReturn(currentLevel);

                    if (currentLevel != previousLevel)
                    {


                        // Rebuilds the labels around the new slot from the label of the slot after
                        // it: the slot gets that number minus 1, and the slot before gets minus 2,
                        // wrapping between 0 and 24. Example: level 30 in world 1 is slot 4, so if
                        // slot 5 shows 31, slot 4 gets 30 and slot 3 gets 29.
                        if (currentLevel > -2)
                        {
                            int lasNumLeft = int.Parse(levelsFromWorld.GetChild(24).GetChild(0).GetComponent<TextMesh>().text);
                            worldNumber = worldNumberReturn(currentLevel);
                            int aux = currentLevel - 1 - (25 * worldNumber);

                            // Level 0 gives index -1, which is clamped to 0.
                            if (aux == -1)
                                aux = 0;

                            Transform childBack24;

                            if (aux + 1 == 25)
                                childBack24 = levelsFromWorld.GetChild(0);

                            else
                                childBack24 = levelsFromWorld.GetChild(aux + 1);


                            int tmpCurrentLvl = int.Parse(childBack24.GetChild(0).GetComponent<TextMesh>().text);
                            levelsFromWorld.GetChild(aux).GetChild(0).GetComponent<TextMesh>().text = "" + (tmpCurrentLvl - 1);

                            Transform childBack0; ;
                            if (aux - 1 < 0)
                                childBack0 = levelsFromWorld.GetChild(24);

                            else
                                childBack0 = levelsFromWorld.GetChild(aux - 1);

                            childBack0.GetChild(0).GetComponent<TextMesh>().text = "" + (tmpCurrentLvl - 2);

                        }
                        changeIconStatus();
                    }



                    int wrd = worldNumber;
                    int grades = (int)gradesFromEuler(world);
                    // Applies only above level 3. Backward swaps use the same pitch windows as
                    // forward ones but load the current world's even prefab into world1 and prefab
                    // worldNumber * 2 into world2: World04 and World02 in world 1.
                    if (currentLevel - 3 > 0)
                    {

                        if (grades > 227 && grades < 237)
                        {
                            if (bandLoadLvl3 == true)
                            {
                                GameObject auxOBJ = world1;
                                Destroy(world1);

                                world1 = Instantiate(Resources.Load("World0" + (worldNumber * 2 + 2))) as GameObject;
                                world1.transform.SetParent(world.transform);
                                world1.transform.localPosition = auxOBJ.transform.localPosition;
                                world1.transform.localRotation = auxOBJ.transform.localRotation;
                                bandLoadLvl3 = false;
                            }
                        }
                        else
                        {
                            if (grades > 344 && grades < 354)
                            {
                                if (bandLoadLvl4 == true)
                                {
                                    Debug.Log("Cambio world 2 " + wrd + "GRADES " + grades);
                                    GameObject auxOBJ = world2;
                                    Destroy(world2);

                                    world2 = Instantiate(Resources.Load("World0" + (wrd * 2))) as GameObject;
                                    world2.transform.SetParent(world.transform);
                                    world2.transform.localPosition = auxOBJ.transform.localPosition;
                                    world2.transform.localRotation = auxOBJ.transform.localRotation;
                                    bandLoadLvl4 = false;
                                }
                            }
                        }
                    }

                    previousLevel = prevLvl;
                }
            }
        }

        // Always updated, even when move is false or turning is blocked, so a blocked drag does
        // not build up a large delta.
        yPos = Input.mousePosition.y;
    }


    public void deten()
    {
        // This disables drag turning and also stops movingY from setting clickLock.
        move = false;
    }


    public void OneClickDown()
    {
        // Records the press height so the first movingY delta is measured from where the drag
        // began.
        yPos = Input.mousePosition.y;
    }

    /// <summary>
    /// Opens the level window for a slot label. The text goes through Convert.ToInt32, which throws
    /// on non-numeric text. world is fixed at 1, so the level number is the label itself. Only
    /// levels up to levelMaxPlayed + 1 and at most maxLevel open; with levelMaxPlayed 12, labels
    /// 1–13 open and 14 is ignored.
    /// </summary>
    public void loadLevel(string childNumber)
    {
        int world = 1;
        int level = Convert.ToInt32(childNumber);


        Debug.Log("It's working! world: " + world + " level: " + level);

        int numb = 0;

        if (world == 1)
            numb = (level);
        else
            numb = (world) * 10 + level;

        Debug.Log("Lvl number " + numb);



        if (numb <= levelMaxPlayed + 1 && numb <= maxLevel)
        {
            // The title is the GUI text stored under the key nivel followed by the number. iTween
            // scales the window to full size over 0.7 seconds.
            tittleLevelReq.text = GameControll.instance.dataBase.getGUI_Text("nivel") + " " + numb;
            iTween.ScaleTo(lvlReqWin, new Vector3(1, 1, 1), .7F);
            panelAll.SetActive(true);
            lvlReqWin.GetComponent<SetConditions>().set();
            int starAux = SqlQuery.getStars(numb);
            lvlReqWin.GetComponent<SetConditions>().setStars(starAux);
            btnLvlReq.GetComponent<LoadLevel>().SetLevel();
        }

    }

    /// <summary>
    /// Handles a tap. When clickLock is clear, it raycasts from the main camera through the mouse
    /// position. When clickLock is set because a drag just happened, the tap only clears it.
    /// </summary>
    public void ClickDown()
    {
        if(clickLock == false)
        {
            RaycastHit hit;
            if (Physics.Raycast(Camera.main.ScreenPointToRay(Input.mousePosition), out hit))
            {
                Debug.Log("Hit " + hit.transform.gameObject.name);



                // A slot hit passes the level number shown on its child 0 TextMesh to loadLevel.
                if (hit.transform.gameObject.name.Contains("WoolyBlast_Button"))
                {
                    var x = hit.transform.gameObject.name;

                    string childname = hit.transform.GetChild(0).GetComponent<TextMesh>().text;

                    loadLevel(childname);
                }
                else if (hit.transform.gameObject.name.Contains("eGGameObject"))
                {
                    // contEgg is never reset, so only the tenth such hit loads scene s; later hits
                    // do nothing.
                    contEgg++;

                    if (contEgg == 10)
                        SceneManager.LoadScene("s");
                }
            }
        }
        else
        {
            clickLock = false;
        }
       

    }
}
