/*
 * Builds the level scene's objects in code and wires the fields that the game's components read: a
 * camera rig with CameraControll and its HUD under a canvas, a tower with TowerControll and a pool
 * of Block objects, a crown with its win box, a VFXControll, and the character, power up and
 * obstacle prefabs registered under Resources paths. BuildLevel does the wiring in an order where
 * each object exists before a field or button delegate refers to it. ConditionPrefabs registers
 * every obstacle prefab before it loads them back into the tower's fields by reflection. Tower
 * prints the live grid as text, and GridBlock and Cell look a block up by an "R,C" name.
 */
using System;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.ProceduralImage;
using Cond = WinCondition.conditionType;

namespace ConsoleAppDesarrollo
{
    // The level scene that GameControll.loadLevel / loadLevelAsync load: the camera rig with CameraControll and the
    // HUD, the tower with its pool of blocks, the crown with the win box, the characters' and power ups' prefabs.
    partial class Program
    {
        // The tower the shipped levels use: 8 rows of 30 columns, 4 colours (7 materials, one a goal colour each);
        // the tallest level's tower (the tutorials' up to row 10, under the hidden row) sizes the pool.
        const int towerRen = 8, towerCol = 30, towerColors = 4, tallestRen = 12;
        /// <summary>
        /// rowHeight is the height of one grid row and places the crown, the trigger boxes and each
        /// block's points. towerRadius puts those points on the tower's outer face, at negative
        /// local z.
        /// </summary>
        const float rowHeight = 0.21f, towerRadius = 0.55f;

