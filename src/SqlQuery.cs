using UnityEngine;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

///<summary>
///     Levels won with their stars and points: the map's levels (table Levels), the special event's (LevelsSE)
///     and the DLC map's (LevelsDLC), in the same database as SQLiteQueriesClass
///</summary>
public class SqlQuery
{
	internal static IDbConnection openConnection()
	{
		SQLiteQueriesClass.cleanDB();
		string conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		return dbconn;
	}

	///<summary>
	///     First column of the first row as a number, 0 when it is NULL
	///</summary>
	private static int readInt(string sqlQuery)
	{
		IDbConnection dbconn = openConnection();
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		object resp = dbcmd.ExecuteScalar();
		dbcmd.Dispose();
		dbconn.Close();
		return resp == null || resp is System.DBNull ? 0 : System.Convert.ToInt32(resp);
	}

	///<summary>
	///     Highest level won on the map, 0 before the first
	///</summary>
	public static int getMaxLevel()
	{
		return readInt("SELECT MAX(level) FROM Levels");
	}

	public static int getMaxLevelDLC()
	{
		return readInt("SELECT MAX(level) FROM LevelsDLC");
	}

	///<summary>
	///     Stars of a level, 0 when it was not won
	///</summary>
	public static int getStars(int level)
	{
		return readInt("SELECT stars FROM Levels WHERE level = " + level);
	}

	public static int getStarsDLC(int level)
	{
		return readInt("SELECT stars FROM LevelsDLC WHERE level = " + level);
	}

	///<summary>
	///     Best points of a level in a table of won levels (Levels, LevelsSE, LevelsDLC), 0 when it was not won
	///</summary>
	public static int getPoints(string table, int level)
	{
		return readInt("SELECT points FROM " + table + " WHERE level = " + level);
	}

	///<summary>
	///     Stars of a world's levels up to maxLevel
	///</summary>
	public static int getStarsWorld(int world, int maxLevel)
	{
		return readInt("SELECT SUM(stars) FROM Levels WHERE world = " + world + " AND level <= " + maxLevel);
	}

	///<summary>
	///     Stars of all the special event's levels
	///</summary>
	public static int getAllStarsSE()
	{
		return readInt("SELECT SUM(stars) FROM LevelsSE");
	}

	///<summary>
	///     Levels won on the map, each with its world
	///</summary>
	public static Dictionary<int, int> getAvailableLevels()
	{
		Dictionary<int, int> dict = new Dictionary<int, int>();
		IDbConnection dbconn = openConnection();
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = "SELECT level,world FROM Levels";
		IDataReader reader = dbcmd.ExecuteReader();
		while (reader.Read())
		{
			dict.Add(reader.GetInt32(0), reader.GetInt32(1));
		}
		reader.Close();
		dbcmd.Dispose();
		dbconn.Close();
		return dict;
	}

	public static void insertLevel(int level, int stars, int end, int world, int points)
	{
		SQLiteQueriesClass.InsertQuery("INSERT OR REPLACE INTO Levels (level,stars,end,world,points) VALUES (" + level + "," + stars + "," + end + "," + world + "," + points + ")");
	}

	public static void insertLevelSE(int level, int stars, int end, int world, int points)
	{
		SQLiteQueriesClass.InsertQuery("INSERT OR REPLACE INTO LevelsSE (level,stars,end,world,points) VALUES (" + level + "," + stars + "," + end + "," + world + "," + points + ")");
	}

	public static void insertLevelDLC(int level, int stars, int end, int world, int points)
	{
		SQLiteQueriesClass.InsertQuery("INSERT OR REPLACE INTO LevelsDLC (level,stars,end,world,points) VALUES (" + level + "," + stars + "," + end + "," + world + "," + points + ")");
	}

	///<summary>
	///     New stars and points of a level won again with more points
	///</summary>
	public static void updateLevel(int stars, int points, int level)
	{
		SQLiteQueriesClass.InsertQuery("UPDATE Levels SET stars=" + stars + ",points=" + points + " WHERE level=" + level);
	}

	public static void updateLevelSE(int stars, int points, int level)
	{
		SQLiteQueriesClass.InsertQuery("UPDATE LevelsSE SET stars=" + stars + ",points=" + points + " WHERE level=" + level);
	}

	public static void updateLevelDLC(int stars, int points, int level)
	{
		SQLiteQueriesClass.InsertQuery("UPDATE LevelsDLC SET stars=" + stars + ",points=" + points + " WHERE level=" + level);
	}
}
