/*
 * Records a start time and a duration in seconds per item name in PlayerPrefs, under keys built
 * from that name, and later reports elapsed and remaining seconds; registerTimeForItem must run
 * first for the other methods to read its values.
 */
using System;
using UnityEngine;

public static class ItemsByTime
{
    public static void registerTimeForItem( string itemName , int secondsForItemDuration )
    {
        DateTime date = DateTime.Now;

        long ticks = date.Ticks;

       PlayerPrefsX.SetLong(itemName +  "ByTimeStart" , ticks);

        PlayerPrefs.SetInt(itemName + "ByTimeDuration" , secondsForItemDuration);
    }

    public static int getTimeForItem( string itemName )
    {
        TimeSpan dateStart = new TimeSpan( PlayerPrefsX.GetLong(itemName + "ByTimeStart"));

        double totalsecondsStart = dateStart.TotalSeconds;

        TimeSpan dateNow = new TimeSpan(DateTime.Now.Ticks);
        double totalsecondsNow = dateNow.TotalSeconds;

        // Truncates to whole seconds; a stored start later than now, such as after a clock change,
        // clamps to 0.
        int secondsForItem = (int)(totalsecondsNow - totalsecondsStart);
        if (secondsForItem < 0) secondsForItem = 0;
        return secondsForItem;
    }

    public static int getRamainingTimeForItem(string itemName)
    {
        int timeFor = getTimeForItem(itemName);
        int duration = PlayerPrefs.GetInt(itemName + "ByTimeDuration");
        // Example: a duration of 60 with 100 elapsed seconds gives 0 rather than -40.
        return Math.Max(0, duration - timeFor);
    }

    public static bool isItemAvailable( string itemName )
    {
        int secondsForItem = getTimeForItem(itemName);
        int duration = PlayerPrefs.GetInt(itemName + "ByTimeDuration");
        // Zero elapsed seconds, including a clamped negative, reads as unavailable.
        if (secondsForItem != 0 &&   secondsForItem <= duration)
        {
            return true;
        }
        return false;
    }


}
