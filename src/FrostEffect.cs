using UnityEngine;

// Efecto de camara congelada del power up Freeze: se enciende y apaga con enabled
public class FrostEffect : MonoBehaviour
{
}
