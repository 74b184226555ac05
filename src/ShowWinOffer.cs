using UnityEngine;

// The special offer window (tag "WindowOffer" in the map's window queue): ManagerWindow_v2 turns it on and shows it
public class ShowWinOffer : MonoBehaviour
{
    public void showWindow()
    {
        this.gameObject.GetComponent<WindowAnimation>().ShowWindow();
    }
}
