using DG.Tweening;
using UnityEngine;

// Opens the new store (tag "Store" in the map's window queue, ManagerWindow_v2): it grows from nothing over the
// block panel; CloseNewStore shrinks it back
public class ShowNewStore : MonoBehaviour
{
    public GameObject store;
    public GameObject panelBlock;

    public void ShowWindow()
    {
        if (panelBlock != null)
        {
            panelBlock.SetActive(true);
        }
        store.SetActive(true);
        store.transform.localScale = new Vector3(0, 0, 0);
        store.transform.DOScale(new Vector3(1, 1, 1), 0.45f).SetEase(Ease.OutCirc);
    }
}
