using System;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

namespace ConsoleAppDesarrollo
{
    // The game's start: does Unity's part. It registers the scenes in build order, loads scene 0 and then
    // reads typed commands from standard input (run S, click NAME, tap NAME, drag DX DY, turn ORIENTATION, show,
    // quit), running frames only when told.
    partial class Program
    {

        public Program()
        {
        }

        static void Main(string[] args)
        {
            if (args.Length > 0) Application.persistentDataPath = args[0];
            RegisterScenes();
            // The scene to start in, as the editor plays the scene that is open; else scene 0, as the player does.
            if (args.Length > 1) SceneManager.LoadScene(args[1]);
            else SceneManager.LoadScene(0);
            string line;
            while (!Application.quitRequested && (line = Console.ReadLine()) != null)
            {
                var parts = line.Trim().Split(new[] { ' ' }, 2, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0) continue;
                if (parts[0] == "quit") break;
                // What a touch or click sets off may throw: Unity logs it and the game goes on.
                try { Console.WriteLine(Command(parts[0], parts.Length > 1 ? parts[1] : "")); }
                catch (Exception e) { Debug.LogException(e); }
            }
            Engine.Broadcast("OnApplicationQuit");
            PlayerPrefs.Save();
        }

        internal static string Command(string verb, string arg)
        {
            switch (verb)
            {
                case "run":
                    Engine.Run(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture));
                    return "time " + Time.time.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture);
                case "click":
                    var button = Active(arg)?.GetComponent<Button>();
                    if (button == null && GUI.labels.Contains(arg)) { GUI.Press(arg); return "pressed " + arg; }
                    if (button == null) return "no active button " + arg;
                    if (!button.IsInteractable()) return arg + " is not interactable";
                    // A button in a window at scale zero is not on the screen: a finger cannot press it.
                    if (button.transform.lossyScale == Vector3.zero) return arg + " is not on the screen";
                    button.onClick.Invoke();
                    return "clicked " + arg;
                case "tap":
                    return Tap(arg);
                case "drag":
                    return Drag(arg);
                case "turn":
                    return Turn(arg);
                case "tower":
                    return PrototypeTower() ?? Tower();
                case "show":
                    return string.Join(Environment.NewLine, new[] { "scene: " + SceneManager.GetActiveScene().name }.Concat(
                        UnityEngine.Object.FindObjectsOfType<Text>().Where(t => t.isActiveAndEnabled).Select(t => t.name + ": " + t.text)).Concat(
                        UnityEngine.Object.FindObjectsOfType<TextMesh>().Select(t => t.name + ": " + t.text)).Concat(
                        UnityEngine.Object.FindObjectsOfType<Slider>().Where(s => s.isActiveAndEnabled).Select(s => s.name + ": " + s.value + "/" + s.maxValue)));
                default:
                    return "commands: run S, click NAME, tap NAME, drag DX DY, turn ORIENTATION, show, tower, quit";
            }
        }

        // The active GameObject named NAME, or found by the path A/B/C.
        internal static GameObject Active(string name) => UnityEngine.Object.FindObjectsOfType<Transform>().Select(t => t.gameObject)
            .FirstOrDefault(g => Path(g) == name || Path(g).EndsWith("/" + name));

        static string Path(GameObject g) => g.transform.parent == null ? g.name : Path(g.transform.parent.gameObject) + "/" + g.name;

        internal static void RegisterScenes()
        {
            SceneManager.Register("Splash", () =>
            {
                new GameObject("SplashScreen").AddComponent<SplashScreen>();
                var version = UI<Text>("Version", new GameObject("Canvas"));
                version.text = Application.version;
                new GameObject("VersionDB").AddComponent<VersionDB>().version = version;
                // The China release's persistent objects: "Launch" with what hands out purchases and the pay
                // bridges (NativeManager keeps it across scenes; PaySystem, started last, answers Android),
                // the Android bridge and QuickSDK's listener.
                if (GameObject.Find("Launch") == null)
                {
                    var launch = new GameObject("Launch");
                    launch.AddComponent<GameData>();
                    launch.AddComponent<Martian.NativeManager>();
                    launch.AddComponent<Martian.PaySystem>();
                }
                // The game's persistent controllers: GameControll with its data, sounds and the lives director.
                if (GameControll.instance == null)
                {
                    var game = new GameObject("GameControll");
                    game.AddComponent<DataBase>();
                    game.AddComponent<AudioSource>();
                    game.AddComponent<SoundControll>();
                    game.AddComponent<GameControll>().allowDataCollection = true;
                    // The lives' buttons are the map's, found by their tags when it loads: none until then.
                    TakeTime lives = null;
                    Engine.Build(() => lives = new GameObject("LifesDirector").AddComponent<TakeTime>());
                    lives.btnBuyLives = lives.btnWatchVideo = null;
                }
                Martian.MonoSingleton<Martian.NativeControl>.GetInstance();
                Martian.QuickManager.shareInstance();
                // The special event's clock, kept across scenes as the lives' one (each scene it runs through has a
                // copy that hands it that scene's timers), and Game Center's sign-in.
                new GameObject("TimerSpecialEvent").AddComponent<TimerSpecialEvent>();
                new GameObject("GameCenterManager").AddComponent<GameCenterManager>();
            });
            SceneManager.Register("IntroGame", () =>
            {
                new GameObject("FriendsManager").AddComponent<FriendsManager>();
                var canvas = new GameObject("Canvas");
                var loading = UI<Loading>("Loading", canvas);
                var play = Button("PlayButton", canvas, loading.click);
                UI<Text>("Text", play.gameObject).text = "Play";
                // The China release's sign-in: its answer lets the player in through LoadingGameControll.
                new GameObject("LoadingGameControll").AddComponent<LoadingGameControll>().loading = loading;
                var signIn = UI<Button>("SignInButton", canvas);
                signIn.onClick.AddListener(signIn.gameObject.AddComponent<ExampleLogin>().login);
                UI<Loader>("Loader", canvas);
                IntroExtras(canvas);
            });
            SceneManager.Register("Map", BuildMap);
            SceneManager.Register("Level", BuildLevel);
            SceneManager.Register("MapSpecialEvent", BuildMapSpecialEvent);
            SceneManager.Register("s", BuildEasterEgg);
            SceneManager.Register("Prototype", BuildPrototype);
        }

        // What the map's windows and the around-the-levels parts add to the scenes (Program.Windows.cs, Program.Daily.cs).
        static partial void IntroExtras(GameObject canvas);

        // The builders' pieces: a child of `parent` (inactive when told), a UI element carrying the component T, a
        // button that calls `action` (with its label under it when given), a window hidden at scale zero that its
        // WindowAnimation shows (the window queue finds it by its tag), a private [SerializeField] field set as
        // Unity's serializer would.
        static GameObject UI(string name, GameObject parent, bool active = true)
        {
            var go = new GameObject(name);
            go.transform.SetParent(parent.transform, false);
            go.SetActive(active);
            return go;
        }

        static T UI<T>(string name, GameObject parent) where T : Component => UI(name, parent).AddComponent<T>();

        static Button Button(string name, GameObject parent, UnityEngine.Events.UnityAction action, string label = null)
        {
            var button = UI<Button>(name, parent);
            button.onClick.AddListener(action);
            if (label != null) UI<Text>(name + "Label", button.gameObject).text = label;
            return button;
        }

        static WindowAnimation Window(string name, GameObject parent, string tag = "Untagged")
        {
            var window = UI<WindowAnimation>(name, parent);
            window.tag = tag;
            window.transform.localScale = Vector3.zero;
            return window;
        }

        static void SetField(object target, string field, object value)
            => target.GetType().GetField(field, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).SetValue(target, value);

    }
}
