using UnityEngine;

// La pestaña lateral del mapa (configuración, te gusta el juego): clickOpenTab la abre o la cierra,
// clickOpenTab2 solo la abre.
public class OpenTab : MonoBehaviour
{
    public GameObject tab;
    [HideInInspector]
    public bool open;

    public void clickOpenTab()
    {
        open = !open;
        tab.SetActive(open);
    }

    public void clickOpenTab2()
    {
        if (!open)
            clickOpenTab();
    }
}
