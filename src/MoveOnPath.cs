using DG.Tweening;
using UnityEngine;

// El retrato del jugador en el tambor del mapa: se pone sobre el botón del siguiente nivel (child), camina hasta él
// desde el botón anterior al volver de ganar un nivel y abre la ventana de ese nivel.
public class MoveOnPath : MonoBehaviour
{
    public Transform child;
    public SwipeMap_v4 swiper;
    public float duration = 1f;

    private string level;
    private int current;

    public void setLevel(string lvl)
    {
        level = lvl;
    }

    public void setCurrent(int index)
    {
        current = index;
        transform.SetParent(child.parent);
        transform.localPosition = child.localPosition;
        transform.localRotation = child.localRotation;
    }

    public void movePortrait()
    {
        if (current > 0)
        {
            transform.position = child.parent.GetChild(current - 1).position;
            transform.DOMove(child.position, duration);
        }
    }

    public void ShowWindow()
    {
        swiper.loadLevel(level);
    }
}
