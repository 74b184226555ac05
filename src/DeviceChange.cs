using UnityEngine;

// Avisa a los scripts del mismo objeto cuando cambia la orientacion de la pantalla
public class DeviceChange : MonoBehaviour
{
    public event System.Action<ScreenOrientation> OnOrientationChange;

    private ScreenOrientation orientation;

    void Start()
    {
        orientation = Screen.orientation;
    }

    void Update()
    {
        if (Screen.orientation != orientation)
        {
            orientation = Screen.orientation;
            if (OnOrientationChange != null)
                OnOrientationChange(orientation);
        }
    }
}
