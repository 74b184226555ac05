/*
 * Builds a cylinder of block objects, lets the player trace chains of same-coloured blocks by
 * touch, and then walks NPCs over the blocks. blockGrid[r, c] holds each block: r is the vertical
 * level, bounded by ren, and c is the column around the axis, bounded by col. Columns wrap around;
 * levels do not. On release, a long enough chain is opened or closed with staggered delays. Each
 * NPC then gets a flood search that marks pathValue outward from a target cell, and
 * npcGetShortestPath climbs those values from the NPC's cell.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class Prototype : MonoBehaviour
{
	public int ren = 20, col = 30;

	public float colHeight = 0.21f;
	public int minimunNumBlockSelection = 3;

	public Transform[] NpcChars;
	[HideInInspector]
	public Transform npcChar;

	public Transform[] gajos; //1 Tipo

	private ArrayList selectedBlocks;

	private GameObject lastSelectedBlock;
	private GameObject[,] blockGrid;

	void Start()
	{
		CreateCilinder();
	}

	void Update()
	{
	}

	void CreateCilinder()
	{
		// 360 / col is integer division, so col 30 gives 12 degrees per column and col 7 gives 51.
		float astep = 360 / col;
		blockGrid = new GameObject[ren, col];
		for (int i = 0; i < col; i++)
		{
			for (int j = 0; j < ren; j++)
			{
				var block = Instantiate(gajos[0], new Vector3(0, j * colHeight, 0), Quaternion.Euler(0, i * astep, 0)).gameObject;
				blockGrid[j, i] = block;
			}
		}

		StartCoroutine(initCoroutine());
	}

	void CreateStaticWalls()
	{
		//Crear paredes de 3 bloques de alto
		int c = col / 8;
		for (int j = 0; j < 3; j++)
		{
			// With col 30, the four walls stand in columns 3, 10, 17 and 24, on levels 0 to 2.
			c = col / 8;
			blockGrid[j, c].GetComponent<Block>().setStatic(true, false, true);

			c = (col / 4) + (col / 8);
			blockGrid[j, c].GetComponent<Block>().setStatic(true, false, true);

			c = ((col / 4) * 2) + (col / 8);
			blockGrid[j, c].GetComponent<Block>().setStatic(true, false, true);

			c = ((col / 4) * 3) + (col / 8);
			blockGrid[j, c].GetComponent<Block>().setStatic(true, false, true);
		}
	}

	IEnumerator initCoroutine()
	{
		yield return new WaitForSeconds(0.1f);
		selectedBlocks = new ArrayList();
		reduceFragmentation();
		CreateStaticWalls();
	}

	void OnEnable()
	{
		EasyTouch.On_TouchDown += On_TouchDown;
		EasyTouch.On_TouchUp += On_TouchUp;
	}

	void OnDestroy()
	{
		EasyTouch.On_TouchDown -= On_TouchDown;
		EasyTouch.On_TouchUp -= On_TouchUp;
	}

	void On_TouchDown(Gesture gesture)
	{
		if (!EasyTouch.GetAutoUpdatePickedObject())
		{
			GameObject picked = gesture.GetCurrentPickedObject();

			if (picked != null && picked.GetComponent<Block>() != null)
			{
				// Repeated touches on the last picked block are ignored. A new block extends the
				// chain only if it matches the last block's colour, is not static and is not
				// already in the chain; otherwise the whole chain is dropped.
				if (lastSelectedBlock != picked)
				{
					if (lastSelectedBlock == null)
					{
						lastSelectedBlock = picked;
						selectedBlocks = new ArrayList();

						lastSelectedBlock.GetComponent<Block>().alreadySelected = true;
						selectedBlocks.Add(lastSelectedBlock);
					}
					else
					{
						if (lastSelectedBlock.GetComponent<Block>().color == picked.GetComponent<Block>().color &&
							!picked.GetComponent<Block>().staticBlock &&
							!picked.GetComponent<Block>().alreadySelected)
						{
							lastSelectedBlock = picked;

							lastSelectedBlock.GetComponent<Block>().alreadySelected = true;
							selectedBlocks.Add(lastSelectedBlock);
						}
						else
						{
							resetSelection();
						}
					}
				}
			}
			else
			{
				// Touching anything that is not a block drops the chain.
				resetSelection();
			}
		}
	}

	void On_TouchUp(Gesture gesture)
	{
		// Each block gets its 1-based position and the total, so 4 blocks get (1,4) through (4,4).
		if (selectedBlocks.Count >= minimunNumBlockSelection)
		{

			int actual = 0;

			foreach (GameObject item in selectedBlocks)
			{
				actual++;
				item.GetComponent<Block>().OpenCloseDelayed(actual, selectedBlocks.Count);
			}
		}

		// The NPC path search runs on every release, whether or not a chain was triggered.
		StartCoroutine(npcPathCoroutine());

		resetSelection();

	}

	IEnumerator npcPathCoroutine()
	{
		Vector2 v;

		bool encontrado = false;
		//Se hace la búsqueda para cada pnj que este sobre el tablero
		for (int i = 0; i < NpcChars.Length; i++)
		{
			// For NPC i, the cells of earlier NPCs are marked visited so the search cannot pass
			// through them.
			resetPath();
			markNpcsPosition(i);

			npcChar = NpcChars[i];
			encontrado = false;
			do
			{
				// Each pass floods from the level just above the next candidate, starting at
				// ren*col (600 for 20×30) so values stay positive. It stops once the NPC is
				// reached, or when the candidate is on level 0, which includes the (0,0) returned
				// when no candidate is left.
				v = npcLookForNonVisitHigerOpenBlock();
				encontrado = lookPathGoalToNpc((int)v.x + 1, (int)v.y, (ren * col));
			}
			while (v.x != 0 && !encontrado);

			npcFollowPath();
		}

		yield return new WaitForSeconds(0.1f);
	}

	void markNpcsPosition(int actual)
	{
		for (int i = 0; i < actual; i++)
		{
			blockGrid[NpcChars[i].GetComponent<NPC>().ren, NpcChars[i].GetComponent<NPC>().col].GetComponent<Block>().visited = true;
		}
	}

	void resetSelection()
	{
		lastSelectedBlock = null;
		foreach (GameObject item in selectedBlocks)
		{
			item.GetComponent<Block>().alreadySelected = false;
		}
		selectedBlocks = new ArrayList();
	}
	
	/// <summary>
	/// Scans from the second-highest level down, columns left to right, for the first open,
	/// unvisited block whose block above is not open. That block is marked visited so the next call
	/// moves on. Returns (level, column), or (0,0) when nothing qualifies.
	/// </summary>
	Vector2 npcLookForNonVisitHigerOpenBlock()
	{

		for (int r = ren - 2; r >= 0; r--)
		{
			for (int c = 0; c < col; c++)
			{
				if ((blockGrid[r, c].GetComponent<Block>().open && !blockGrid[r, c].GetComponent<Block>().visited)
					&& (!blockGrid[r + 1, c].GetComponent<Block>().open))
				{
					blockGrid[r, c].GetComponent<Block>().visited = true;
					return new Vector2(r, c);
				}
			}
		}

		return new Vector2(0, 0);
	}

	void resetPath()
	{
		for (int r = 0; r < ren; r++)
		{
			for (int c = 0; c < col; c++)
			{
				blockGrid[r, c].GetComponent<Block>().pathValue = 0;
				blockGrid[r, c].GetComponent<Block>().visited = false;
			}
		}
	}
	
	int lookPathPlayerToGoal(int r, int c, int val)
	{
		if (!blockGrid[r, c].GetComponent<Block>().open)
		{
			blockGrid[r, c].GetComponent<Block>().pathValue = val;
			blockGrid[r, c].GetComponent<Block>().visited = true;
		}

		return val;
	}
	
	/// <summary>
	/// Depth-first flood: each accepted cell gets val and is marked visited, then its up, down,
	/// right and left neighbours are tried with val-1, with columns wrapping. |= evaluates every
	/// branch, so marking continues after the NPC is found; the result is true when some branch
	/// reached the NPC's cell.
	/// </summary>
	bool lookPathGoalToNpc(int r, int c, int val)
	{
		bool osa = false;

		if (isValidBlock(r, c))
		{
			blockGrid[r, c].GetComponent<Block>().pathValue = val;
			blockGrid[r, c].GetComponent<Block>().visited = true;

			if (isThereAnNPC(r, c))
			{
				return true;
			}
			else
			{
				osa |= lookPathGoalToNpc(r + 1, c, val - 1);
				osa |= lookPathGoalToNpc(r - 1, c, val - 1);
				osa |= lookPathGoalToNpc(r, rightBlock(c), val - 1);
				osa |= lookPathGoalToNpc(r, leftBlock(c), val - 1);
				return osa;
			}
		}
		return false;
	}

	bool isThereAnNPC(int r, int c)
	{
		if (npcChar.GetComponent<NPC>().ren == r && npcChar.GetComponent<NPC>().col == c)
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// A cell can be entered only if it is inside the grid, not open and not yet visited, and it
	/// either has floor beneath it or sits at an edge.
	/// </summary>
	bool isValidBlock(int r, int c)
	{
		if (r >= 0 && r < ren && c >= 0 && c < col)
		{
			{
				if (blockGrid[r, c].GetComponent<Block>().open)
				{
					return false;
				}

				if (blockGrid[r, c].GetComponent<Block>().visited)
				{
					return false;
				}

				if (isThereFloor(r, c) || isThereEdge(r, c))
				{
					return true;
				}
				return false;
			}
		}
		return false;
	}

	/// <summary>
	/// Level 0 always counts as floor; on any other level, the block directly below must be open.
	/// </summary>
	bool isThereFloor(int r, int c)
	{
		if (r <= 0)
		{
			return true;
		}
		else if (blockGrid[r - 1, c].GetComponent<Block>().open)
		{
			return true;
		}

		return false;
	}
	
	/// <summary>
	/// Edge: on either wrapped side, the diagonal cell below is open while the cell beside it on
	/// the same level is not.
	/// </summary>
	bool isThereEdge(int r, int c)
	{
		if (r <= 0)
		{
			return true;
		}
		else if ((blockGrid[r - 1, rightBlock(c)].GetComponent<Block>().open && !blockGrid[r, rightBlock(c)].GetComponent<Block>().open)
			|| (blockGrid[r - 1, leftBlock(c)].GetComponent<Block>().open && !blockGrid[r, leftBlock(c)].GetComponent<Block>().open))
		{
			return true;
		}

		return false;
	}

	/// <summary>
	/// Columns wrap: with col 30, rightBlock(29) is 0 and leftBlock(0) is 29.
	/// </summary>
	int rightBlock(int c)
	{
		if (c < col - 1)
		{
			return c + 1;
		}

		return 0;
	}
	
	int leftBlock(int c)
	{
		if (c > 0)
		{
			return c - 1;
		}

		return col - 1;
	}

	/// <summary>
	/// Levels clamp instead of wrapping: upBlock at the top level and downBlock at level 0 return
	/// the same level.
	/// </summary>
	int upBlock(int r)
	{
		if (r < ren - 1)
		{
			return r + 1;
		}

		return r;
	}

	int downBlock(int r)
	{
		if (r > 0)
		{
			return r - 1;
		}
		return 0;
	}

	/// <summary>
	/// Prints levels top-down with 1000 added to each pathValue, so 0 shows as 1000 and the columns
	/// keep an even width.
	/// </summary>
	void printManhathan()
	{
		string line = "";
		for (int i = ren - 1; i >= 0; i--)
		{
			for (int j = 0; j < col; j++)
			{
				line += " " + (blockGrid[i, j].GetComponent<Block>().pathValue + 1000);
			}

			MonoBehaviour.print(line + " \n");
			line = "";
		}
	}

	void npcFollowPath()
	{
		npcChar.GetComponent<NPC>().newWalkPath(npcGetShortestPath(npcChar.GetComponent<NPC>().ren, npcChar.GetComponent<NPC>().col));
		npcChar.GetComponent<NPC>().moveOnPath();
	}

	/// <summary>
	/// Greedy climb on pathValue. Each step moves the level by bigger(below, here, above) and the
	/// column by bigger(left, here, right); both are read before moving, so a step can be diagonal.
	/// Each cell's walkPoint is added, and the walk ends when a step stays put after at least two
	/// points. The NPC's stored cell is then set to the last cell.
	/// </summary>
	Transform[] npcGetShortestPath(int r, int c)
	{
		ArrayList xd = new ArrayList();
		bool end = false;
		int currenRen = r, currenCol = c;
		xd.Add(blockGrid[r, c].GetComponent<Block>().walkPoint);
		while (!end)
		{
			int ren = currenRen + bigger(blockGrid[downBlock(currenRen), currenCol].GetComponent<Block>().pathValue, blockGrid[currenRen, currenCol].GetComponent<Block>().pathValue, blockGrid[upBlock(currenRen), currenCol].GetComponent<Block>().pathValue);
			int col;

			currenCol += bigger(blockGrid[currenRen, leftBlock(currenCol)].GetComponent<Block>().pathValue, blockGrid[currenRen, currenCol].GetComponent<Block>().pathValue, blockGrid[currenRen, rightBlock(currenCol)].GetComponent<Block>().pathValue);

			// Column wrap: -1 becomes col-1, and col becomes 0 through the modulo.
			if (currenCol >= 0)
			{
				col = currenCol % this.col;
			}
			else 
			{
				col = this.col - 1;
				currenCol = col;
			}
			currenCol = col;

			if (ren >= 0)
			{
				ren = ren % this.ren;
			}
			else
			{
				ren = this.ren - 1;
				currenRen = ren;
			}
			currenRen = ren;

			xd.Add(blockGrid[currenRen, currenCol].GetComponent<Block>().walkPoint);

			if (xd.Count > 2 && xd[xd.Count - 1] == xd[xd.Count - 2])
			{
				end = true;
			}
		}

		Transform[] npcPath = new Transform[xd.Count];
		int actual = 0;
		foreach (Transform item in xd)
		{
			npcPath[actual] = item;
			actual++;
		}
		npcChar.GetComponent<NPC>().ren = currenRen;
		npcChar.GetComponent<NPC>().col = currenCol;
		return npcPath;
	}

	/// <summary>
	/// Returns -1, 0 or +1 for whichever of (a, b, c) is the strict maximum, and 0 when all three
	/// are equal. A two-way tie returns +1 when b is 0 and 0 otherwise: (5, 0, 5) gives 1 and (5,
	/// 5, 0) gives 0.
	/// </summary>
	int bigger(int a, int b, int c)
	{
		if (a > b && a > c)
		{
			return -1;
		}
		else if ((b > a && b > c) || (a == b && b == c))
		{
			return 0;
		}
		else if (c > a && c > b)
		{
			return 1;
		}

		//Los casos iguales manchados por el array lleno de 0s
		if (b == 0)
		{
			return 1;
		}
		return 0;
	}

	/// <summary>
	/// The top level is skipped. Blocks are visited bottom-up and left to right, so a recolour can
	/// change the result for blocks checked later.
	/// </summary>
	void reduceFragmentation()
	{
		for (int r = 0; r < ren - 1; r++)
		{
			for (int c = 0; c < col; c++)
			{
				if (!hasEqualNeighbor(r, c))
				{
					blockGrid[r, c].GetComponent<Block>().setMaterial(getRandNeighborColor(r, c));
				}
			}
		}
	}

	bool hasEqualNeighbor(int r, int c)
	{
		// Level 0 leaves out the block below, because downBlock(0) is the block itself and would
		// always match.
		if (r > 0)
		{
			if (blockGrid[r, c].GetComponent<Block>().color == blockGrid[r, leftBlock(c)].GetComponent<Block>().color ||
				blockGrid[r, c].GetComponent<Block>().color == blockGrid[r, rightBlock(c)].GetComponent<Block>().color ||
				blockGrid[r, c].GetComponent<Block>().color == blockGrid[upBlock(r), c].GetComponent<Block>().color ||
				blockGrid[r, c].GetComponent<Block>().color == blockGrid[downBlock(r), c].GetComponent<Block>().color)
			{
				return true;
			}
			return false;
		}

		if (blockGrid[r, c].GetComponent<Block>().color == blockGrid[r, leftBlock(c)].GetComponent<Block>().color ||
				blockGrid[r, c].GetComponent<Block>().color == blockGrid[r, rightBlock(c)].GetComponent<Block>().color ||
				blockGrid[r, c].GetComponent<Block>().color == blockGrid[upBlock(r), c].GetComponent<Block>().color)
		{
			return true;
		}

		return false;

	}

	int getRandNeighborColor(int r, int c)
	{
		int a = 0;
		// The float Range includes its upper bound, so the cast gives 0 to 2 and only rarely 3
		// (the block below).
		a = (int)Random.Range(0f, 3f);

		switch (a)
		{
			case 0: return blockGrid[r, leftBlock(c)].GetComponent<Block>().color;
			case 1: return blockGrid[r, rightBlock(c)].GetComponent<Block>().color;
			case 2: return blockGrid[upBlock(r), c].GetComponent<Block>().color;
			case 3: return blockGrid[downBlock(r), c].GetComponent<Block>().color;

			default: return blockGrid[r, leftBlock(c)].GetComponent<Block>().color;
		}
	}

	void setStaticDivisionBlocks()
	{

	}
}