        /// <summary>
        /// The HUD canvas and the CameraControll are created first, because later labels are
        /// parented to the canvas and the power up buttons capture CameraControll's handlers as
        /// delegates.
        /// </summary>
        static void BuildLevel()
        {
            // This scene's LifesDirector hands its counters to the persistent one and goes, as in every scene.
            new GameObject("LifesDirector").AddComponent<TakeTime>();
            new GameObject("TimerSpecialEvent").AddComponent<TimerSpecialEvent>(); // likewise: no event timers here
            var canvas = new GameObject("HUD").AddComponent<Canvas>();
            var rig = new GameObject("CameraControll");
            var cam = UI<Camera>("Main Camera", rig);
            cam.tag = "MainCamera";
            // Places the camera 0.8 above and 3 behind the rig's origin, so it looks at the tower
            // from the front.
            cam.transform.localPosition = new Vector3(0f, 0.8f, -3f);
            cam.gameObject.AddComponent<FrostEffect>().enabled = false;
            cam.gameObject.AddComponent<ShieldBehaviour>().enabled = false;
            rig.AddComponent<BoxCollider>().enabled = false;
            rig.AddComponent<DeviceChange>();
            var huds = rig.AddComponent<GameHuds>();
            var cameraControll = rig.AddComponent<CameraControll>();
            cameraControll.mainCam = cam;
            cameraControll.gameHuds = huds;
            cameraControll.navControll = UI<Navigator>("Compass", canvas.gameObject);
            cameraControll.toleranceLimit = UI<Transform>("ToleranceLimit", rig);
            // The kill box sits one row below the rig's origin, at local y -0.21.
            cameraControll.killBox = Trigger<KillBox>("KillBox", rig, -rowHeight).transform;

            // The tower: its pool of blocks (twice the tallest grid), the crown on top and the prefabs it places.
            var tower = new GameObject("Tower").AddComponent<TowerControll>();
            tower.gameObject.AddComponent<TowerOclusionCulling>();
            // The grid size is written by field name through SetField: 8 rows of 30 columns.
            SetField(tower, "ren", towerRen);
            SetField(tower, "col", towerCol);
            // Range(1, 7) yields 1 through 7, giving seven materials named Color1 to Color7.
            tower.materials = Enumerable.Range(1, 7).Select(i => new Material { name = "Color" + i }).ToArray();
            // Built apart so that, as in the block prefab, a block carries no ornament until the tower gives it one.
            Engine.Build(() =>
            {
                // The pool holds 2 * 12 * 30 = 720 blocks. i % 4 cycles the colours 0, 1, 2, 3, so
                // each colour gets 180 blocks.
                for (int i = 0; i < 2 * tallestRen * towerCol; i++) NewBlock(tower.transform, i % towerColors);
            });
            // Passing true makes GetComponentsInChildren include inactive children, so every
            // pooled block is cleared, whether or not it is active.
            foreach (var block in tower.GetComponentsInChildren<Block>(true)) block.ornamentInstance = null;
            var crown = UI<CrownControll>("Crown", tower.gameObject);
            // The crown sits on top of the 8 rows, at 8 * 0.21 = 1.68.
            crown.transform.localPosition = new Vector3(0f, towerRen * rowHeight, 0f);
            // The win box is one row below the crown's origin, at local y -0.21.
            crown.winBox = Trigger<WinBox>("WinBox", crown.gameObject, -rowHeight).transform;
            crown.winBox.gameObject.AddComponent<AudioSource>();
            crown.winCameraPosition = UI<Transform>("WinCameraPosition", crown.gameObject);
            tower.crownInstance = crown.transform;
            // Builds four power up prefabs, BlockPowerUp1 to BlockPowerUp4. Block.setPowerUp reads
            // blockPowerUps[type - 1], so types 1 to 4 land on indexes 0 to 3.
            tower.blockPowerUps = Enumerable.Range(1, 4).Select(type => Prefab("BlockPowerUp" + type, go => go.AddComponent<blockPowerUp>())).ToArray();
            tower.NpcCharsPrefabs = new[] { Prefab("Soldier", go => NewNPC(go, NPC.npcType.soldier)), Prefab("Voodie", go => NewNPC(go, NPC.npcType.normal)) };
            ConditionPrefabs(tower);

            var vfx = new GameObject("VFXControll").AddComponent<VFXControll>();
            vfx.plane = Prefab("Plane", go => go.AddComponent<lookAtTower>());
            (vfx.tnt, vfx.tnt_right) = (Prefab("TNT", Tnt), Prefab("TNTRight", Tnt));
            SetField(vfx, "hUD", canvas.transform);

            // The HUD: score, moves, goals, power ups, windows, tutorial and tiger.
            huds.actualPoints = Label("Points", canvas.gameObject, "0");
            huds.movesText = Label("MovesLabel", canvas.gameObject, "Moves");
            huds.timeText = Label("Moves", canvas.gameObject);
            huds.messageText = Label("Message", canvas.gameObject);
            huds.healthSlider = UI<Slider>("Health", canvas.gameObject);
            huds.starSliderBar = UI<Slider>("StarBar", canvas.gameObject);
            // The goals bar and the intro window's goals are built by the same Goals helper. The
            // window is hidden only after its goals exist under it.
            huds.mainContionManager = Goals("Goals", canvas.gameObject);
            huds.conditionWindow = UI("GoalsWindow", canvas.gameObject);
            huds.initialContionManager = Goals("IntroGoals", huds.conditionWindow);
            huds.conditionWindow.SetActive(false);
            huds.textTap = UI<Transform>("TextTap", canvas.gameObject);
            huds.shield = UI("Shield", canvas.gameObject, false).transform;
            // The order of this array matters. Indexes 0 to 4 (Wand, Plane, Hammer, TNT, Unicorn)
            // are assigned to the block, row, column, area and colour slots here and in every Each
            // call below.
            var buttons = new (string, UnityEngine.Events.UnityAction)[] { ("Wand", cameraControll.onBlockPU), ("Plane", cameraControll.onRowPU),
                ("Hammer", cameraControll.onColPU), ("TNT", cameraControll.onAreaPU), ("Unicorn", cameraControll.onColorPU) }
                .Select(b => PowerUpButton(b.Item1, canvas.gameObject, b.Item2)).ToArray();
            (huds.blockPUButton, huds.rowPUButton, huds.colPUButton, huds.areaPUButton, huds.colorPUButton) = (buttons[0], buttons[1], buttons[2], buttons[3], buttons[4]);
            // Each Find looks for a child named after the button plus a suffix. This depends on
            // PowerUpButton having created children with exactly those names.
            huds.locks = buttons.Select(b => b.Find(b.name + "Lock")).ToArray();
            huds.freeText = buttons.Select(b => b.Find(b.name + "Free").GetComponent<Text>()).ToArray();
            huds.freeTimer = buttons.Select(b => b.Find(b.name + "FreeTimer").GetComponent<Text>()).ToArray();
            (huds.blockPUText, huds.rowPUText, huds.colPUText, huds.areaPUText, huds.colorPUText) = Each(buttons, b => b.Find(b.name + "Count").GetComponent<Text>());
            (huds.blockPUImage, huds.rowPUImage, huds.colPUImage, huds.areaPUImage, huds.colorPUImage) = Each(buttons, b => b.Find(b.name + "Icon").GetComponent<Image>());
            (huds.blockPUSeection, huds.rowPUSeection, huds.colPUSeection, huds.areaPUSeection, huds.colorPUSeection) = Each(buttons, b => b.Find(b.name + "Selection"));
            (huds.blockPUSeectionFB, huds.rowPUSeectionFB, huds.colPUSeectionFB, huds.areaPUSeectionFB, huds.colorPUSeectionFB) = Each(buttons, b => b.Find(b.name + "SelectionFB").GetComponent<Image>());

            var pause = UI("PauseWindow", canvas.gameObject, false);
            // The pause button calls onPause and shows the window. Resume only hides the window
            // and calls nothing on the camera controller.
            huds.pauseButton = Button("Pause", canvas.gameObject, () => { cameraControll.onPause(); pause.SetActive(true); }, "II");
            huds.charsText = Label("Chars", pause);
            huds.winersText = Label("Winners", pause);
            huds.wavesText = Label("Waves", pause);
            Button("Resume", pause, () => pause.SetActive(false), "Resume");
            Button("Repeat", pause, cameraControll.onRepeat, "Repeat");
            Button("Quit", pause, cameraControll.onQuit, "Quit");
            huds.winWindow = UI("WinWindow", canvas.gameObject, false);
            huds.starsText = Label("Stars", huds.winWindow);
            Button("Next", huds.winWindow, cameraControll.onNext, "Next");
            Button("Quit", huds.winWindow, cameraControll.onQuit, "Quit");
            huds.looseWindow = UI("LooseWindow", canvas.gameObject, false);
            Button("Repeat", huds.looseWindow, cameraControll.onRepeat, "Repeat");
            Button("Quit", huds.looseWindow, cameraControll.onQuit, "Quit");
            (huds.bbomb, huds.pool8, huds.voodieBallon, huds.brokenHart, huds.voodies) = Each(new[] { "BBomb", "Pool8", "VoodieBallon", "BrokenHart", "Voodies" }, n => UI(n, huds.looseWindow, false));
            huds.extraMovesWindow = UI("ExtraMovesWindow", canvas.gameObject, false);
            // Both extra-moves buttons close the window before they call the tower, one to add
            // moves and one to cancel.
            Button("ExtraMoves", huds.extraMovesWindow, () => { huds.extraMovesWindow.SetActive(false); tower.addExtraMoves(); }, "+5");
            Button("NoThanks", huds.extraMovesWindow, () => { huds.extraMovesWindow.SetActive(false); tower.cancelExtraMoves(); }, "No, thanks");

            var tutorial = UI<GameTutorial>("Tutorial", canvas.gameObject);
            huds.gameTutorial = tutorial;
            tutorial.dialogWindow = UI("DialogWindow", tutorial.gameObject, false).transform;
            tutorial.dialogText = Label("DialogText", tutorial.dialogWindow.gameObject);
            tutorial.dialogOkButton = Button("DialogOk", tutorial.dialogWindow.gameObject, tutorial.onDialogWindowOk, "OK").transform;

            var tiger = UI<TigerControl>("Tiger", canvas.gameObject);
            tiger.spineTiger = UI<Spine.Unity.SkeletonGraphic>("TigerSpine", tiger.gameObject);
            tiger.tigerDialog = UI<TigerDialogs>("TigerDialog", tiger.gameObject);
            tiger.tigerDialog.gameObject.AddComponent<Text>();
            huds.tigerControl = tiger;
            // The same TigerControl instance is shared by the HUD and the camera controller.
            cameraControll.tigerControl = tiger;
        }

