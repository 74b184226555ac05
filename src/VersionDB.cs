/*
 * On first run, clears the SQLite database and marks the install; then stores the version label's
 * text when no version is recorded.
 */
using UnityEngine;
using UnityEngine.UI;

public class VersionDB : MonoBehaviour
{
	public Text version;

	void Start ()
    {
		if(PlayerPrefs.GetInt("firsttimeingame") == 1 || PlayerPrefs.GetInt("firsttimeingame") == 0)
        {
			SQLiteQueriesClass.DeleteBD();
			PlayerPrefs.SetInt("firsttimeingame", 2);
		}

		if(SQLiteQueriesClass.getVersion() == "")
        {
			SQLiteQueriesClass.insertaVersion(version.text);
		}

		
	}

	void Update ()
    {

	}
}
