/*
 * Stores game progress in a SQLite database file under Application.persistentDataPath, seeded on
 * first use from a bundled copy in StreamingAssets. Most public methods first call openConnection,
 * which copies that file only when no persistent copy exists yet. They then rebuild the shared
 * static conn_db string, open a fresh SqliteConnection, run their statement and close everything
 * before returning. Readers return a default (0 or an empty string) when no row matches and keep
 * the last row read when several do. DeleteBD and DeleteBD2 instead overwrite the persistent file
 * unconditionally, replacing saved progress with bundled contents.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;
using System.IO;

public class SQLiteQueriesClass
{
	/// <summary>
	/// Connection string in "URI=file:&lt;path&gt;" form pointing at the database under
	/// persistentDataPath; every method reassigns it just before opening, so its value carries
	/// nothing from one call to the next.
	/// </summary>
	private static string conn_db;

	internal static void addParameter(IDbCommand command, string name, string value)
	{
		IDbDataParameter parameter = command.CreateParameter();
		parameter.ParameterName = name;
		parameter.Value = value ?? "";
		command.Parameters.Add(parameter);
	}

	///<summary>
	///     This allows to perform insert, delete, update and alter queries                                                         
	///</summary>
	public static void InsertQuery(string query)
	{
		// Runs the caller's SQL text verbatim on a fresh connection, so any values must already be
		// embedded in the string. openConnection runs first so that the persistent file is seeded
		// before SQLite opens that path, since SQLite would otherwise create an empty file there
		// with none of the expected tables.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn;
		IDbCommand dbcmd;
		string sqlQuery;
		dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		dbcmd = dbconn.CreateCommand();
		sqlQuery = query;
		dbcmd.CommandText = sqlQuery;
		// ExecuteReader is used even though no rows are expected; the reader is closed at once
		// because nothing is read from it.
		IDataReader reader = dbcmd.ExecuteReader();
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		dbconn.Close();
	}

	/// <summary>
	/// Opens no connection despite its name: it only seeds persistentDataPath with the bundled
	/// database when no copy is there, and leaves an existing copy, with its saved progress,
	/// untouched.
	/// </summary>
	private static void openConnection()
	{
		string filepath = Path.Combine(Application.streamingAssetsPath, "towertroopers_db.sqlite");
		if (!File.Exists(Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString()))
		{
			// On Android the StreamingAssets path points inside the compressed application
			// package, which File APIs cannot read, so the bytes are fetched with WWW instead;
			// other platforms copy the file directly.
			if (Application.platform == RuntimePlatform.Android)
			{
				WWW loadDB = new WWW(filepath);  // this is the path to your StreamingAssets in android
				// Spins until the download has finished so that the complete byte array is
				// available before it is written out.
				while (!loadDB.isDone) { }
				// then save to Application.persistentDataPath
				File.WriteAllBytes(Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), loadDB.bytes);
			}
			else
			{
				// The overwrite flag is true, but this branch is only reached when the destination
				// file does not exist.
				File.Copy(filepath, Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), true);
			}
		}

	}

	/// <summary>
	/// Performs the same first-run seeding as openConnection: the bundled database is copied only
	/// when the persistent file is missing, and existing data is left as it is.
	/// </summary>
	public static void cleanDB()
	{
		string filepath = Path.Combine(Application.streamingAssetsPath, "towertroopers_db.sqlite");
		if (!File.Exists(Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString()))
		{

			if (Application.platform == RuntimePlatform.Android)
			{
				WWW loadDB = new WWW(filepath);  // this is the path to your StreamingAssets in android
				while (!loadDB.isDone) { }
				// then save to Application.persistentDataPath
				File.WriteAllBytes(Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), loadDB.bytes);
			}
			else
			{
				File.Copy(filepath, Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), true);
			}

		}
	}
	public static void insertaVersion(string version)
	{
		openConnection();

		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn;
		IDbCommand dbcmd;
		string sqlQuery;
		dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		dbcmd = dbconn.CreateCommand();
		sqlQuery = "INSERT INTO InfoGame (version,mapPosition) VALUES (@version,0)";
		dbcmd.CommandText = sqlQuery;
		addParameter(dbcmd, "@version", version);
		IDataReader reader = dbcmd.ExecuteReader();
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		dbconn.Close();

	}

	/// <summary>
	/// Returns the greatest version value under the column's sort order, or "" when InfoGame is
	/// empty; because of LIMIT 1 the loop body runs at most once.
	/// </summary>
	public static string getVersion()
	{
		openConnection();
		string resp = "";
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();
		sqlQuery2 = "SELECT version from InfoGame ORDER BY version DESC LIMIT 1";
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		while (reader2.Read())
		{
			resp = reader2.GetString(0);
		}
		reader2.Close();
		reader2 = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
		return resp;
	}

	/// <summary>
	/// Sets mapPosition on every InfoGame row, since the UPDATE has no WHERE clause; for example,
	/// mapPos 3 builds "UPDATE InfoGame SET mapPosition=3".
	/// </summary>
	public static void mapPosition(int mapPos)
	{

		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn;
		IDbCommand dbcmd;
		string sqlQuery;
		dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		dbcmd = dbconn.CreateCommand();
		sqlQuery = "UPDATE InfoGame SET mapPosition=" + mapPos;
		dbcmd.CommandText = sqlQuery;
		IDataReader reader = dbcmd.ExecuteReader();
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		dbconn.Close();
	}

	/// <summary>
	/// Reads mapPosition from every InfoGame row and returns the value of the last row read, or 0
	/// when the table is empty.
	/// </summary>
	public static int GetmapPosition()
	{
		openConnection();
		int resp = 0;
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();
		sqlQuery2 = "SELECT mapPosition FROM InfoGame";
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		while (reader2.Read())
		{
			resp = reader2.GetInt32(0);
		}
		reader2.Close();
		reader2 = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
		return resp;
	}

	/// <summary>
	/// Returns estado for the level row matching the argument, or 0 when no row matches; if several
	/// rows match, the last one read wins. For example, level 4 builds "SELECT estado from level
	/// where level = 4".
	/// </summary>
	public static int getStatusLevel(int level)
	{
		int estado = 0;

		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();
		sqlQuery2 = "SELECT estado from level where level = " + level;
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		while (reader2.Read())
		{
			estado = reader2.GetInt32(0);
		}
		reader2.Close();
		reader2 = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
		return estado;
	}


	/// <summary>
	/// Changes estado on matching level rows, with both integers concatenated into the SQL: estado
	/// 2 and level 4 give "UPDATE level Set estado = 2 WHERE level = 4". When no row has that level
	/// nothing is created; insertStatusLevel is the method that adds rows.
	/// </summary>
	public static void setStatusLevel(int estado, int level)
	{
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		dbcmd2 = dbconn2.CreateCommand();
		
		string sqlQuery2 = "UPDATE level Set estado = " + estado + " WHERE level = " + level ;
   
		dbcmd2.CommandText = sqlQuery2;
		IDataReader reader = dbcmd2.ExecuteReader();
		reader.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
	}

	/// <summary>
	/// Creates a level row with stars and end set to 0, the given estado and user fixed to 'user1';
	/// for example, level 5 with estado 1 gives VALUES (5,0,0,1,'user1').
	/// </summary>
	public static void insertStatusLevel(int estado,int level)
	{
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		dbcmd2 = dbconn2.CreateCommand();
		string user = "user1";
		string   sqlQuery2 = "INSERT INTO level (level,stars,end, estado, user) VALUES  (" + level + ",0,0," + estado + ",'" + user + "')";
		dbcmd2.CommandText = sqlQuery2;
		IDataReader reader = dbcmd2.ExecuteReader();
		reader.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
	}

	///<summary>
	///     Unlock Character                                                                 
	///</summary>
	public static void unlockCharacter(string nameChar)
	{
		// Sets unlocked to 1 for the character whose name matches the bound @name; an unknown name
		// updates no rows and raises no error.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn;
		IDbCommand dbcmd;
		string sqlQuery;
		dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		dbcmd = dbconn.CreateCommand();
		sqlQuery = "UPDATE Characters SET unlocked = 1 WHERE name = @name";
		dbcmd.CommandText = sqlQuery;
		addParameter(dbcmd, "@name", nameChar);
		IDataReader reader = dbcmd.ExecuteReader();
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		dbconn.Close();
	}

	///<summary>
	///      This makes a SELECT query of all the levels that are open                                                            
	///</summary>
	public static List<int> SelectLevelsOpen(string query)
	{

		// Runs caller-supplied SELECT text and collects column 0 of each row as an int, in the
		// order the reader returns them; an empty result gives an empty list. The first selected
		// column must hold integers for GetInt32 to succeed.
		List<int> list = new List<int>();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();

		// The seeding below repeats openConnection's logic inline; setting conn_db beforehand has
		// no effect on it because the string is only used once the connection opens.
		string filepath = Path.Combine(Application.streamingAssetsPath, "towertroopers_db.sqlite");
		if (!File.Exists(Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString()))
		{

			if (Application.platform == RuntimePlatform.Android)
			{
				WWW loadDB = new WWW(filepath);  // this is the path to your StreamingAssets in android
				while (!loadDB.isDone) { }
				// then save to Application.persistentDataPath
				File.WriteAllBytes(Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), loadDB.bytes);
			}
			else
			{
				File.Copy(filepath, Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), true);
			}

		}

		IDbConnection dbconn;
		dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		IDbCommand dbcmd;
		IDataReader reader;
		string sqlQuery;
		dbcmd = dbconn.CreateCommand();
		sqlQuery = query;
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		
		while (reader.Read())
		{
			list.Add(reader.GetInt32(0));

		}
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		dbconn.Close();
		dbconn = null;
		return list;
	}

	///<summary>
	///     Get all levels                                                                 
	///</summary>
	public static List<int> getAllLevels()
	{
		// Lists the level number of every row in the level table, in the reader's order with no
		// sorting applied; a level stored twice appears twice.
		List<int> list = new List<int>();
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();
		sqlQuery2 = "SELECT level From level";
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		while (reader2.Read())
		{
			list.Add(reader2.GetInt32(0));
		}
		reader2.Close();
		reader2 = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
		return list;
	}

	///<summary>
	///     Insert Coins                                                               
	///</summary>
	public static void insertCoins(int coins)
	{

		// Inserts a new Wallet row for 'player1' with the given amount, for example coins 250
		// gives VALUES ('player1',250). Earlier rows are kept, so the value getCoins returns
		// depends on which row is read last.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn;
		dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		IDbCommand dbcmd;
		IDataReader reader;
		string sqlQuery;
		dbcmd = dbconn.CreateCommand();
		sqlQuery = "INSERT INTO Wallet (user,cant_coins ) VALUES ('player1'," + coins + ")";
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		dbconn.Close();
	}

	///<summary>
	///     Get Coins                                                                 
	///</summary>
	public static int getCoins()
	{
		// Reads cant_coins from every Wallet row and keeps the last value read; it returns 0 when
		// the wallet is empty, such as after deleteData.
		openConnection();
		int coins = 0;
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();
		sqlQuery2 = "SELECT cant_coins FROM Wallet ";
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		while (reader2.Read())
		{
			coins = reader2.GetInt32(0);
		}
		reader2.Close();
		reader2 = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return coins;
	}

	///<summary>
	///    Get Stars for Each level                                                                
	///</summary>
	public static int getStars(int level)
	{
		// MAX always yields exactly one row, which holds NULL when no level row matches, so
		// IsDBNull is checked before GetInt32 and the result then stays 0.
		openConnection();
		int stars = 0;
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();
		sqlQuery2 = "SELECT MAX(stars) FROM level WHERE level = " + level;
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		while (reader2.Read())
		{
			if (!reader2.IsDBNull(0))
				stars = reader2.GetInt32(0);
		}
		reader2.Close();
		reader2 = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return stars;
	}

	///<summary>
	///     Delete level, power-up and wallet data                                                                    
	///</summary>
	public static void deleteData()
	{

		// Empties the level, PowerUps and Wallet tables in that order through one command object,
		// closing each reader before CommandText is changed and the command runs again. InfoGame
		// and Characters are left alone, so the version, map position, unlocks and character
		// counts survive.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn;
		dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		IDbCommand dbcmd;
		IDataReader reader;
		string sqlQuery;
		dbcmd = dbconn.CreateCommand();
		sqlQuery = "DELETE FROM level";
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		reader.Close();
		sqlQuery = "DELETE FROM PowerUps";
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		reader.Close();
		sqlQuery = "DELETE FROM Wallet";
		dbcmd.CommandText = sqlQuery;
		reader = dbcmd.ExecuteReader();
		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		dbconn.Close();
	}

	///<summary>
	///      Get power                                                              
	///</summary>
	public static int getPower(string power)
	{
		// Returns cant for the power-up whose name matches the bound @name, or 0 when there is no
		// such row.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn;
		dbconn = (IDbConnection)new SqliteConnection(conn_db);
		dbconn.Open();
		IDbCommand dbcmd;
		IDataReader reader;
		string sqlQuery;
		dbcmd = dbconn.CreateCommand();
		int cant = 0;
		sqlQuery = "SELECT cant FROM PowerUps WHERE name = @name";
		dbcmd.CommandText = sqlQuery;
		addParameter(dbcmd, "@name", power);
		reader = dbcmd.ExecuteReader();
		while (reader.Read())
		{
			cant = reader.GetInt32(0);

		}

		reader.Close();
		reader = null;
		dbcmd.Dispose();
		dbcmd = null;
		dbconn.Close();
		dbconn = null;
		return cant;
	}

	///<summary>
	///     insert power into database                                                                   
	///</summary>
	public static void resetPower(int cant, string power)
	{
		// Adds a new PowerUps row with the given count and name, for example cant 3 gives VALUES
		// (3,@name); unlike insertPower it creates a row rather than changing one, so this is the
		// path for a power-up with no row yet.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();
		sqlQuery2 = "INSERT INTO PowerUps (cant,name) VALUES (" + cant + ",@name)";
		dbcmd2.CommandText = sqlQuery2;
		addParameter(dbcmd2, "@name", power);
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();
		reader2 = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
	}

	///<summary>
	///     update power in database                                                                   
	///</summary>
	public static void insertPower(int cant, string power)
	{
		// Overwrites cant on PowerUps rows matching the name, for example cant 5 gives "UPDATE
		// PowerUps SET cant =5 WHERE name = @name"; a name with no row stays absent, and getPower
		// then reports it as 0.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();
		sqlQuery2 = "UPDATE PowerUps SET cant =" + cant + " WHERE name = @name";
		dbcmd2.CommandText = sqlQuery2;
		addParameter(dbcmd2, "@name", power);
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();
		reader2 = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
	}

	///<summary>
	///      Get required characters for that level                                                            
	///</summary>
	public static Dictionary<string, int> getRequeriments(int level)
	{
		// Maps each character listed in Requeriments for the level to its required cant, so rows
		// (A, 3) and (B, 1) give two entries. Dictionary.Add throws if one character appears twice
		// for the same level, and a level with no rows gives an empty dictionary.
		Dictionary<string, int> dict = new Dictionary<string, int>();
		openConnection();


		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "SELECT character,cant FROM Requeriments WHERE level =" + level;
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		SqliteDataReader reader = cmd.ExecuteReader();
		while (reader.Read())
		{
			dict.Add(reader.GetString(0), reader.GetInt32(1));
		}
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return dict;
	}

	public static int getRequerimentLevelChar(int level, string charName)
	{
		openConnection();

		int cant;
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "SELECT cant FROM Requeriments WHERE level =" + level + " AND character = @character";
		dbcmd2.CommandText = sqlQuery2;
		addParameter(dbcmd2, "@character", charName);
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);
		conn.Open();
		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		// cmd is a separate command built from the same text, so the parameter has to be bound
		// again; without it @character would have no value on this command.
		addParameter(cmd, "@character", charName);
		SqliteDataReader reader = cmd.ExecuteReader();
		cant = 0;
		while (reader.Read())
		{
			cant = reader.GetInt32(0);
		}
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return cant;
	}

	///<summary>
	///      Get cant from Characters                                                              
	///</summary>
	public static int getCantChars(string charName)
	{
		// Returns Characters.cant for the named character, or 0 when no character has that name.
		int cant = 0;
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "SELECT cant FROM Characters WHERE name = @name";
		dbcmd2.CommandText = sqlQuery2;
		addParameter(dbcmd2, "@name", charName);
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		addParameter(cmd, "@name", charName);
		SqliteDataReader reader = cmd.ExecuteReader();

		while (reader.Read())
		{
			cant = reader.GetInt32(0);
		}
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return cant;
	}

	///<summary>
	///      Get Max Storage of selected Character                                                              
	///</summary>
	public static int getMaxStorage(string charName)
	{
		// Returns Characters.maxStorage for the named character, or 0 when no character has that
		// name.
		int maxStorage = 0;
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "SELECT maxStorage FROM Characters WHERE name = @name";
		dbcmd2.CommandText = sqlQuery2;
		addParameter(dbcmd2, "@name", charName);
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		addParameter(cmd, "@name", charName);
		SqliteDataReader reader = cmd.ExecuteReader();

		while (reader.Read())
		{
			maxStorage = reader.GetInt32(0);
		}
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return maxStorage;
	}

	///<summary>
	///      set Characte new cant                                                              
	///</summary>
	public static void setChar(string charName, int cant)
	{

		// Sets Characters.cant for the named character, for example cant 4 gives "UPDATE
		// Characters SET cant=4 WHERE name=@name"; the value is written as given, with no
		// comparison against getMaxStorage.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "UPDATE Characters SET cant=" + cant + " WHERE name=@name";
		dbcmd2.CommandText = sqlQuery2;
		addParameter(dbcmd2, "@name", charName);
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		addParameter(cmd, "@name", charName);
		SqliteDataReader reader = cmd.ExecuteReader();
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;
	}

	//delete cargador
	public static void DeleteBD()
	{
		// Unlike openConnection, copies the bundled database whether or not a persistent copy
		// exists, replacing all saved progress with the shipped contents.
		string filepath = Path.Combine(Application.streamingAssetsPath, "towertroopers_db.sqlite");
		if (Application.platform == RuntimePlatform.Android)
		{
			WWW loadDB = new WWW(filepath);  // this is the path to your StreamingAssets in android
			while (!loadDB.isDone) { }
			// then save to Application.persistentDataPath
			File.WriteAllBytes(Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), loadDB.bytes);
		}
		else
		{
			File.Copy(filepath, Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), true);
		}
	}


	//delete cargador
	public static void DeleteBD2()
	{
		// Does the same replacement as DeleteBD, but reads from a differently named bundled file
		// ending in _hack while writing to the regular file name, so later queries see that file's
		// contents.
		string filepath = Path.Combine(Application.streamingAssetsPath, "towertroopers_db_hack.sqlite");
		if (Application.platform == RuntimePlatform.Android)
		{
			WWW loadDB = new WWW(filepath);  // this is the path to your StreamingAssets in android
			while (!loadDB.isDone) { }
			// then save to Application.persistentDataPath
			File.WriteAllBytes(Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), loadDB.bytes);
		}
		else
		{
			File.Copy(filepath, Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString(), true);
		}
	}

	///<summary>
	///    get all unlocked characters in database                                                                 
	///</summary>
	public static Dictionary<string, CharClass> getChars()
	{



		// Builds a name-keyed dictionary of CharClass objects for characters with unlocked = 1,
		// filling Name, Cant and CantStorage from name, cant and maxStorage; locked characters are
		// left out entirely instead of appearing with zero counts.
		Dictionary<string, CharClass> dict = new Dictionary<string, CharClass>();
		openConnection();


		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "SELECT name,cant,maxStorage FROM Characters WHERE unlocked = 1";
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		SqliteDataReader reader = cmd.ExecuteReader();
		while (reader.Read())
		{
			CharClass charact = new CharClass();
			charact.Name = reader.GetString(0);
			charact.Cant = reader.GetInt32(1);
			charact.CantStorage = reader.GetInt32(2);
			// The key repeats column 0 so that lookups by character name return the matching
			// object; a duplicate name would make Add throw.
			dict.Add(reader.GetString(0), charact);
		}
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return dict;
	}

	///<summary>
	///    get whether the level is finished                                                                
	///</summary>
	public static int getFinishedLevel(int level)
	{
		// Returns the end value of the matching level row, or 0 when the level has no row.
		int end = 0;
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "SELECT end FROM level WHERE level=" + level;
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		SqliteDataReader reader = cmd.ExecuteReader();
		while (reader.Read())
		{
			end = reader.GetInt32(0);
		}
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return end;
	}

	///<summary>
	///    get cost of Character From Database                                                                
	///</summary>
	public static int getCostoChar(string charname)
	{
		// Returns costo for the named character, or 0 when the name is unknown; SQLite matches
		// table names case-insensitively, so the lowercase name refers to the same Characters
		// table used elsewhere.
		int resp = 0;
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "SELECT costo FROM characters Where name=@name";
		dbcmd2.CommandText = sqlQuery2;
		addParameter(dbcmd2, "@name", charname);
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		addParameter(cmd, "@name", charname);
		SqliteDataReader reader = cmd.ExecuteReader();
		while (reader.Read())
		{
			resp = reader.GetInt32(0);
		}
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return resp;
	}

	///<summary>
	///     Updates each lvl level when it is finished                                                                 
	///</summary>
	public static void updateLevel(int stars, int estado, int ended, int level)
	{
		// Writes end, stars and estado for one level in a single UPDATE, for example stars 3,
		// estado 1, ended 1 and level 5 give "UPDATE level SET end=1,stars=3,estado=1 where
		// level=5". Stars are replaced outright, so a lower count overwrites a higher one.
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "UPDATE level SET end=" + ended + ",stars=" + stars + ",estado=" + estado + " where level=" + level;
		dbcmd2.CommandText = sqlQuery2;
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		SqliteDataReader reader = cmd.ExecuteReader();
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

	}

	///<summary>
	///    check if the character is unlocked                                                                
	///</summary>
	public static int isUnlocked(string character)
	{

		// Returns the stored unlocked value for the named character, which is 1 once
		// unlockCharacter has run for it, and 0 when no character has that name.
		int resp = 0;
		openConnection();
		conn_db = "URI=file:" + Application.persistentDataPath + "/" + ("towertroopers_db.sqlite").ToString();
		IDbConnection dbconn2;
		dbconn2 = (IDbConnection)new SqliteConnection(conn_db);
		dbconn2.Open();
		IDbCommand dbcmd2;
		IDataReader reader2;
		string sqlQuery2;
		dbcmd2 = dbconn2.CreateCommand();

		sqlQuery2 = "SELECT unlocked from Characters WHERE name = @name";
		dbcmd2.CommandText = sqlQuery2;
		addParameter(dbcmd2, "@name", character);
		reader2 = dbcmd2.ExecuteReader();
		reader2.Close();

		SqliteConnection conn = new SqliteConnection(conn_db);

		conn.Open();

		SqliteCommand cmd = new SqliteCommand(sqlQuery2, conn);
		addParameter(cmd, "@name", character);
		SqliteDataReader reader = cmd.ExecuteReader();
		while (reader.Read())
		{
			resp = reader.GetInt32(0);
		}
		reader.Close();
		cmd.Dispose();
		conn.Close();
		reader = null;
		dbcmd2.Dispose();
		dbcmd2 = null;
		dbconn2.Close();
		dbconn2 = null;

		return resp;

	}
}
