using UnityEngine;

/// <summary>
/// The loading screen's control in the China release (the GameObject "LoadingGameControll"): once the player has
/// signed in (ExampleLogin), the sign-in button lets them in as the play button does.
/// </summary>
public class LoadingGameControll : MonoBehaviour
{
    public Loading loading;

    public void U8SdkLoginButton()
    {
        loading.click();
    }
}
