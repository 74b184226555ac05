using UnityEngine;

namespace ConsoleAppDesarrollo
{
    // The easter-egg scene "s" that the map opens.
    partial class Program
    {
        static void BuildEasterEgg()
        {
        }
    }
}
