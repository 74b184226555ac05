using UnityEngine;

// Las casillas de objetivos del nivel (4)
public class HintsManager : MonoBehaviour
{
    public Hint[] m_hintsArray;
}
