using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace ConsoleAppDesarrollo
{
    // The level map ("Map") and the special event's map ("MapSpecialEvent"), which is the DLC map: a drum of level
    // buttons that the camera sees from the front, turned by a scrollbar that the touch panel drags; a tap on the
    // panel lets the map find the button under the finger, which opens the level window.
    partial class Program
    {
        static void BuildMap()
        {
            const float degrees = 10.28f, offset = 25.4f;
            // The map pieces that come round on the drum: items unlocked level by level and two cats each.
            for (int n = 1; n <= 32; n++)
            {
                int quad = n - 1;
                Resources.RegisterPrefab("World" + n.ToString("00"), () => MapPiece(quad, degrees, offset));
            }
            Resources.RegisterPrefab("MapGiftCat/CatBuyMap", () =>
            {
                var gift = new GameObject("CatBuyMap");
                gift.AddComponent<BoxCollider>();
                gift.AddComponent<MapCatGiftController>();
                return gift;
            });

            var swiper = new GameObject("SwipeMap").AddComponent<SwipeMap_v4>();
            var map = MapScene(35, degrees, offset, 560);
            swiper.world = map.world;
            swiper.pos1 = map.pos1;
            swiper.botones = map.botones;
            swiper.cam = Camera.main;
            swiper.scrollVert = map.scroll;
            map.scroll.onValueChanged.AddListener(v => swiper.movingY());
            MapTouch(map.touch, EventTriggerType.PointerDown, swiper.ClickDown2);
            MapTouch(map.touch, EventTriggerType.PointerDown, swiper.OneClickDown);
            MapTouch(map.touch, EventTriggerType.PointerUp, swiper.ClickDown);
            swiper.portrait = map.portrait;
            map.portrait.AddComponent<MoveOnPath>().swiper = swiper;
            // Only this map's portrait is tapped (it plays the next level); the DLC map's lets the taps through.
            map.portrait.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.2f);
            // The easter egg, in front of the drum and beside its buttons: ten taps open the level picker "s".
            var egg = new GameObject("eGGameObject");
            egg.transform.position = new Vector3(-1.5f, -3.5f, 7f);
            egg.AddComponent<BoxCollider>();
            swiper.lvlReqWin = map.window;
            swiper.tittleLevelReq = map.title;
            swiper.btnLvlReq = map.play;
            swiper.SoundManager = map.sound;
            swiper.GiftMarker = UI<GiftBoxController>("GiftMarker", map.world).gameObject;
            swiper.SecondGiftMarker = UI<GiftBoxController>("SecondGiftMarker", map.world).gameObject;
            // The gift markers' boxes (lid and box) turn to face the camera as the drum turns.
            swiper.giftsControllersCamera = new[] { swiper.GiftMarker, swiper.SecondGiftMarker }.Select(marker =>
            {
                var box = marker.AddComponent<AnimationGift>();
                box.tapa = UI<Image>("Tapa", marker).gameObject;
                box.caja = UI<Image>("Caja", marker).gameObject;
                return marker.AddComponent<GiftsLookAtCamera>();
            }).ToArray();
            MapDecorations(map.world);
            swiper.TutorialController = new GameObject("TutorialController").AddComponent<ShowButtonUI>();
            for (int i = 1; i <= 16; i++)
                swiper.WorldParticules.Add(UI("WorldParticles" + i.ToString("00"), swiper.gameObject, false));

            MapWindows();
            MapDaily();
        }

        static void BuildMapSpecialEvent()
        {
            var swiper = new GameObject("SwipeMap").AddComponent<SwipeMap_SpecialLeveles>();
            var map = MapScene(25, 14.4f, 50.4f, 25);
            swiper.world = map.world;
            swiper.pos1 = map.pos1;
            swiper.botones = map.botones;
            swiper.cam = Camera.main;
            swiper.scrollVert = map.scroll;
            map.scroll.onValueChanged.AddListener(v => swiper.movingY());
            MapTouch(map.touch, EventTriggerType.PointerDown, swiper.ClickDown2);
            MapTouch(map.touch, EventTriggerType.PointerDown, swiper.OneClickDown);
            MapTouch(map.touch, EventTriggerType.PointerUp, swiper.ClickDown);
            swiper.portrait = map.portrait;
            map.portrait.AddComponent<MoveOnPathDLC>();
            swiper.lvlReqWin = map.window;
            swiper.tittleLevelReq = map.title;
            swiper.btnLvlReq = map.play;
            swiper.SoundManager = map.sound;
            swiper.GiftMarker = UI<GiftBoxController>("GiftMarker", map.world).gameObject;
            swiper.closeTab = UI<OpenTab>("SettingsTab", map.canvas).gameObject;
            Button("BackButton", map.canvas, map.canvas.AddComponent<TestBack>().clickBack);

            SpecialEventExtras();
        }

        // The drum's animated art: the map's characters (each a Spine skeleton that idles and now and then acts), the
        // shark and the penguin that jump to their waypoints and back, an unlocked cat, and the electric pulsar.
        static void MapDecorations(GameObject drum)
        {
            var character = UI<SkeletonAnimation>("MapCharacter", drum);
            var idling = character.gameObject.AddComponent<SpineMapAnimations>();
            (idling.SpineChar, idling.AnimTime, idling.AnimProbability, idling.WaitTime) = (character, 2f, 5, 3f);
            var character2 = UI<SkeletonAnimation>("MapCharacter2", drum);
            var acting = character2.gameObject.AddComponent<SpineMapAnimations_v2>();
            (acting.SpineChar, acting.IdleName, acting.ActionName, acting.AnimTime, acting.AnimProbability, acting.WaitTime) = (character2, "Idle", "Action 01", 2f, 5, 3f);
            acting.particleSys = UI<ParticleSystem>("MapCharacter2Particles", character2.gameObject);
            var shark = UI<SkeletonAnimation>("Shark", drum);
            var swim = shark.gameObject.AddComponent<SpineSharkAnimations>();
            (swim.SpineChar, swim.duration, swim.AnimTime, swim.altura, swim.AnimProbability) = (shark, 2f, 1f, 1f, 5);
            swim.posfinal = UI("SharkWaypoint", drum).transform;
            swim.posfinal.localPosition = new Vector3(2f, 0f, 0f);
            var penguin = UI<SkeletonAnimation>("Penguin", drum);
            var walk = penguin.gameObject.AddComponent<SpineWaypointController>();
            (walk.SpineChar, walk.duration, walk.altura, walk.AnimProbability, walk.WaitTime) = (penguin, 1f, 1f, 10, 2f);
            walk.posfinal = UI("PenguinWaypoint", drum).transform;
            walk.posfinal.localPosition = new Vector3(2f, 0f, 0f);
            var cat = UI<CatsUnlock>("UnlockedCat", drum);
            SetField(cat, "catSkeleton", UI<SkeletonAnimation>("CatSpine", cat.gameObject));
            UI<Pulsar>("Pulsar", drum).particleElectric = UI("ElectricParticles", drum, false);
        }

        // The map's hooks: its windows (Program.Windows.cs), then the daily reward, jar, lives and boosters
        // (Program.Daily.cs), and the special event's progress (Program.Daily.cs).
        static partial void MapWindows();
        static partial void MapDaily();
        static partial void SpecialEventExtras();

        // What a map's swiper is wired to.
        internal class MapParts
        {
            public GameObject world, pos1, botones, portrait, canvas, window, play, sound;
            public Text title;
            public Scrollbar scroll;
            public EventTrigger touch;
        }

        // The camera, the drum with its `buttons` level buttons `degrees` apart (the first `offset` degrees ahead,
        // so that the drum turned to a level brings its button to the front), the portrait, the touch panel that
        // drags the scrollbar over `levels` levels of 100 pixels each, the level window and the map's sounds.
        internal static MapParts MapScene(int buttons, float degrees, float offset, int levels)
        {
            var map = new MapParts();
            var camera = new GameObject("Main Camera") { tag = "MainCamera" };
            camera.AddComponent<Camera>();
            camera.transform.position = new Vector3(0f, 0f, 15f);
            camera.transform.rotation = Quaternion.Euler(0f, 180f, 0f);

            map.world = new GameObject("World");
            map.pos1 = UI("Pos1", map.world);
            map.botones = UI("Botones", map.world);
            for (int i = 0; i < buttons; i++)
            {
                string id = (i + 1).ToString("00");
                var button = UI("WoolyBlast_Button" + id, map.botones);
                button.transform.localRotation = Quaternion.Euler(offset - (i + 1) * degrees, 0f, 0f);
                button.transform.localPosition = button.transform.localRotation * new Vector3(0f, 0f, 5f);
                button.AddComponent<MeshFilter>();
                button.AddComponent<BoxCollider>().size = new Vector3(0.8f, 0.8f, 0.2f);
                UI<TextMesh>("Number" + id, button);
                var slots = UI("Stars", button);
                for (int s = 1; s <= 3; s++)
                {
                    var slot = UI("StarSlot" + s, slots);
                    slot.AddComponent<SpriteRenderer>();
                    UI("Star", slot, false);
                }
            }
            map.portrait = UI("MapPortrait", map.world);

            map.canvas = new GameObject("MapCanvas");
            map.canvas.AddComponent<Canvas>();
            var panel = UI<ScrollRect>("TouchPanel", map.canvas);
            var screen = (RectTransform)panel.transform;
            screen.position = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
            screen.sizeDelta = new Vector2(Screen.width, Screen.height);
            panel.content = (RectTransform)UI("Content", panel.gameObject).transform;
            panel.content.sizeDelta = new Vector2(Screen.width, Screen.height + levels * 100f);
            map.touch = panel.gameObject.AddComponent<EventTrigger>();
            map.scroll = panel.verticalScrollbar = UI<Scrollbar>("Scrollbar", map.canvas);

            // The level window, hidden at scale zero: title, goals, stars, the chain on the next level, the
            // boosters (child 4), and its play and close buttons.
            var window = UI("LevelWindow", map.canvas);
            window.transform.localScale = Vector3.zero;
            var animation = window.AddComponent<WindowAnimation>();
            var conditions = window.AddComponent<SetConditions>();
            map.window = window;
            map.title = UI<Text>("Title", window);
            conditions.conditions = UI<HintsManager>("Goals", window);
            conditions.conditions.m_hintsArray = new Hint[4];
            for (int i = 0; i < 4; i++)
            {
                var hint = conditions.conditions.m_hintsArray[i] = UI<Hint>("Goal" + (i + 1), conditions.conditions.gameObject);
                hint.counter = hint.gameObject.AddComponent<Text>();
                hint.icon = UI<Image>("Icon", hint.gameObject);
            }
            var stars = UI("Stars", window);
            conditions.stars = new GameObject[3];
            for (int i = 0; i < 3; i++)
                conditions.stars[i] = UI<Image>("Star" + (i + 1), stars).gameObject;
            conditions.chain = UI("Chain", window, false).AddComponent<ChainController>();
            Button("UnlockButton", conditions.chain.gameObject, conditions.chain.UnlockLevel);
            UI<PowerUpActivation>("Boosters", window);
            var play = UI<Button>("PlayLevel", window);
            var load = play.gameObject.AddComponent<LoadLevel>();
            load.chain = conditions.chain;
            play.onClick.AddListener(load.click);
            map.play = play.gameObject;
            Button("CloseLevel", window, animation.HideWindow);
            conditions.dificultySign = UI("HardLevel", window, false);

            map.sound = new GameObject("SoundManager");
            map.sound.AddComponent<AudioSource>();
            map.sound.AddComponent<MapSoundManager>();
            return map;
        }

        // A map piece (WorldNN): its 18 items, shown as the levels they stand for are won, and two cat pivots. A piece
        // covers half of the drum (the first or the second half of its `degrees`-apart buttons).
        static GameObject MapPiece(int quad, float degrees, float offset)
        {
            var piece = new GameObject("World" + (quad + 1).ToString("00"));
            var unlock = piece.AddComponent<UnlockObjectsInTheMap>();
            unlock.QuaIndex = quad;
            for (int i = 0; i < unlock.MapItems.Length; i++)
            {
                unlock.MapItems[i] = UI("Item" + (i + 1).ToString("00"), piece, false);
                UI("Pivot", unlock.MapItems[i]);
            }
            // The cats stand on the drum's face beside buttons of the piece's half, where a tap reaches them first.
            for (int i = 0; i < unlock.CatPivots.Length; i++)
            {
                unlock.CatPivots[i] = UI("CatPivot" + (i + 1), piece).transform;
                int button = quad % 2 * 18 + 2 + 6 * i;
                unlock.CatPivots[i].localPosition = Quaternion.Euler(offset - button * degrees, 0f, 0f) * new Vector3(i == 0 ? -1.5f : 1.5f, 0f, 5.5f);
            }
            piece.AddComponent<LookAtCameraMapObject>().objectsToLook = unlock.CatPivots;
            // The piece's art that changes: a sign lost once the piece's last level is won, and its drawn cats, hidden
            // by the live ones.
            int lastLevel = quad * unlock.MapItems.Length - (quad + 1) / 2 + unlock.MapItems.Length;
            SetField(piece.AddComponent<ChangingMapSprites>(), "MainItems", new[] { new ChangingMapSprites.MapItem
                { PreLost = UI("PreLost", piece), Lost = UI("Lost", piece, false), UnlockLevel = lastLevel, type = ChangingMapSprites.TypeOfItem.Replaced } });
            SetField(piece.AddComponent<ChangingMapCatSprites>(), "Cats", Enumerable.Range(0, 2).Select(i => new ChangingMapCatSprites.MapCat
                { catIndex = 2 * quad + i, cat = UI<MeshRenderer>("CatSprite" + (i + 1), piece).gameObject }).ToArray());
            return piece;
        }

        internal static void MapTouch(EventTrigger trigger, EventTriggerType id, UnityEngine.Events.UnityAction action)
        {
            var entry = new EventTrigger.Entry { eventID = id };
            entry.callback.AddListener(e => action());
            trigger.triggers.Add(entry);
        }
    }
}
