using UnityEngine;

// La caja de regalo de un gato en el mapa (MapGiftCat/CatBuyMap): qué gato da (UIIndex) y dónde aparece al darlo.
public class MapCatGiftController : MonoBehaviour
{
    public int index;
    public Transform pivotSpawn;
}
