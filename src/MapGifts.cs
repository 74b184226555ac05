using UnityEngine;

// The window of the map's present at the gift levels (tag "Get_giftlvl" in the map's window queue, ManagerWindow_v2)
public class MapGifts : MonoBehaviour
{
    public void ShowPresentWindow()
    {
        this.gameObject.GetComponent<WindowAnimation>().ShowWindow();
    }
}