        // The obstacles' prefabs the tower's placers load (`Conditions/...`): each a WinCondition of its type, and the
        // game's behaviours the code finds on it (the prisoner's model jumps and puffs, the jails shake, the ring
        // markers say their ring, the flying voodie and the block eater move themselves), wired on the tower's fields
        // as the scene would (ballPrefab: Conditions/Ball).
        static void ConditionPrefabs(TowerControll tower)
        {
            // The IceGenerator prefab carries the star type. Block.isIceGenerator is true when the
            // block's recorded type is ice but its prefab's typeCondition is not ice, which is how
            // this prefab is told apart from the plain Ice one. The two V lasers share the types
            // of their non-V versions.
            var types = new (string, Cond)[] { ("Bubble", Cond.bubble), ("Curtain", Cond.curtain), ("Ball", Cond.ball), ("Clam", Cond.clam), ("Target", Cond.target),
                ("Lego", Cond.lego), ("Mole", Cond.mole), ("HoneyComb", Cond.honeyComb), ("LightSerie", Cond.lightSerie), ("ColorLego", Cond.colorLego),
                ("IceGenerator", Cond.star), ("Ice", Cond.ice), ("Jelly", Cond.jelly), ("Ufo", Cond.ufo), ("MoneyBoxes", Cond.moneyBox),
                ("BBomb", Cond.bbomb), ("ChameleonBlock", Cond.bchameleon), ("RandBlock", Cond.randBlock), ("RandObject", Cond.randObject),
                ("RandBObject", Cond.randBObject), ("Ballon", Cond.ballon), ("BallonGenerator", Cond.ballonGenerator), ("VoodieBallon", Cond.voodieBallon),
                ("VoodieBallonGenerator", Cond.voodieBallonGenerator), ("LaserManual", Cond.laserManual), ("LaserManualV", Cond.laserManual),
                ("LaserAuto", Cond.laserAuto), ("LaserAutoV", Cond.laserAuto), ("Toaster", Cond.toaster), ("SewingMachine", Cond.sewingMachine),
                ("SandClock", Cond.sandClock), ("Secuencer", Cond.secuencer), ("Reward", Cond.reward), ("BlockGenerator", Cond.blockGenerator),
                ("RandomSecuencer", Cond.randomSecuencer), ("Magnet", Cond.magnet), ("Matcher", Cond.matcher), ("PoolColor", Cond.poolColor), ("Pool8", Cond.pool8) };
            // Each of these prefabs gets only a WinCondition with an empty pins array.
            foreach (var (name, type) in types) Condition(name, type);
            Condition("Jail", Cond.jail, go => go.AddComponent<voodieJailBehaviour>());
            Condition("VoodieJail", Cond.voodieJail, go => go.AddComponent<voodieJailBehaviour>());
            Condition("Prisoner_v2", Cond.prisoner, go =>
            {
                var model = UI<Animator>("Model", go).gameObject.AddComponent<JumpAndPuff>();
                // Gives every non-public instance AnimationCurve field of JumpAndPuff its own new
                // empty curve.
                foreach (var f in typeof(JumpAndPuff).GetFields(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).Where(f => f.FieldType == typeof(AnimationCurve)))
                    f.SetValue(model, new AnimationCurve());
            });
            Condition("FliyingNPCVoodie03", Cond.flyingVoodie, go =>
            {
                var npc = go.AddComponent<FliyingNPC>();
                npc.npcModel = UI<Animator>("Model", go).transform;
                npc.actualPosition = UI<Transform>("ActualPosition", go);
                npc.flyPivot = UI("FlyPivot", go);
                npc.deathParticles = UI<Transform>("DeathParticles", go);
                go.AddComponent<BoxCollider>();
            });
            // The ring markers carry only a RingSwapper and no WinCondition, so Tower would not
            // print a letter for them.
            foreach (var side in new[] { "Right", "Left" }) Resources.RegisterPrefab("Conditions/RingSwapMarker" + side, () => new GameObject("RingSwapMarker" + side).AddComponent<RingSwapper>().gameObject);
            // Registers five paths: BlockEater, then BlockEaterBodyA to BlockEaterBodyD.
            foreach (var part in new[] { "", "BodyA", "BodyB", "BodyC", "BodyD" }) Resources.RegisterPrefab("Conditions/BlockEater" + part, () => new GameObject("BlockEater" + part).AddComponent<BlockEater>().gameObject);
            // These overrides cover fields whose names do not yield the registered name by the
            // default rule. For example, bbombPrefab would give "Bbomb", but the prefab is
            // registered as "BBomb".
            var paths = new System.Collections.Generic.Dictionary<string, string> { ["bbombPrefab"] = "BBomb", ["bchameleonPrefab"] = "ChameleonBlock",
                ["moneyBoxPrefab"] = "MoneyBoxes", ["prisonerPrefab"] = "Prisoner_v2", ["flyingVoodiePrefab"] = "FliyingNPCVoodie03",
                ["laserManualPrefabV"] = "LaserManualV", ["laserAutoPrefabV"] = "LaserAutoV", ["ringSwapperRightPrefab"] = "RingSwapMarkerRight", ["ringSwapperLeftPrefab"] = "RingSwapMarkerLeft" };
            // Scans only public Transform fields whose names contain "Prefab", leaving out
            // selectionPrefab. By default the first letter is upper-cased and every "Prefab" is
            // removed: ballPrefab becomes "Ball" and loads "Conditions/Ball". All registrations
            // above must come before this loop loads them.
            foreach (var f in typeof(TowerControll).GetFields().Where(f => f.FieldType == typeof(Transform) && f.Name.Contains("Prefab") && f.Name != "selectionPrefab"))
                f.SetValue(tower, Resources.Load("Conditions/" + (paths.TryGetValue(f.Name, out var path) ? path : char.ToUpper(f.Name[0]) + f.Name.Substring(1).Replace("Prefab", "")), typeof(Transform)));
        }

