using UnityEngine;

namespace ConsoleAppDesarrollo
{
    // The level scene that GameControll.loadLevel / loadLevelAsync load.
    partial class Program
    {
        static void BuildLevel()
        {
        }
    }
}
