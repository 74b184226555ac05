using UnityEngine;

// El tutorial que señala un botón de la interfaz: mientras ocurre, los toques en el mapa no abren niveles.
public class ShowButtonUI : MonoBehaviour
{
    public bool TutorialHappening;
}
