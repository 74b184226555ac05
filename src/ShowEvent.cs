using UnityEngine;

// The special event's windows (tags "SE_win" and "SE_win2" in the map's window queue, ManagerWindow_v2):
// the first announces the event, the second reminds of it
public class ShowEvent : MonoBehaviour
{
    public WindowAnimation specialEventWindow;
    public WindowAnimation specialEventWindow2;

    public void ShowSpecialEventWindow()
    {
        specialEventWindow.ShowWindow();
    }

    public void ShowSpecialEventWindow2()
    {
        specialEventWindow2.ShowWindow();
    }
}
