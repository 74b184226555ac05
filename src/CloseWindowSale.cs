using UnityEngine;

// The season sale window (tag "SeasonSale" in the map's window queue, ManagerWindow_v2)
public class CloseWindowSale : MonoBehaviour
{
    public void ShowWindow()
    {
        this.gameObject.GetComponent<WindowAnimation>().ShowWindow();
    }
}
