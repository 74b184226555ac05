using System.Collections.Generic;
using Martian;
using quicksdk;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using Xunit;

// The China release's Android bridge, payments, sign-in and ads, through the persistent objects scene 0 creates,
// once the game has gone on to the loading scene.
public class NativeBridgeTests : GameTest
{
    readonly QuickSDK quick = QuickSDK.getInstance();

    public NativeBridgeTests()
    {
        SceneManager.LoadScene(0);
        Engine.Run(1.2f);
        Assert.Equal("IntroGame", Scene);
    }

    [Fact]
    public void PayResultFromAndroidHandsOutTheGoodsOnlyWhenPaid()
    {
        FromAndroid(EventType.Pay, "{\"payResult\":1,\"goodsId\":\"coins_3\",\"orderId\":\"A1\"}");
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        FromAndroid(EventType.Pay, "{\"payResult\":0,\"goodsId\":\"coins_3\",\"orderId\":\"A2\"}");
        Assert.Equal(600, PlayerPrefs.GetInt("totalcoins"));
        Assert.Equal(new[] { "A1", "A2" }, Sent(EventType.PropDelivered));
    }

    [Fact]
    public void ChinaIAPSendsAKnownIdToQuickSDKAndAndroidAndAnUnknownOneNowhere()
    {
        ChinaIAP store = null;
        Engine.Build(() =>
        {
            store = new GameObject("Store").AddComponent<ChinaIAP>();
            store.mIAPList = new List<ChinaIAPItem> { new ChinaIAPItem { id = "bundle_2", name = "Small Bundle", price = 18f, description = "300 coins", reward = new UnityEvent() } };
        });
        store.requestPay("coins_9");
        Assert.Empty(quick.orders);
        Assert.Empty(Sent(EventType.Pay));
        store.requestPay("bundle_2");
        var order = Assert.Single(quick.orders);
        Assert.Equal(("bundle_2", 18.0, "CP000001"), (order.goodsID, order.amount, order.cpOrderID));
        Assert.Contains("\"cpOrderId\":\"CP000001\"", Assert.Single(Sent(EventType.Pay)));
    }

    [Fact]
    public void PaySystemSendsATableProductToQuickSDKAndAndroid()
    {
        GameObject.Find("Launch").GetComponent<PaySystem>().PurchasGoods("coins_4");
        var order = Assert.Single(quick.orders);
        Assert.Equal(("coins_4", 68.0, "CP000001"), (order.goodsID, order.amount, order.cpOrderID));
        Assert.Contains("\"goodsId\":\"coins_4\"", Assert.Single(Sent(EventType.Pay)));
    }

    [Fact]
    public void GiftCodeResultDeliversItsPropsOnlyOnSuccess()
    {
        NativeManager.shareInstance().giftPackageRedemption("WOOLY123");
        Assert.Equal("WOOLY123", Assert.Single(Sent(EventType.Gift)));
        FromAndroid(EventType.Gift, "{\"propNumber\":2,\"propType\":\"bundle_1\",\"msg\":\"code used\"}");
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        FromAndroid(EventType.Gift, "{\"propNumber\":2,\"propType\":\"bundle_1\",\"msg\":\"success\"}");
        Assert.Equal(200, PlayerPrefs.GetInt("totalcoins"));
        Assert.Equal(2, PlayerPrefs.GetInt("NumberBombsPowers"));
    }

    [Fact]
    public void SignInButtonLogsInThroughQuickSDKAndItsAnswerLetsThePlayerIn()
    {
        GameObject.Find("TapToContinue").SetActive(false); // the phrases' own way to the map, which comes first
        Command("click SignInButton");
        Assert.Equal(new[] { "login" }, quick.requests);
        Engine.Run(4f);
        Assert.Equal("IntroGame", Scene);
        Assert.Empty(Sent(EventType.UserInfo));
        Object.FindObjectOfType<QuickSDKListener>().onLoginSuccess(new UserInfo { uid = "u1", userName = "wooly", token = "t1" });
        Assert.Equal("{\"userName\":\"wooly\",\"userId\":\"u1\",\"token\":\"t1\"}", Assert.Single(Sent(EventType.UserInfo)));
        Assert.Equal(new[] { "login", "enterGame" }, quick.requests);
        Assert.True(MarReceive.GetInstance().isLogin);
        Engine.Run(2.9f);
        Assert.Equal("IntroGame", Scene);
        Engine.Run(0.2f);
        Assert.Equal("Map", Scene);
    }

    [Fact]
    public void OnTheMapAPaymentsAnswerReachesTheStoresListenerWhichDeliversAndConfirmsItOnce()
    {
        Engine.Run(1.1f);
        Assert.Equal("Map", Scene);
        FromAndroid(EventType.Pay, "{\"payResult\":1,\"goodsId\":\"coins_3\",\"orderId\":\"A1\"}");
        Assert.Equal(0, PlayerPrefs.GetInt("totalcoins"));
        Assert.Empty(Sent(EventType.PropDelivered));
        FromAndroid(EventType.Pay, "{\"payResult\":0,\"goodsId\":\"coins_3\",\"orderId\":\"A2\"}");
        Assert.Equal(600, PlayerPrefs.GetInt("totalcoins"));
        Assert.Equal(new[] { "A2" }, Sent(EventType.PropDelivered));
    }

    [Fact]
    public void VideoAndInterstitialGoToAndroidOnlyWhenItHasOneReady()
    {
        ADResult? result = null;
        NativeManager.shareInstance().showVideo(r => result = r);
        NativeManager.shareInstance().showInterstitial();
        Assert.Equal(ADResult.Fail, result);
        Assert.Empty(Sent(EventType.RewardedVideo));
        Assert.Empty(Sent(EventType.Interstitial));
        android.videoReady = android.intersReady = true;
        NativeManager.shareInstance().showVideo(r => result = r);
        NativeManager.shareInstance().showInterstitial();
        Assert.Equal(ADResult.Success, result);
        Assert.Single(Sent(EventType.RewardedVideo));
        Assert.Single(Sent(EventType.Interstitial));
    }

    [Fact]
    public void SellItemSpendsBoughtCoinsOnAPowerUpOnlyWhileThereAreEnough()
    {
        FromAndroid(EventType.Pay, "{\"payResult\":0,\"goodsId\":\"coins_1\",\"orderId\":\"A1\"}");
        SellItem shop = null;
        Engine.Build(() =>
        {
            shop = new GameObject("FreezeShop").AddComponent<SellItem>();
            shop.price = 60;
            shop.powerName = "Freeze";
            shop.mensaje = new GameObject("Bought");
            shop.mensaje.SetActive(false);
        });
        Engine.Step();
        shop.buyItem();
        Assert.Equal(("40", "Congelar: 1", true), (shop.coins.text, shop.counterItem.text, shop.mensaje.activeSelf));
        Assert.Equal(1, SQLiteQueriesClass.getPower("Freeze"));
        shop.mensaje.SetActive(false);
        shop.buyItem();
        Assert.Equal(40, PlayerPrefs.GetInt("totalcoins"));
        Assert.Equal(1, SQLiteQueriesClass.getPower("Freeze"));
        Assert.False(shop.mensaje.activeSelf);
    }
}
