using Martian;
using quicksdk;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The China release's Android bridge, payments, gift codes and sign-in, through the persistent objects scene 0 creates,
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
    public void GiftCodeResultDeliversItsPropsOnlyOnSuccess()
    {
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
}
