// Stand-in for QuickSDK (namespace quicksdk), the China release's sign-in and billing service. Every request
// (login, logout, exit, role reports, pay) is recorded; nothing signs in or pays by itself: only a call to the
// game's QuickSDKListener (as a test makes it) reports a login or a payment.
using System.Collections.Generic;
using UnityEngine;

namespace quicksdk
{
    public class QuickSDK
    {
        static QuickSDK instance;
        public static QuickSDK getInstance() => instance ??= new QuickSDK();

        // What the game asked for, in order: "login", "logout", "exit", "exitGame", "createRole", "enterGame", "pay".
        public readonly List<string> requests = new List<string>();
        public readonly List<OrderInfo> orders = new List<OrderInfo>();

        public void login() => requests.Add("login");
        public void logout() => requests.Add("logout");
        public void exit() => requests.Add("exit");
        public void exitGame() { requests.Add("exitGame"); Application.Quit(); }
        public bool isChannelHasExitDialog() => false;
        public void createRole(GameRoleInfo roleInfo) { requests.Add("createRole"); }
        public void enterGame(GameRoleInfo roleInfo) { requests.Add("enterGame"); }
        public void pay(OrderInfo orderInfo, GameRoleInfo roleInfo) { requests.Add("pay"); orders.Add(orderInfo); }
    }

    public class GameRoleInfo
    {
        public string gameRoleBalance, gameRoleID, gameRoleLevel, gameRoleName, partyName, serverID, serverName, vipLevel,
            roleCreateTime, gameRoleGender, gameRolePower, partyId, professionId, profession, partyRoleId, partyRoleName, friendlist;
    }

    public class OrderInfo
    {
        public string goodsID, goodsName, goodsDesc, quantifier, extrasParams, cpOrderID, callbackUrl;
        public double price, amount;
        public int count;
    }

    public class ErrorMsg { public string errMsg; }

    public class UserInfo { public string uid, userName, token, errMsg; }

    public class PayResult { public string orderId, cpOrderId, extraParam; }

    // The game's receiver of the SDK's answers.
    public abstract class QuickSDKListener : MonoBehaviour
    {
        public abstract void onInitSuccess();
        public abstract void onInitFailed(ErrorMsg errMsg);
        public abstract void onLoginSuccess(UserInfo userInfo);
        public abstract void onLoginFailed(ErrorMsg errMsg);
        public abstract void onLogoutSuccess();
        public abstract void onSwitchAccountSuccess(UserInfo userInfo);
        public abstract void onPaySuccess(PayResult payResult);
        public abstract void onPayCancel(PayResult payResult);
        public abstract void onPayFailed(PayResult payResult);
        public abstract void onExitSuccess();
        public abstract void onSucceed(string infos);
        public abstract void onFailed(string message);
    }
}
