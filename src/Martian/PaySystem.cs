/*
 * Acts as an alternative NativeInterface. On Start it builds a catalogue of eleven products, seven
 * coin packs and four bundles, from CListProduct, and it starts QuickSDK purchases for ids found
 * in it. Each purchase fetches a cp order id from the activity, fills the order and fixed role
 * data, starts the payment and tells the native side with EventType.Pay. Pay results go first to
 * MarReceive.payResult; if it does not claim them, result 0 delivers the item through GameData,
 * and PropDelivered is reported whether or not payment succeeded. Because NativeControl holds one
 * NativeInterface, whichever of this and NativeManager registers last receives native callbacks.
 */
using System.Collections.Generic;
using UnityEngine;
using quicksdk;
using MartianTools;
namespace Martian
{
    public class PaySystem : NativeInterface
    {
        /// <summary>
        /// Goods keyed by the product Id read from CListProduct.
        /// </summary>
        Dictionary<string, Goods> dicGoods = new Dictionary<string, Goods>();
        GameData gameData;
        void Start()
        {
            // Registration comes first, so native messages still reach this object if the "Launch"
            // lookup or the catalogue setup below throws.
            MonoSingleton<NativeControl>.GetInstance().initNavInterface(this);
            gameData = GameObject.Find("Launch").GetComponent<GameData>();

            #region 部落冲突
            // Each entry copies Id, Name and Price from a CProduct. A null product throws at its
            // Id, and a repeated Id makes Add throw; either way Start ends there, and later
            // products are missing from the catalogue.
            CProduct c1 = CListProduct.getProdutById("coins_1");
            CProduct c2 = CListProduct.getProdutById("coins_2");
            CProduct c3 = CListProduct.getProdutById("coins_3");
            CProduct c4 = CListProduct.getProdutById("coins_4");
            CProduct c5 = CListProduct.getProdutById("coins_5");
            CProduct c6 = CListProduct.getProdutById("coins_6");
            CProduct c7 = CListProduct.getProdutById("coins_7");
            Goods goodsCoin1 = new Goods();
            goodsCoin1.goodsID = c1.Id;
            goodsCoin1.goodsName = c1.Name;
            goodsCoin1.price = c1.Price;
            dicGoods.Add(goodsCoin1.goodsID, goodsCoin1);
            Goods goodsCoin2 = new Goods();
            goodsCoin2.goodsID = c2.Id;
            goodsCoin2.goodsName = c2.Name;
            goodsCoin2.price = c2.Price;
            dicGoods.Add(goodsCoin2.goodsID, goodsCoin2);
            Goods goodsCoin3 = new Goods();
            goodsCoin3.goodsID = c3.Id;
            goodsCoin3.goodsName = c3.Name;
            goodsCoin3.price = c3.Price;
            dicGoods.Add(goodsCoin3.goodsID, goodsCoin3);
            Goods goodsCoin4 = new Goods();
            goodsCoin4.goodsID = c4.Id;
            goodsCoin4.goodsName = c4.Name;
            goodsCoin4.price = c4.Price;
            dicGoods.Add(goodsCoin4.goodsID, goodsCoin4);
            Goods goodsCoin5 = new Goods();
            goodsCoin5.goodsID = c5.Id;
            goodsCoin5.goodsName = c5.Name;
            goodsCoin5.price = c5.Price;
            dicGoods.Add(goodsCoin5.goodsID, goodsCoin5);
            Goods goodsCoin6 = new Goods();
            goodsCoin6.goodsID = c6.Id;
            goodsCoin6.goodsName = c6.Name;
            goodsCoin6.price = c6.Price;
            dicGoods.Add(goodsCoin6.goodsID, goodsCoin6);
            Goods goodsCoin7 = new Goods();
            goodsCoin7.goodsID = c7.Id;
            goodsCoin7.goodsName = c7.Name;
            goodsCoin7.price = c7.Price;
            dicGoods.Add(goodsCoin7.goodsID, goodsCoin7);
            CProduct p1 = CListProduct.getProdutById("bundle_1");
            CProduct p2 = CListProduct.getProdutById("bundle_2");
            CProduct p3 = CListProduct.getProdutById("bundle_3");
            CProduct p4 = CListProduct.getProdutById("bundle_4");
            Goods goodsB1 = new Goods();
            goodsB1.goodsID = p1.Id;
            goodsB1.goodsName = p1.Name;
            goodsB1.price = p1.Price;
            dicGoods.Add(goodsB1.goodsID, goodsB1);
            Goods goodsB2 = new Goods();
            goodsB2.goodsID = p2.Id;
            goodsB2.goodsName = p2.Name;
            goodsB2.price = p2.Price;
            dicGoods.Add(goodsB2.goodsID, goodsB2);
            Goods goodsB3 = new Goods();
            goodsB3.goodsID = p3.Id;
            goodsB3.goodsName = p3.Name;
            goodsB3.price = p3.Price;
            dicGoods.Add(goodsB3.goodsID, goodsB3);
            Goods goodsB4 = new Goods();
            goodsB4.goodsID = p4.Id;
            goodsB4.goodsName = p4.Name;
            goodsB4.price = p4.Price;
            dicGoods.Add(goodsB4.goodsID, goodsB4);
            #endregion
        }
        public void PurchasGoods(string goodsId)
        {
            // Unknown ids are logged, and no payment starts.
            if (!dicGoods.ContainsKey(goodsId))
            {
                Debug.LogError("goodsId error....");
                return;
            }
            string cpOrderId = MonoSingleton<NativeControl>.GetInstance().sendMessage<string>("getCpOrderID");
            Debug.LogError("Unity ---------- Pay CpOrderID " + cpOrderId);
            OrderInfo orderInfo = new OrderInfo();
            GameRoleInfo roleInfo = new GameRoleInfo();
            Goods goods = dicGoods[goodsId];
            // The same Goods object is reused across purchases, so its cpOrderID holds the latest
            // order id set here for that item.
            goods.cpOrderID = cpOrderId;
            orderInfo.goodsID = goodsId;
            orderInfo.goodsName = goods.goodsName;
            orderInfo.price = goods.price;
            orderInfo.extrasParams = goods.extrasParams;
            orderInfo.cpOrderID = cpOrderId;
            orderInfo.goodsDesc = "111111";
            orderInfo.quantifier = "";
            orderInfo.count = 1;
            // count is 1 and amount repeats price; role fields are constants except
            // roleCreateTime, the current timestamp.
            orderInfo.amount = goods.price;
            orderInfo.callbackUrl = "";
            roleInfo.gameRoleBalance = "0";
            roleInfo.gameRoleID = "000001";
            roleInfo.gameRoleLevel = "1";
            roleInfo.gameRoleName = "钱多多";
            roleInfo.partyName = "同济会";
            roleInfo.serverID = "1";
            roleInfo.serverName = "火星服务器";
            roleInfo.vipLevel = "1";
            roleInfo.roleCreateTime = Tools.getNowTimeStamp();
            Debug.LogError("amount:" + orderInfo.amount);
            QuickSDK.getInstance().pay(orderInfo, roleInfo);
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.Pay, goods.ToString());
        }
        /// <summary>
        /// Here result is the item count. For example, msg "success" with propType "P" and result 3
        /// calls responceData("P") three times. An empty propType or a result of 0 or less delivers
        /// nothing, and any other msg is only logged.
        /// </summary>
        public override void onGiftResult(int result, string propType, string msg)
        {
            if (msg == "success")
            {
                Debug.Log("礼包兑换成功");
                if (!string.IsNullOrEmpty(propType))
                {
                    for (int i = 0; i < result; i++)
                    {
                        gameData.responceData(propType);
                    }
                }
            }
            else
            {
                Debug.Log("礼包兑换失败:" + msg);
            }
        }
        public override void onPayResult(int result, string goodsId, string orderId)
        {
            // A true return means MarReceive handled the result, which skips both delivery and the
            // PropDelivered report.
            if (MarReceive.GetInstance().payResult(result, goodsId, orderId)) return;
            if (result == 0)    //成功
            {
                gameData.responceData(goodsId);
                Debug.Log("下发道具成功");
            }
            else
            {
                Debug.LogError("支付失败  ---- result :" + result + " goodsId:" + goodsId + " orderId:" + orderId);
            }
            // Sent after success and failure alike, carrying the SDK order id.
            MonoSingleton<NativeControl>.GetInstance().sendMessage(EventType.PropDelivered, orderId);
        }
    }
}