        /// <summary>
        /// Registers a builder under "Conditions/" + name. The builder adds the WinCondition first,
        /// so an optional extra build step can rely on it being present.
        /// </summary>
        static void Condition(string name, Cond type, Action<GameObject> build = null)
        {
            Resources.RegisterPrefab("Conditions/" + name, () =>
            {
                var condition = new GameObject(name).AddComponent<WinCondition>();
                condition.typeCondition = type;
                condition.pins = new Transform[0];
                build?.Invoke(condition.gameObject);
                return condition.gameObject;
            });
        }

        // `tower`: the grid from the top row down, a colour digit a block: `.` popped, `#` fixed, h v b f a power up
        // (arrow across, arrow up, bomb, fireworks), `@` where a character stands, a letter an obstacle (README).
        // One letter each WinCondition type, in the order of its enum (README lists them).
        const string obstacleLetters = "SpqrFUCOQLKWHYIJPRuMTXZGgaVNDEemxckAnByzlwjt";

        /// <summary>
        /// Prints one line per row from getRen() - 2 down to 0, leaving out the top row. Inside a
        /// cell, later checks override earlier ones: popped or fixed block or colour digit, then
        /// obstacle, then flying voodie, then power up, and '@' last. For example, a colour-2 block
        /// holding power up type 3 under a character prints '@'.
        /// </summary>
        static string Tower()
        {
            var tower = GameControll.instance == null ? null : GameControll.instance.towerControll;
            // Returns "no tower" when there is no GameControll instance, no tower, or no grid yet.
            if (tower == null || tower.blockGrid == null) return "no tower";
            var text = new StringBuilder();
            for (int r = tower.getRen() - 2; r >= 0; r--)
            {
                // Each row label is padded to two characters, for example " 7:" and "10:".
                text.Append(r.ToString().PadLeft(2)).Append(':');
                for (int c = 0; c < tower.getCol(); c++)
                {
                    var block = tower.blockGrid[r, c].GetComponent<Block>();
                    char cell = block.open || block.isDetached ? '.' : block.staticBlock ? '#' : (char)('0' + block.color);
                    var condition = block.winConditionInstance != null ? block.winConditionInstance : tower.getBubble(r, c) ?? tower.getCurtain(r, c);
                    // The letter is the one at the enum's integer value, so obstacleLetters must
                    // stay in the enum's order.
                    if (condition != null) cell = obstacleLetters[(int)condition.GetComponent<WinCondition>().typeCondition];
                    if (GameControll.instance.typeGameplay != GameControll.gamplayType.Conquer && tower.flyingVoodieIn(r, c, null)) cell = 'F';
                    // Power up types 1 to 4 map to "h", "v", "b" and "f" through type - 1.
                    if (block.powerUpInstance != null) cell = "hvbf"[block.powerUpInstance.GetComponent<blockPowerUp>().powerUpType - 1];
                    if (tower.NpcChars != null && tower.NpcChars.Any(n => n != null && n.GetComponent<NPC>().ren == r && n.GetComponent<NPC>().col == c)) cell = '@';
                    text.Append(' ').Append(cell);
                }
                text.AppendLine();
            }
            // TrimEnd removes the newline after the last row.
            return text.ToString().TrimEnd();
        }

