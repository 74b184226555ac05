using System;
using System.IO;
using ConsoleAppDesarrollo;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts the engine afresh with the start's scenes registered and its own temp persistentDataPath.
public abstract class GameTest : IDisposable
{
    protected readonly string dataPath = Path.Combine(Path.GetTempPath(), "game-test-" + Guid.NewGuid().ToString("N"));

    protected GameTest()
    {
        Engine.Reset();
        Application.persistentDataPath = dataPath;
        Program.RegisterScenes();
    }

    public void Dispose()
    {
        Engine.Reset();
        if (Directory.Exists(dataPath)) Directory.Delete(dataPath, true);
    }

    protected static string Scene => SceneManager.GetActiveScene().name;
    protected static string Command(string line) => Program.Command(line.Split(' ')[0], line.Contains(" ") ? line.Substring(line.IndexOf(' ') + 1) : "");
}
