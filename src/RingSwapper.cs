using UnityEngine;

// Marca de un anillo de la torre que gira un bloque cada turno, a la derecha o a la izquierda
public class RingSwapper : MonoBehaviour {
	public bool right;
	public int row;
}
