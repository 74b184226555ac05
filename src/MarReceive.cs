using Martian;
using UnityEngine;

/// <summary>
/// The game's side of the Martian SDK: sign-in goes through QuickManager, whose answers come back here
/// (IQuickBehaviour) and on to the LoginListener; payments go through the pay bridge on "Launch" (PaySystem),
/// whose answers reach the store's PayListener, which confirms delivered props to Android.
/// </summary>
public class MarReceive : MonoSingleton<MarReceive>, IQuickBehaviour
{
    public bool isLogin;
    private LoginListener loginListener;
    private PayListener payListener;

    public void initLoginListener(LoginListener listener)
    {
        loginListener = listener;
        QuickManager.shareInstance().quickBehaviour = this;
    }

    public void initPayListener(PayListener listener)
    {
        payListener = listener;
    }

    // A payment's answer (PaySystem.onPayResult): the store listening delivers and confirms it; false when none listens.
    public bool payResult(int code, string productId, string orderId)
    {
        if (payListener == null) return false;
        payListener.PayResult(code, productId, orderId);
        return true;
    }

    public void Login()
    {
        QuickManager.shareInstance().login();
    }

    public void Pay(int type, string serverId, string productId, string roleId)
    {
        GameObject.Find("Launch").GetComponent<PaySystem>().PurchasGoods(productId);
    }

    public void setPropDeliveredComplete(string orderId)
    {
        MonoSingleton<NativeControl>.GetInstance().sendMessage(Martian.EventType.PropDelivered, orderId);
    }

    public void loginSuccess(string userName)
    {
        loginListener.LoginSuccess();
    }

    public void loginFailed(string msg)
    {
        loginListener.LoginFail();
    }

    public void logoutSuccess()
    {
    }
}
