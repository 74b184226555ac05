/*
 * Maps inspector-configured items by id and starts a purchase through NativeManager's payGood with
 * the item's id, name, price and description. When NativeManager's pay event reports success, it
 * grants the item's reward. The component subscribes to that event in OnEnable and unsubscribes in
 * OnDisable, so rewards fire only while it is enabled. Awake must build the lookup before any
 * request or callback; empty ids are skipped, and a repeated id keeps its first entry.
 */
using System;
using UnityEngine;
using System.Collections.Generic;
using UnityEngine.Events;
namespace Martian
{
    public class ChinaIAP : MonoBehaviour
    {
        public List<ChinaIAPItem> mIAPList;
        Dictionary<string, ChinaIAPItem> dictIAPItem = new Dictionary<string, ChinaIAPItem>();

        void Awake()
        {
            for (int i = 0; i < mIAPList.Count; i++)
            {
                string id = mIAPList[i].id;
                if (!string.IsNullOrEmpty(id) && !dictIAPItem.ContainsKey(id))
                    dictIAPItem.Add(id, mIAPList[i]);
            }
        }

        void OnEnable()
        {
            NativeManager.shareInstance().onPayCallbackEvent += responcePay;
        }

        void OnDisable()
        {
            NativeManager.shareInstance().onPayCallbackEvent -= responcePay;
        }
        public void requestPay(string id)
        {
            Debug.Log("requestPay -- goodsId:" + id);
            // Ids not listed in mIAPList are logged, and no payment starts.
            if (!dictIAPItem.ContainsKey(id))
            {
                Debug.Log("requestPay -- goodsId not contains key in dict...");
                return;
            }
            ChinaIAPItem item = dictIAPItem[id];
            string goodsName = item.name;
            string goodsId = item.id;
            string desc = item.description;
            float price = item.price;
            NativeManager.shareInstance().payGood(goodsId, goodsName, price, desc);
        }
        /// <summary>
        /// Returns for any nonzero result. For result 0 with a known goodsId, it invokes the reward
        /// UnityEvent, then reports PropDelivered with the SDK order id to the native side.
        /// </summary>
        public void responcePay(int result, string goodsId, string orderId)
        {
            if (result != 0) //支付失败或取消
            {
                return;
            }
            if (!dictIAPItem.ContainsKey(goodsId))
            {
                Debug.Log("responcePay -- goodsId not contains key in dict...");
                return;
            }
            dictIAPItem[goodsId].reward.Invoke(); //通知业务逻辑发放道具
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.PropDelivered, orderId);
        }
    }
    [Serializable]
    public class ChinaIAPItem
    {
        public string id; //道具id,请和juhe后台保持一致
        public string name; //名称
        public int amount; //道具数量
        public UnityEvent reward; //道具逻辑
        public float price;
        public string description;
    }
    [Serializable]
    public class ChinaGiftItem
    {
        public string id; //品种类型,字符串
        public string name; //福利名称,用于客户端显示
        public UnityEvent reward; //福利发放逻辑
    }
}
