using UnityEngine;

// The window of the coins a deep link gives (tag "DeepLink" in the map's window queue, ManagerWindow_v2)
public class ClaimCoins : MonoBehaviour
{
    public void ShowWindow()
    {
        this.gameObject.GetComponent<WindowAnimation>().ShowWindow();
    }
}