        // The block at `R,C` of the level's tower grid (for `tap`).
        static GameObject GridBlock(string name)
        {
            var tower = GameControll.instance == null ? null : GameControll.instance.towerControll;
            // Returns null when there is no level tower. Otherwise the name is resolved by Cell.
            return tower == null ? null : Cell(tower.blockGrid, name);
        }

        // The cell `R,C` of a grid (the level's tower or the prototype's), null when the name is no cell of it.
        static T Cell<T>(T[,] grid, string name) where T : class
        {
            // "3,12" gives row 3, column 12. A name without exactly one comma, with a part that is
            // not an integer, or with a negative or out-of-range index gives null. int.TryParse
            // also accepts surrounding spaces, as in "3, 12".
            var rc = name.Split(',');
            return grid == null || rc.Length != 2 || !int.TryParse(rc[0], out int r) || !int.TryParse(rc[1], out int c)
                || r < 0 || c < 0 || r >= grid.GetLength(0) || c >= grid.GetLength(1) ? null : grid[r, c];
        }

        // A block of the pool: the mesh and the points the characters, particles and marks use, on the outer face.
        static void NewBlock(Transform tower, int color)
        {
            // Each block is created as a child of the tower and tagged "Block", using the same
            // false third argument as the hidden windows. Its colour sets both color and
            // originalColor, so toPool files it back by that colour.
            var go = UI("Block", tower.gameObject, false);
            go.tag = "Block";
            var block = go.AddComponent<Block>();
            block.color = block.originalColor = color;
            // Point offsets z outward from the face: an extra of 0.1 gives local z -0.65.
            Transform Point(string name, float x, float y, float z)
            {
                var t = UI(name, go).transform;
                t.localPosition = new Vector3(x, y, -towerRadius - z);
                return t;
            }
            // The mesh and most points sit at half a row, y 0.105. jumpPointC and winPoint sit at
            // the block's top, 0.21. Block.fixWinPoint later moves winPoint to (ren + 1) *
            // colHeight.
            block.blockMesh = Point("Mesh", 0f, rowHeight / 2, 0f);
            block.blockMesh.gameObject.AddComponent<MeshRenderer>();
            block.walkPoint = Point("WalkPoint", 0f, 0f, 0.05f);
            block.climbPointC = Point("ClimbPointC", 0f, rowHeight / 2, 0.05f);
            block.climbPointL = Point("ClimbPointL", -0.1f, rowHeight / 2, 0.05f);
            block.climbPointR = Point("ClimbPointR", 0.1f, rowHeight / 2, 0.05f);
            block.jumpPoint = Point("JumpPoint", 0f, rowHeight / 2, 0.1f);
            block.jumpPointC = Point("JumpPointC", 0f, rowHeight, 0.05f);
            block.winPoint = Point("WinPoint", 0f, rowHeight, 0f);
            block.spawnPoint = Point("SpawnPoint", 0f, 0f, 0.1f);
            block.decalPoint = Point("Decal", 0f, rowHeight / 2, 0.01f);
            block.particleSpawnPoint = Point("ParticleSpawnPoint", 0f, rowHeight / 2, 0.1f);
        }

