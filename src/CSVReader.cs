///<summary>
///     Reads the CSV text of a TextAsset into a grid indexed [column, row]; one row per line of the text
///     (a trailing line break gives a last empty row) and null where a line has fewer fields
///</summary>
public class CSVReader
{
	public static string[,] readCSV(string csvText)
	{
		string[] lines = csvText.Split('\n');
		int columns = 0;
		foreach (string line in lines)
		{
			columns = System.Math.Max(columns, line.Split(',').Length);
		}

		string[,] grid = new string[columns, lines.Length];
		for (int y = 0; y < lines.Length; y++)
		{
			string[] fields = lines[y].TrimEnd('\r').Split(',');
			for (int x = 0; x < fields.Length; x++)
			{
				grid[x, y] = fields[x].Trim();
			}
		}
		return grid;
	}
}
