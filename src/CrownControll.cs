using UnityEngine;

// Corona en lo alto de la torre: la caja de victoria y la posicion de la camara al ganar
public class CrownControll : MonoBehaviour
{
    public Transform winBox;
    public Transform winCameraPosition;
}
