using UnityEngine;
using System.Collections.Generic;
using System.Data;
using Mono.Data.Sqlite;

///<summary>
///     The map's queue of windows (table Stack): each tag has a priority (1 shows first), whether it waits to be
///     shown, and the levels "a,b" and dates "MM,dd,yy-MM,dd,yy" that make it show ("0" when it has none)
///</summary>
public class StackSQL
{

	// The rows of the stack's version 19 (PlayerPrefs "VersionDBStack"): tag, priority, available, checkLvl, checkDate, levels, dates.
	// The windows whose show case checks its own condition (LifeWindow, RateUs, Endless, WindowOffer) wait from the start;
	// the special event's windows and the season sale show between the event's dates (LoadDays)
	private static readonly string[] windows =
	{
		"('StarBottle',1,0,0,0,'0','0')",
		"('Store',2,0,1,0,'7,14,21,48,62,109,160','0')",
		"('LifeWindow',3,1,0,0,'0','0')",
		"('SE_win',4,0,0,1,'0','09,06,18-09,16,18')",
		"('SE_win2',5,0,0,1,'0','09,06,18-09,16,18')",
		"('RateUs',6,1,0,0,'0','0')",
		"('SeasonSale',7,0,0,1,'0','09,06,18-09,16,18')",
		"('Get_giftlvl',8,0,1,0,'6,17,35,52,70,87,105,122,140,157,175,192,210,227,245,262,280,297,315,332,350,367,385,402,420,437,455,472,490,507,525,542,560','0')",
		"('Endless',9,1,0,0,'0','0')",
		"('DeepLink',10,0,0,0,'0','0')",
		"('Daily_reward7',11,0,0,0,'0','0')",
		"('WindowOffer',12,1,0,0,'0','0')"
	};

	private static void execute(string sqlQuery, string tag)
	{
		IDbConnection dbconn = SqlQuery.openConnection();
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		SQLiteQueriesClass.addParameter(dbcmd, "@tag", tag);
		dbcmd.ExecuteNonQuery();
		dbcmd.Dispose();
		dbconn.Close();
	}

	///<summary>
	///     Every row of the query, each as its columns' text
	///</summary>
	private static List<List<string>> select(string sqlQuery, string tag)
	{
		List<List<string>> rows = new List<List<string>>();
		IDbConnection dbconn = SqlQuery.openConnection();
		IDbCommand dbcmd = dbconn.CreateCommand();
		dbcmd.CommandText = sqlQuery;
		SQLiteQueriesClass.addParameter(dbcmd, "@tag", tag);
		IDataReader reader = dbcmd.ExecuteReader();
		while (reader.Read())
		{
			List<string> row = new List<string>();
			for (int i = 0; i < reader.FieldCount; i++)
			{
				row.Add(reader.GetValue(i).ToString());
			}
			rows.Add(row);
		}
		reader.Close();
		dbcmd.Dispose();
		dbconn.Close();
		return rows;
	}

	///<summary>
	///     Writes the stack's rows afresh
	///</summary>
	public static void rewriteBD()
	{
		execute("DELETE FROM Stack", null);
		execute("INSERT INTO Stack (tag,priority,available,checkLvl,checkDate,levels,dates) VALUES " + string.Join(",", windows), null);
	}

	public static void YesAvailable(string tag)
	{
		execute("UPDATE Stack SET available = 1 WHERE tag = @tag", tag);
	}

	public static void NoAvailable(string tag)
	{
		execute("UPDATE Stack SET available = 0 WHERE tag = @tag", tag);
	}

	///<summary>
	///     The waiting window with the first priority: tag, priority, available, checkLvl, checkDate, levels, dates; empty when none waits
	///</summary>
	public static List<string> getWindowInfo()
	{
		List<List<string>> rows = select("SELECT tag,priority,available,checkLvl,checkDate,levels,dates FROM Stack WHERE available = 1 ORDER BY priority LIMIT 1", null);
		return rows.Count == 0 ? new List<string>() : rows[0];
	}

	///<summary>
	///     Tags shown at some levels, with their levels
	///</summary>
	public static Dictionary<string, string> newCheckLvls()
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();
		foreach (List<string> row in select("SELECT tag,levels FROM Stack WHERE checkLvl = 1", null))
		{
			dict.Add(row[0], row[1]);
		}
		return dict;
	}

	///<summary>
	///     Tags shown between two dates, with their dates
	///</summary>
	public static Dictionary<string, string> newCheckDates()
	{
		Dictionary<string, string> dict = new Dictionary<string, string>();
		foreach (List<string> row in select("SELECT tag,dates FROM Stack WHERE checkDate = 1", null))
		{
			dict.Add(row[0], row[1]);
		}
		return dict;
	}

	public static List<string> getTagsWithLvlAndDates()
	{
		List<string> list = new List<string>();
		foreach (List<string> row in select("SELECT tag FROM Stack WHERE checkLvl = 1 OR checkDate = 1", null))
		{
			list.Add(row[0]);
		}
		return list;
	}

	public static string getLevels(string tag)
	{
		List<List<string>> rows = select("SELECT levels FROM Stack WHERE tag = @tag", tag);
		return rows.Count == 0 ? "0" : rows[0][0];
	}

	public static string getDates(string tag)
	{
		List<List<string>> rows = select("SELECT dates FROM Stack WHERE tag = @tag", tag);
		return rows.Count == 0 ? "0" : rows[0][0];
	}
}
