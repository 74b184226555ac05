using UnityEngine;

// El cofre de regalo del mapa: el mapa lo muestra cerca del final de cada mundo y lo esconde en los demás niveles.
public class GiftBoxController : MonoBehaviour
{
    public void showGift()
    {
        gameObject.SetActive(true);
    }

    public void hideGift()
    {
        gameObject.SetActive(false);
    }
}
