using System.Linq;
using System.Text;
using UnityEngine;

namespace ConsoleAppDesarrollo
{
    // The development scene "Prototype" (started with the start's second argument): Prototype's own tower of blocks,
    // its climbing character, and the development scripts FrameRateController, Test, timeControll and
    // timeInBackground. Its blocks take their materials and effects through GameControll, as the level's do, from
    // a tower that plays nothing (disabled) and the effects.
    partial class Program
    {
        static void BuildPrototype()
        {
            var game = new GameObject("GameControll");
            game.AddComponent<DataBase>();
            game.AddComponent<GameControll>().level = 0; // no level: no template for the tower to read
            var tower = new GameObject("Tower").AddComponent<TowerControll>();
            tower.enabled = false;
            tower.materials = Enumerable.Range(1, 7).Select(i => new Material { name = "Color" + i }).ToArray();
            new GameObject("VFXControll").AddComponent<VFXControll>();
            var cam = new GameObject("Main Camera").AddComponent<Camera>();
            cam.tag = "MainCamera";
            cam.transform.position = new Vector3(0f, 2f, -5f);

            var prototype = new GameObject("Prototype").AddComponent<Prototype>();
            prototype.gajos = new[] { Prefab("Gajo", PrototypeBlock) };
            var npc = new GameObject("NPC");
            NewNPC(npc, NPC.npcType.normal);
            prototype.NpcChars = new[] { npc.transform };
            game.AddComponent<FrameRateController>();
            game.AddComponent<Test>();
            game.AddComponent<timeControll>();
            game.AddComponent<timeInBackground>();
        }

        // A block of the prototype's tower: on the tower's face, with the collider a finger picks and the points it uses.
        static void PrototypeBlock(GameObject go)
        {
            var block = go.AddComponent<Block>();
            var face = new Vector3(0f, rowHeight / 2, -towerRadius);
            go.AddComponent<BoxCollider>().center = face;
            go.GetComponent<BoxCollider>().size = new Vector3(0.12f, rowHeight, 0.1f); // as wide as a column: no gaps
            block.blockMesh = UI("Mesh", go).transform;
            block.blockMesh.gameObject.AddComponent<MeshRenderer>();
            block.walkPoint = UI("WalkPoint", go).transform;
            block.jumpPoint = UI("JumpPoint", go).transform;
            foreach (var point in new[] { block.blockMesh, block.walkPoint, block.jumpPoint }) point.localPosition = face;
        }

        // The prototype's block R,C, where its face is (for `tap`), and its grid (for `tower`): `.` popped, `#` fixed.
        static Block[,] PrototypeGrid()
        {
            var prototype = Object.FindObjectOfType<Prototype>();
            var grid = prototype == null ? null : (GameObject[,])typeof(Prototype).GetField("blockGrid",
                System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(prototype);
            if (grid == null) return null;
            var blocks = new Block[grid.GetLength(0), grid.GetLength(1)];
            for (int r = 0; r < grid.GetLength(0); r++)
                for (int c = 0; c < grid.GetLength(1); c++) blocks[r, c] = grid[r, c].GetComponent<Block>();
            return blocks;
        }

        static GameObject PrototypeBlockAt(string name) => Cell(PrototypeGrid(), name)?.walkPoint.gameObject;

        static string PrototypeTower()
        {
            var grid = PrototypeGrid();
            if (grid == null) return null;
            var text = new StringBuilder();
            for (int r = grid.GetLength(0) - 1; r >= 0; r--)
            {
                text.Append(r.ToString().PadLeft(2)).Append(':');
                for (int c = 0; c < grid.GetLength(1); c++)
                    text.Append(' ').Append(grid[r, c].open ? '.' : grid[r, c].staticBlock ? '#' : (char)('0' + grid[r, c].color));
                text.AppendLine();
            }
            return text.ToString().TrimEnd();
        }
    }
}
