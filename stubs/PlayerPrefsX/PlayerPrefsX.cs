// Stands in for PlayerPrefsX, an outside helper script that keeps longs and int arrays in PlayerPrefs.
// A long is kept as its decimal text, an int array as its values joined by commas; missing keys give 0 and an
// empty array.
using System.Linq;
using UnityEngine;

public static class PlayerPrefsX
{
    public static void SetLong(string key, long value) => PlayerPrefs.SetString(key, value.ToString());

    public static long GetLong(string key) => long.TryParse(PlayerPrefs.GetString(key), out long value) ? value : 0;

    public static void SetIntArray(string key, int[] intArray) => PlayerPrefs.SetString(key, string.Join(",", intArray));

    public static int[] GetIntArray(string key)
    {
        string text = PlayerPrefs.GetString(key);
        return text == "" ? new int[0] : text.Split(',').Select(int.Parse).ToArray();
    }
}