        // A climbing character: the model carries the collider the win and kill boxes catch.
        static void NewNPC(GameObject go, NPC.npcType type)
        {
            var npc = go.AddComponent<NPC>();
            npc.typeNpc = type;
            npc.speed = 0.05f;
            npc.npcModel = UI<Transform>("Model", go);
            // The tag and the collider are on the model, not on the root, because the win and kill
            // boxes catch the model.
            npc.npcModel.tag = "NPC";
            var collider = npc.npcModel.gameObject.AddComponent<BoxCollider>();
            // The collider is a cube 0.1 on each side.
            collider.size = Vector3.one * 0.1f;
            npc.npcModel.gameObject.AddComponent<Animator>();
            npc.npcModel.gameObject.AddComponent<SWS.splineMove>();
            npc.actualPosition = UI<Transform>("ActualPosition", go);
        }

        // A trigger box around the tower at height y under `parent`.
        static T Trigger<T>(string name, GameObject parent, float y) where T : Component
        {
            var box = UI<BoxCollider>(name, parent);
            box.isTrigger = true;
            // A box 3 wide and 3 deep spans the tower's 0.55 radius all round, and is one row
            // tall.
            box.size = new Vector3(3f, rowHeight, 3f);
            box.transform.localPosition = new Vector3(0f, y, 0f);
            return box.gameObject.AddComponent<T>();
        }

