using UnityEngine;

namespace ConsoleAppDesarrollo
{
    // The level map ("Map") and the special event's map ("MapSpecialEvent").
    partial class Program
    {
        static void BuildMap()
        {
            MapWindows();
            MapDaily();
        }

        static void BuildMapSpecialEvent()
        {
            SpecialEventExtras();
        }

        // The map's window queue and windows (Program.Windows.cs), then the daily reward, jar, lives and
        // boosters (Program.Daily.cs), and the special event's progress (Program.Daily.cs).
        static partial void MapWindows();
        static partial void MapDaily();
        static partial void SpecialEventExtras();
    }
}
