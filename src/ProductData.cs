/*
 * Connects the game to the Martian payment library. On Start the component registers itself with
 * MarReceive as the payment listener. U8Pay forwards a space-separated payment request, and
 * PayResult confirms delivery of successful orders.
 */
using Martian;
using UnityEngine;

public class ProductData : PayListener
{
    void Start()
    {
        MarReceive.GetInstance().initPayListener(this);
    }

    public void U8Pay(string datastr)
    {
        // Expects four fields, "type serverId productId roleId"; for example, "2 s1 p10 r7" gives
        // type 2. Fewer fields or a non-numeric type throw.
        string[] data = datastr.Split(' ');
        int type = int.Parse(data[0]);
        string serverId = data[1];
        string productId = data[2];
        string roleId = data[3];

        MarReceive.GetInstance().Pay(type, serverId, productId, roleId);
    }

    public override void PayResult(int code, string productId, string orderId)
    {
        // Code 0 marks the order as delivered and passes the result to NativeManager; code 1 only
        // logs, and any other code is ignored.
        if (code == 0)
        {
            MarReceive.GetInstance().setPropDeliveredComplete(orderId);
            Debug.Log("支付成功");
						NativeManager.shareInstance().onPayResult (code, productId, orderId);
            //pay success
        }
        else if (code == 1)
        {
            Debug.Log("支付失败");
            //pay failed
        }
    }

    public void requestPay(string id)
    {
        Debug.Log("request -- " + id);
    }

    public void onCloseFlashOffer()
    {
        // Only the object named "SpecialOffer" saves the flash sale and hides the shop.
        if (this.gameObject.name == "SpecialOffer")
        {
            GameControll.instance.saveFlashSale();
            if (GameControll.instance.cameraControll != null)
            {
                GameControll.instance.cameraControll.gameHuds.hideShop();
            }
        }
    }
}
