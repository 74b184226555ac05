using UnityEngine;
using Xunit;

public class WindowTests : GameTest
{
    static void MainCamera() => new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();

    [Fact]
    public void ZoomOpensItsWindowAndRateUsClosesIt()
    {
        GameObject window = null;
        ZoomBioImage zoom = null;
        ForcerateUs rate = null;
        Engine.Build(() =>
        {
            window = new GameObject("ZoomWindow");
            window.transform.localScale = Vector3.zero;
            window.AddComponent<CanvasGroup>();
            rate = window.AddComponent<ForcerateUs>();
            rate.rateUsWindow = window.AddComponent<WindowAnimation>();
            zoom = window.AddComponent<ZoomBioImage>();
            zoom.CatBioPhoto = Child("Photo", window).AddComponent<UnityEngine.UI.Image>();
        });
        zoom.OpenZoom(4);
        Assert.Equal("Portraits_Bio_4", zoom.CatBioPhoto.sprite.name);
        Engine.Run(0.35f);
        Assert.InRange(window.transform.localScale.x, 0.4f, 0.6f);
        Assert.Equal(1f, window.GetComponent<CanvasGroup>().alpha);
        Engine.Run(0.4f);
        Assert.Equal(Vector3.one, window.transform.localScale);
        rate.ShowRate();
        Engine.Run(0.35f);
        Assert.InRange(window.transform.localScale.x, 0.4f, 0.6f);
        Engine.Run(0.4f);
        Assert.Equal(Vector3.zero, window.transform.localScale);
        Assert.True(window.activeSelf);
    }

    [Fact]
    public void SettingsCloseShrinksTheMenuThenHidesTheBlackPanel()
    {
        CloseSettings settings = null;
        Engine.Build(() =>
        {
            MainCamera();
            settings = new GameObject("Settings").AddComponent<CloseSettings>();
            settings.menu = new GameObject("Menu");
            settings.blockPanel1 = new GameObject("BlackPanel");
        });
        settings.clickClose();
        Engine.Run(0.4f);
        Assert.NotEqual(Vector3.zero, settings.menu.transform.localScale);
        Assert.Equal(Vector3.one, settings.blockPanel1.transform.localScale);
        Engine.Run(0.1f);
        Assert.Equal(Vector3.zero, settings.menu.transform.localScale);
        Assert.Equal(Vector3.zero, settings.blockPanel1.transform.localScale);
    }

    [Fact]
    public void StoreCloseShrinksTheStoreAndPutsItBackInPlace()
    {
        CloseNewStore close = null;
        Engine.Build(() =>
        {
            MainCamera();
            close = new GameObject("CloseStore").AddComponent<CloseNewStore>();
            close.store = new GameObject("Store");
            close.storePos = new GameObject("StorePos");
            close.storePos.transform.localPosition = new Vector3(0f, -2000f, 0f);
            close.panelBlock = new GameObject("PanelBlock");
        });
        close.click();
        Engine.Run(0.4f);
        Assert.True(close.panelBlock.activeSelf);
        Engine.Run(0.1f);
        Assert.False(close.panelBlock.activeSelf);
        Assert.Equal(Vector3.zero, close.store.transform.localScale);
        Assert.Equal(new Vector3(0f, -2000f, 0f), close.store.transform.localPosition);
    }
}
