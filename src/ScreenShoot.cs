using UnityEngine;

// Captura de pantalla de la camara principal (CameraControll.mainScreenShoot)
public class ScreenShoot : MonoBehaviour
{
}
