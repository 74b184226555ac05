using UnityEngine;

// Power up sobre un bloque: tipo (1 flecha horizontal, 2 vertical, 3 bomba, 4 fuegos artificiales) y color al que apunta
public class blockPowerUp : MonoBehaviour {
	public int powerUpType;
	public int colorTarget;
}
