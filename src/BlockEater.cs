using UnityEngine;

// Pieza del comebloques: cabeza o cuerpo en una posicion del grid, con la direccion en la que avanza (0 izq, 1 arriba, 2 der, 3 abajo)
public class BlockEater : MonoBehaviour {
	public int ren, col;
	public int dir;
	public int LastDir;

	public void backupDir () {
		LastDir = dir;
	}

	public void changedirection (int newDir) {
		dir = newDir;
		transform.localRotation = Quaternion.Euler(0, 0, dir * 90);
	}

	// Pieza de cuerpo que deja la cabeza: 1 recta horizontal, 2 recta vertical, 3 y 4 esquinas
	public int chooseNextPiece () {
		if (dir == LastDir) {
			return dir % 2 == 0 ? 1 : 2;
		}
		return (LastDir + 1) % 4 == dir ? 3 : 4;
	}
}
