/*
 * Receives QuickSDK callbacks as a scene singleton and wraps login, logout, exit and role
 * reporting. On login success, it sends the user name, id and token as JSON under
 * EventType.UserInfo to the Android side through NativeControl. It then reports entering the game
 * with fixed role data and notifies the optional IQuickBehaviour. Pay success, cancel and failure
 * each send EventType.PayResult with a result code and the cp order id; nothing here delivers
 * items. Switching account reloads the first scene, and a successful exit flow ends with QuickSDK
 * exitGame.
 */
using UnityEngine;
using quicksdk;
using LitJson;
using MartianTools;
using UnityEngine.SceneManagement;

namespace Martian
{
    public class QuickManager : QuickSDKListener
    {
        /// <summary>
        /// Lock object used only by the double-checked creation in shareInstance.
        /// </summary>
        private static string lockInstance = "lock";
        private static QuickManager instance;

        /// <summary>
        /// Optional; each callback checks it for null, so SDK data is still logged and forwarded
        /// without it.
        /// </summary>
        public IQuickBehaviour quickBehaviour;

        /// <summary>
        /// Returns the cached instance, else one found in the scene, else a QuickManager on a new
        /// GameObject kept across scene loads.
        /// </summary>
        public static QuickManager shareInstance()
        {
            if (null == instance)
            {
                lock (lockInstance)
                {
                    if (null == instance)
                    {
                        instance = FindObjectOfType<QuickManager>();
                        if (null == instance)
                        {
                            var manager = new GameObject(typeof(QuickManager).Name);
                            instance = manager.AddComponent<QuickManager>();
                            DontDestroyOnLoad(instance);
                        }
                    }
                }
            }

            return instance;
        }
        /// <summary>
        /// Keeps this object across scene loads, including the reload done on account switch.
        /// </summary>
        private void Start()
        {
            DontDestroyOnLoad(gameObject);
        }
        /// <summary>
        /// Starts the SDK login; the outcome arrives later through onLoginSuccess or onLoginFailed.
        /// </summary>
        public void login()
        {
            QuickSDK.getInstance().login();
        }
        public void logout()
        {
            QuickSDK.getInstance().logout();
        }
        public void exitGame()
        {
            QuickSDK.getInstance().exit();
        }
        public bool isChannelSupportExit()
        {
            return QuickSDK.getInstance().isChannelHasExitDialog();
        }
        #region
        /// <summary>
        /// Sends fixed role fields to QuickSDK createRole, with the current timestamp as the
        /// creation time.
        /// </summary>
        public void onCreatRole()
        {
            GameRoleInfo gameRoleInfo = new GameRoleInfo();
            gameRoleInfo.gameRoleBalance = "0";
            gameRoleInfo.gameRoleID = "000001";
            gameRoleInfo.gameRoleLevel = "1";
            gameRoleInfo.gameRoleName = "钱多多";
            gameRoleInfo.partyName = "同济会";
            gameRoleInfo.serverID = "1";
            gameRoleInfo.serverName = "火星服务器";
            gameRoleInfo.vipLevel = "1";
            gameRoleInfo.roleCreateTime = Tools.getNowTimeStamp();
            gameRoleInfo.gameRoleGender = "男";
            gameRoleInfo.gameRolePower = "38";
            gameRoleInfo.partyId = "1100";
            gameRoleInfo.professionId = "11";
            gameRoleInfo.profession = "法师";
            gameRoleInfo.partyRoleId = "1";
            gameRoleInfo.partyRoleName = "帮主";
            gameRoleInfo.friendlist = "无";
            QuickSDK.getInstance().createRole(gameRoleInfo);
        }
        /// <summary>
        /// Uses the same fixed fields as onCreatRole, so changing role data means editing both;
        /// called from onLoginSuccess.
        /// </summary>
        public void onEnterGame()
        {
            GameRoleInfo gameRoleInfo = new GameRoleInfo();
            gameRoleInfo.gameRoleBalance = "0";
            gameRoleInfo.gameRoleID = "000001";
            gameRoleInfo.gameRoleLevel = "1";
            gameRoleInfo.gameRoleName = "钱多多";
            gameRoleInfo.partyName = "同济会";
            gameRoleInfo.serverID = "1";
            gameRoleInfo.serverName = "火星服务器";
            gameRoleInfo.vipLevel = "1";
            gameRoleInfo.roleCreateTime = Tools.getNowTimeStamp();
            gameRoleInfo.gameRoleGender = "男";
            gameRoleInfo.gameRolePower = "38";
            gameRoleInfo.partyId = "1100";
            gameRoleInfo.professionId = "11";
            gameRoleInfo.profession = "法师";
            gameRoleInfo.partyRoleId = "1";
            gameRoleInfo.partyRoleName = "帮主";
            gameRoleInfo.friendlist = "无";
            QuickSDK.getInstance().enterGame(gameRoleInfo);
        }
        #endregion
        #region SDK callback
        private void logData(string title, string message)
        {
            // Every callback logs through here at error level, even on success.
            Debug.LogError("Quick Data : " + title + " -- message: " + message);
        }
        public override void onInitSuccess()
        {
            logData("onInitSuccess", "");
        }
        public override void onInitFailed(ErrorMsg errMsg)
        {
            logData("onInitFailed", "msg: " + errMsg.errMsg);
        }
        public override void onLoginSuccess(UserInfo userInfo)
        {
            logData("onLoginSuccess", "uid: " + userInfo.uid + " ,username: " + userInfo.userName + ", msg: " + userInfo.errMsg);
            // For user "a", id "1" and token "t", the JSON is
            // {"userName":"a","userId":"1","token":"t"}.
            string userName = userInfo.userName;string uid = userInfo.uid;string token = userInfo.token;
            JsonData jsonData = new JsonData();
            jsonData["userName"] = userName;
            jsonData["userId"] = uid;
            jsonData["token"] = token;
            string str = jsonData.ToJson();
            // The native side gets UserInfo before the enterGame report, and quickBehaviour is
            // told last.
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.UserInfo, str);
            onEnterGame();
            //上报角色登录
            if (null != quickBehaviour)
            {
                quickBehaviour.loginSuccess(userName);
            }
        }
        public override void onLoginFailed(ErrorMsg errMsg)
        {
            logData("onLoginFailed", "msg: " + errMsg.errMsg);
            if (null != quickBehaviour)
            {
                // Only the error text is passed on to quickBehaviour.
                quickBehaviour.loginFailed(errMsg.errMsg);
            }
        }
        public override void onLogoutSuccess()
        {
            logData("onLogoutSuccess", "");
            if (null != quickBehaviour)
            {
                quickBehaviour.logoutSuccess();
            }
        }
        public override void onSwitchAccountSuccess(UserInfo userInfo)
        {
            logData("onLoginSuccess", "uid: " + userInfo.uid + " ,username: " + userInfo.userName + ", msg: " + userInfo.errMsg);
            // Reloads the scene at build index 0 without sending UserInfo or notifying
            // quickBehaviour.
            SceneManager.LoadScene(0);
        }
        public override void onPaySuccess(PayResult payResult)
        {
            logData("onPaySuccess", "orderId: " + payResult.orderId + ", cpOrderId: " + payResult.cpOrderId + " ,extraParam" + payResult.extraParam);
            JsonData desciption = new JsonData();
            // Produces JSON such as {"resultCode":10,"cpOrderId":"..."}, with the cp order id
            // taken from the SDK's PayResult.
            desciption["resultCode"] = EventType.CODE_PAY_SUCCESS;
            desciption["cpOrderId"] = payResult.cpOrderId;
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.PayResult, desciption.ToJson());
        }
        public override void onPayCancel(PayResult payResult)
        {
            logData("onPayCancel", "orderId: " + payResult.orderId + ", cpOrderId: " + payResult.cpOrderId + " ,extraParam" + payResult.extraParam);
            JsonData desciption = new JsonData();
            // CODE_PAY_CANCEL has the value 11, the same as CODE_PAY_FAIL sent by onPayFailed.
            desciption["resultCode"] = EventType.CODE_PAY_CANCEL;
            desciption["cpOrderId"] = payResult.cpOrderId;
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.PayResult, desciption.ToJson());
        }
        public override void onPayFailed(PayResult payResult)
        {
            logData("onPayFailed", "orderId: " + payResult.orderId + ", cpOrderId: " + payResult.cpOrderId + " ,extraParam" + payResult.extraParam);
            JsonData desciption = new JsonData();
            desciption["resultCode"] = EventType.CODE_PAY_FAIL;
            desciption["cpOrderId"] = payResult.cpOrderId;
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.PayResult, desciption.ToJson());
        }
        public override void onExitSuccess()
        {
            logData("onExitSuccess", "");
            // Finishes through QuickSDK's exitGame once the exit flow has succeeded.
            QuickSDK.getInstance().exitGame();
        }
        public override void onSucceed(string infos)
        {
            // Generic success and failure callbacks are only logged.
            logData("onSucceed", infos);
        }
        public override void onFailed(string message)
        {
            logData("onFailed", "msg: " + message);
        }
        #endregion
    }
}