        // The TNT's blast: five hidden blocks that it throws out, each from an escape point to the next.
        static void Tnt(GameObject go)
        {
            var blast = go.AddComponent<tnt>();
            // Creates five children named name0 to name4. The escape points start active and the
            // thrown blocks start inactive.
            Transform[] Points(string name, bool active) => Enumerable.Range(0, 5).Select(i => UI(name + i, go, active).transform).ToArray();
            (blast.escapePoints, blast.escapePoints2, blast.blocks) = (Points("Escape", true), Points("EscapeEnd", true), Points("Block", false));
        }

        static Transform Prefab(string name, Action<GameObject> build)
        {
            // The builder is registered under "Level/" + name and loaded back at once, so the
            // returned Transform comes from the registry's load.
            Resources.RegisterPrefab("Level/" + name, () => { var go = new GameObject(name); build(go); return go; });
            return ((GameObject)Resources.Load("Level/" + name, typeof(GameObject))).transform;
        }

        // Four goal slots, each an icon and the count left.
        static Transform Goals(string name, GameObject parent)
        {
            var goals = UI<HintsManager>(name, parent);
            // Builds four slots, named from name1 to name4, each with an icon image and a count
            // label.
            goals.m_hintsArray = Enumerable.Range(1, 4).Select(i =>
            {
                var hint = UI<Hint>(name + i, goals.gameObject);
                hint.icon = UI<Image>(name + i + "Icon", hint.gameObject);
                hint.counter = Label(name + i + "Count", hint.gameObject);
                return hint;
            }).ToArray();
            return goals.transform;
        }

        // A power up's button: its count, icon, lock, free-time texts and selection marks.
        static Transform PowerUpButton(string name, GameObject parent, UnityEngine.Events.UnityAction action)
        {
            var button = Button(name, parent, action);
            button.gameObject.AddComponent<ProceduralImage>();
            button.gameObject.AddComponent<Outline>().enabled = false;
            // These child names are the ones BuildLevel's Find calls look up, each the button's
            // name plus a suffix.
            Label(name + "Count", button.gameObject);
            UI<Image>(name + "Icon", button.gameObject);
            UI(name + "Lock", button.gameObject, false);
            Label(name + "Free", button.gameObject);
            Label(name + "FreeTimer", button.gameObject);
            UI(name + "Selection", button.gameObject, false);
            UI<Image>(name + "SelectionFB", button.gameObject);
            return button.transform;
        }

        /// <summary>
        /// The text defaults to empty unless given.
        /// </summary>
        static Text Label(string name, GameObject parent, string text = "")
        {
            var label = UI<Text>(name, parent);
            label.text = text;
            return label;
        }

        /// <summary>
        /// Uses only the first five items. An array shorter than five throws
        /// IndexOutOfRangeException, and any items after the fifth are ignored.
        /// </summary>
        static (T, T, T, T, T) Each<S, T>(S[] items, Func<S, T> pick) => (pick(items[0]), pick(items[1]), pick(items[2]), pick(items[3]), pick(items[4]));
    }
}
