using System.IO;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class SaveDataTests : GameTest
{
    [Fact]
    public void FirstStartCopiesTheDatabaseAndStampsItsVersionOnly()
    {
        SceneManager.LoadScene(0);
        Engine.Step();
        Assert.True(File.Exists(Path.Combine(dataPath, "towertroopers_db.sqlite")));
        Assert.Equal("1.0", SQLiteQueriesClass.getVersion());
        SqlQuery.insertLevel(1, 3, 1, 1, 700);

        // The second start, on the same persistentDataPath, of a newer version.
        Engine.Reset();
        Application.version = "2.0";
        try
        {
            Application.persistentDataPath = dataPath;
            ConsoleAppDesarrollo.Program.RegisterScenes();
            SceneManager.LoadScene(0);
            Engine.Step();
        }
        finally { Application.version = "1.0"; }
        Assert.Equal(1, SqlQuery.getMaxLevel());
        Assert.Equal("1.0", SQLiteQueriesClass.getVersion());
    }
}
