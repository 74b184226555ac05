using UnityEngine;

// En cada pieza del mapa (WorldNN): sus objetos de frente miran a la cámara mientras el tambor gira.
public class LookAtCameraMapObject : MonoBehaviour
{
    public Transform[] objectsToLook;

    public void MakeObjectsLook()
    {
        for (int i = 0; i < objectsToLook.Length; i++)
            objectsToLook[i].LookAt(Camera.main.transform);
    }
}
