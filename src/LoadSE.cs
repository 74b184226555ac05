using UnityEngine;

// La ventana del DLC en el mapa (SwipeMap_v4.dlcWindowController); el mapa DLC se abre con TimerSpecialEvent.click.
public class LoadSE : MonoBehaviour
{
}
