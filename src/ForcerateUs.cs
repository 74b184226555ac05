/*
 * Hides the rate window when one is assigned, then opens the app's store page.
 */
using UnityEngine;

public class ForcerateUs : MonoBehaviour
{

    public WindowAnimation rateUsWindow;

    public void ShowRate()
    {
        if (rateUsWindow != null)
        {
            rateUsWindow.HideWindow();
        }

        Application.OpenURL("market://details?id=com.example.blastgame");
    }
}
