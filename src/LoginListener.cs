using UnityEngine;

/// <summary>
/// Told how the SDK's start and sign-in went (MarReceive.initLoginListener).
/// </summary>
public abstract class LoginListener : MonoBehaviour
{
    public abstract void InitSDKFail();
    public abstract void InitSDKSuccessful();
    public abstract void LoginFail();
    public abstract void LoginSuccess();
}
