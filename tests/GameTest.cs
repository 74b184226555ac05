using System;
using System.IO;
using System.Linq;
using ConsoleAppDesarrollo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the engine afresh with the start's scenes registered and its own temp persistentDataPath, a fresh
// Android activity and QuickSDK's record empty.
public abstract class GameTest : IDisposable
{
    /// <summary>
    /// Each test gets a folder of its own, named by a new Guid, so saved data never carries from
    /// one test to the next. Dispose deletes it with all it holds.
    /// </summary>
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));
    protected readonly AndroidJavaObject android = new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");

    /// <summary>
    /// Engine and QuickSDK's instance are shared statics, which is why the assembly runs the tests
    /// one at a time. Reset comes first, so the path, scenes and activity below are set on the
    /// engine the test will use.
    /// </summary>
    protected GameTest()
    {
        Engine.Reset();
        Application.persistentDataPath = dataPath;
        Program.RegisterScenes();
        AndroidJavaClass.currentActivity = android;
        quicksdk.QuickSDK.getInstance().requests.Clear();
        quicksdk.QuickSDK.getInstance().orders.Clear();
    }

    public void Dispose()
    {
        // Reset runs before the delete, and the folder is deleted only if the game created it.
        Engine.Reset();
        if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;
    /// <summary>
    /// The first word is the command and the rest its argument: "drag 100 0" gives "drag" and "100
    /// 0". A line without a space gives an empty argument.
    /// </summary>
    protected static string Command(string line) => Program.Command(line.Split(' ')[0], line.Contains(" ") ? line.Substring(line.IndexOf(' ') + 1) : "");

    // The active object NAME (or path A/B/C), as the start's commands find it; its scale and its Text.
    protected static GameObject Find(string name) => Program.Active(name);
    /// <summary>
    /// Only the x scale is read; windows in these tests count as shown at 1 and hidden at 0. Both
    /// helpers throw when Find gives null.
    /// </summary>
    protected static float Scale(string name) => Find(name).transform.localScale.x;
    protected static string Text(string name) => Find(name).GetComponent<UnityEngine.UI.Text>().text;

    // What the game wrote to standard error while `run` ran.
    protected static string Errors(Action run)
    {
        var log = new StringWriter();
        var error = Console.Error;
        Console.SetError(log);
        // Console.Error is put back in finally, so a run that throws still restores the real
        // stream, and the exception reaches the test.
        try { run(); }
        finally { Console.SetError(error); }
        return log.ToString();
    }

    // What the game sent to Android with this event type, and Android's answer to the object it addresses.
    protected string[] Sent(int type) => android.calls.Where(c => c.method == "recieveMessageFromUnity" && (int)c.args[0] == type)
        .Select(c => (string)c.args[1]).ToArray();

    /// <summary>
    /// FromAndroid(2, "hi") hands {"type":2,"content":"hi"}, with any quotes in the content
    /// escaped. It needs a NativeCtrl object carrying NativeControl.
    /// </summary>
    protected static void FromAndroid(int type, string content) => GameObject.Find("NativeCtrl").GetComponent<Martian.NativeControl>()
        .recieveMessageFromAndroid("{\"type\":" + type + ",\"content\":" + System.Text.Json.JsonSerializer.Serialize(content) + "}");
}
