/*
 * Serves as the NativeInterface for payment, gift, ad and toast traffic, and as a purchase entry
 * point. A purchase asks the activity for a cp order id through NativeControl and fills a QuickSDK
 * OrderInfo from a Goods plus fixed role data. It then starts the QuickSDK payment and tells the
 * native side with EventType.Pay. Pay results return through onPayResult, which on result 0
 * delivers the item through GameData and then raises onPayCallbackEvent for listeners such as
 * ChinaIAP. Start needs an active object named "Launch" with a GameData component, and registers
 * this object with NativeControl.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using MartianTools;

namespace Martian
{
    public class NativeManager : NativeInterface
    {

        private static string lockInstance = "lock";

        /// <summary>
        /// Billing points keyed by id; payGood(string) refuses any id missing from it.
        /// </summary>
        Dictionary<string, Goods> dictGoods = new Dictionary<string, Goods>();
        public delegate void OnPayCallback(int result, string goodsID, string orderId);
        public event OnPayCallback onPayCallbackEvent;
        public delegate void OnGiftExchangeCallback(int propNumber, string propType, string msg);
        public event OnGiftExchangeCallback onGiftExchangeEvent;
        GameData gameData;
        private static NativeManager instance;
        /// <summary>
        /// Returns the cached instance, else one found in the scene, else a NativeManager on a new
        /// GameObject kept across scene loads. The inner null check stops two callers that both
        /// passed the outer check from creating two instances.
        /// </summary>
        public static NativeManager shareInstance()
        {
            if (null == instance)
            {
                lock (lockInstance)
                {
                    if (null == instance)
                    {
                        instance = FindObjectOfType<NativeManager>();
                        if (null == instance)
                        {
                            var manager = new GameObject(typeof(NativeManager).Name);
                            instance = manager.AddComponent<NativeManager>();
                            DontDestroyOnLoad(instance);
                        }
                    }
                }
            }
            return instance;
        }
        private void Start()
        {
            // GameObject.Find returns null when no active "Launch" exists, and GetComponent on it
            // then throws, ending Start before the registration below.
            gameData = GameObject.Find("Launch").GetComponent<GameData>();
            DontDestroyOnLoad(gameObject);
            MonoSingleton<NativeControl>.GetInstance().initNavInterface(this);
        }
        /// <summary>
        /// 目前之用于快速SDK充值
        /// </summary>
        /// <param name="goodsId">文档中的计费点ID</param>
        public void payGood(string goodsId)
        {
            if (!dictGoods.ContainsKey(goodsId))
            {
                Debug.LogError("goodsId error....");
                return;
            }
            // The id comes back synchronously from the activity and is written onto the stored
            // Goods, replacing the id of any earlier purchase of the same item.
            string cpOrderId = MonoSingleton<NativeControl>.GetInstance().sendMessage<string>("getCpOrderID");
            Debug.LogError("Unity ---------- Pay CpOrderID " + cpOrderId);
            Goods goods = dictGoods[goodsId];
            goods.cpOrderID = cpOrderId;
            payGood(goods);
        }
        /// <summary>
        /// 调用充值
        /// </summary>
        /// <param name="goodsId">游戏中道具Id</param>
        /// <param name="goodsName">游戏中道具名称</param>
        /// <param name="price">充值金额，单位：元</param>
        /// <param name="description">商品描述</param>
        public void payGood(string goodsId, string goodsName, float price, string description)
        {
            string cpOrderId = MonoSingleton<NativeControl>.GetInstance().sendMessage<string>("getCpOrderID");
            Debug.LogError("Unity ---------- Pay CpOrderID " + cpOrderId);
            Goods g = new Goods(goodsName, goodsId, price);
            g.description = description;
            g.cpOrderID = cpOrderId;
            payGood(g);
        }
        public void payGood(Goods goods)
        {
            quicksdk.GameRoleInfo roleInfo = new quicksdk.GameRoleInfo();
            quicksdk.OrderInfo orderInfo = new quicksdk.OrderInfo();
            orderInfo.goodsID = goods.goodsID;
            orderInfo.goodsName = goods.goodsName;
            orderInfo.price = goods.price;
            orderInfo.extrasParams = goods.extrasParams;
            orderInfo.cpOrderID = goods.cpOrderID;
            orderInfo.goodsDesc = goods.description;
            // count is 1 and amount repeats price; role fields are fixed except roleCreateTime,
            // which is the current timestamp.
            orderInfo.quantifier = "";
            orderInfo.count = 1;
            orderInfo.amount = goods.price;
            orderInfo.callbackUrl = "";
            roleInfo.gameRoleBalance = "0";
            roleInfo.gameRoleID = "000001";
            roleInfo.gameRoleLevel = "1";
            roleInfo.gameRoleName = "role";
            roleInfo.partyName = "T";
            roleInfo.serverID = "1";
            roleInfo.serverName = "server";
            roleInfo.vipLevel = "1";
            roleInfo.roleCreateTime = Tools.getNowTimeStamp();
            quicksdk.QuickSDK.getInstance().pay(orderInfo, roleInfo);
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.Pay, goods.ToString());
        }
        /// <summary>
        /// 礼包兑换
        /// </summary>
        /// <param name="code">礼品码</param>
        public void giftPackageRedemption(string code)
        {
            // Only codes of exactly 8 characters reach the native side as EventType.Gift. For
            // example, "AB12CD34" is sent, while "AB12" shows a toast and stops.
            if (string.IsNullOrEmpty(code) || code.Length != 8)
            {
                Debug.Log("格式错误");
                shareInstance().toast("礼包码格式错误");
                return;
            }
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.Gift, code);
        }
        public void showVideo(Action<ADResult> callback)
        {
            // When no video is ready, the callback gets ADResult.Fail at once and nothing plays; a
            // null callback is allowed.
            if (!getVideoFlag())
            {
                if (null != callback)
                {
                    callback(ADResult.Fail);
                }
                Debug.Log("rewarded video load failed...");
                return;
            }
            showVideoAd(callback);
            Debug.Log("视频播放");
        }
        public void showInterstitial()
        {
            // When no interstitial is ready, the call does nothing.
            if (getIntersFlag())
            {
                showInterstitialAd();
            }
        }
        /// <summary>
        /// 内部关键字,Toast提示
        /// </summary>
        /// <param name="msg">提示文本</param>
        public void toast(string msg)
        {
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.ToastMessage, msg);
        }
        public override void onPayResult(int result, string goodsId, string orderId)
        {
            // Delivery through GameData comes first, so event listeners run after the item is
            // handled; failures are only logged and raise no event.
            if (result == 0) //支付成功
            {
                gameData.responceData(goodsId); //下发道具
                onPayCallbackEvent?.Invoke(result, goodsId, orderId);
            }
            else //支付失败或取消
            {
                Debug.LogError("pay failed... goodsId:" + goodsId + " orderId:" + orderId);
            }
        }
        public override void onGiftResult(int propNumber, string propType, string msg)
        {
            onGiftExchangeEvent(propNumber, propType, msg);
        }
    }
}
