using System.Linq;
using System.Reflection;
using Spine.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MapEffectsTests : GameTest
{
    // Sets a private [SerializeField] the way the scene's inspector would.
    static void Serialized(object target, string field, object value)
        => target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).SetValue(target, value);

    // The start's map with `levels` levels won, after its first frame.
    static void Map(int levels)
    {
        SceneManager.LoadScene(0);
        Engine.Step();
        for (int i = 1; i <= levels; i++) SqlQuery.insertLevel(i, 3, 1, 1, 100);
        SceneManager.LoadScene("Map");
        Engine.Step();
    }

    [Fact]
    public void TheShopButtonsMarqueeLightsBlinkInTurnChangingColour()
    {
        Map(1);
        var lights = Find("StoreLights").GetComponent<LightsController>().lights;
        float[] Alphas() => lights.Select(l => l.GetComponent<Image>().color.a).ToArray();
        Assert.Equal(new[] { 0f, 1f, 0f, 1f, 0f, 1f }, Alphas());
        Engine.Run(0.5f);
        Assert.Equal(new[] { 1f, 0f, 1f, 0f, 1f, 0f }, Alphas());
        Assert.Equal("LightRed", lights[1].GetComponent<Image>().sprite.name);
        Engine.Run(0.5f);
        Assert.Equal(new[] { 0f, 1f, 0f, 1f, 0f, 1f }, Alphas());
        Assert.Equal("LightBlue", lights[0].GetComponent<Image>().sprite.name);
    }

    BackgroundManager Backgrounds(out Image[] overlays)
    {
        BackgroundManager manager = null;
        Image[] images = null;
        Engine.Build(() =>
        {
            manager = new GameObject("Backgrounds").AddComponent<BackgroundManager>();
            images = new[] { "Dim", "Gradient" }.Select(n => Child(n, manager.gameObject).AddComponent<Image>()).ToArray();
            foreach (var i in images) { i.color = new Color(0f, 0f, 0f, 0f); i.gameObject.SetActive(false); }
            Serialized(manager, "backgrounds", images);
        });
        overlays = images;
        return manager;
    }

    [Fact]
    public void BackgroundOverlayFadesInAndOut()
    {
        var manager = Backgrounds(out var overlays);
        manager.OpenBackground(0, 0.5f);
        Assert.True(overlays[0].gameObject.activeSelf);
        Engine.Run(0.25f);
        Assert.InRange(overlays[0].color.a, 0.3f, 0.45f);
        Engine.Run(0.3f);
        Assert.Equal(0.75f, overlays[0].color.a);
        manager.CloseBackground(0, 0.5f);
        Engine.Run(0.55f);
        Assert.Equal(0f, overlays[0].color.a);
        Assert.False(overlays[0].gameObject.activeSelf);
    }

    [Fact]
    public void ClosingTheTopOverlayBringsBackTheOneUnderIt()
    {
        var manager = Backgrounds(out var overlays);
        manager.OpenBackground(0, 0.5f);
        Engine.Run(0.55f);
        manager.OpenBackground(1, 0.5f);
        Engine.Run(0.55f);
        Assert.False(overlays[0].gameObject.activeSelf);
        Assert.Equal(1f, overlays[1].color.a);
        manager.CloseBackground(1, 0.5f);
        Engine.Run(0.55f);
        Assert.False(overlays[1].gameObject.activeSelf);
        Assert.True(overlays[0].gameObject.activeSelf);
        Assert.Equal(0.75f, overlays[0].color.a);
    }

    [Fact]
    public void VanishingLabelFloatsUpGrowsAndFades()
    {
        VanishingLabel label = null;
        Engine.Build(() =>
        {
            label = new GameObject("VanishingLabel").AddComponent<VanishingLabel>();
            label.textContainer = Child("Container", label.gameObject).transform;
            label.textLabel = Child("Text", label.textContainer.gameObject).transform;
            label.shadowLabel = Child("Shadow", label.textContainer.gameObject).transform;
            foreach (var t in new[] { label.textLabel, label.shadowLabel }) { t.gameObject.AddComponent<TextMesh>(); t.gameObject.AddComponent<MeshRenderer>(); }
            label.originPos = Child("Origin", label.gameObject).transform;
            label.finalPos = Child("Final", label.gameObject).transform;
            label.finalPos.localPosition = new Vector3(0f, 2f, 0f);
        });
        label.playVanishingLabel(new Vector3(1f, 1f, 0f), 5);
        Assert.Equal("X 5", label.textLabel.GetComponent<TextMesh>().text);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(1f, 2f, 0f), label.textContainer.position);
        Assert.Equal(1.25f, label.textContainer.localScale.x, 3);
        Assert.Equal(0.5f, label.shadowLabel.GetComponent<Renderer>().material.color.a, 3);
        Engine.Run(0.55f);
        Assert.Equal(new Vector3(1f, 3f, 0f), label.textContainer.position);
        Assert.Equal(new Vector3(1.5f, 1.5f, 1.5f), label.textContainer.localScale);
        Assert.Equal(0f, label.textLabel.GetComponent<Renderer>().material.color.a);
    }

    [Fact]
    public void TheMapsCharactersIdleAndThePenguinJumpsToItsWaypointWithTheActionAnimation()
    {
        Map(1);
        SkeletonAnimation Skeleton(string name) => Find(name).GetComponent<SkeletonAnimation>();
        var penguin = Skeleton("Penguin");
        Assert.Equal(("Idle", "Idle", "Idle", "Snow_idle"), (Skeleton("MapCharacter").AnimationName, Skeleton("MapCharacter2").AnimationName,
            Skeleton("Shark").AnimationName, penguin.AnimationName));
        Engine.Run(2f);
        Assert.Equal("Snow_action", penguin.AnimationName);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(1f, 1f, 0f), penguin.transform.localPosition);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(2f, 0f, 0f), penguin.transform.localPosition);
        Assert.Equal(Vector3.zero, Find("PenguinWaypoint").transform.localPosition);
        Assert.True(penguin.skeleton.flipX);
        Assert.StartsWith("Snow_idle", penguin.AnimationName);
    }

    [Fact]
    public void APiecesSignIsLostOnceItsLastLevelIsWonItsDrawnCatsHideAndTheSettingsOfferSharing()
    {
        Map(18);
        Engine.Step(); // the pieces the map laid start
        var first = GameObject.Find("World01(Clone)").transform;
        var second = GameObject.Find("World02(Clone)").transform;
        Assert.Equal((false, true), (first.Find("PreLost").gameObject.activeSelf, first.Find("Lost").gameObject.activeSelf));
        Assert.Equal((true, false), (second.Find("PreLost").gameObject.activeSelf, second.Find("Lost").gameObject.activeSelf));
        Assert.False(first.Find("CatSprite1").GetComponent<MeshRenderer>().enabled);
        Assert.NotNull(Find("SettingsMenu/ShareButton"));
    }

    [Fact]
    public void MapDrumTurnsWithItsScrollbarAndStartsOverAtTheEnd()
    {
        ScrollViewScript view = null;
        Engine.Build(() =>
        {
            view = new GameObject("ScrollView").AddComponent<ScrollViewScript>();
            view.scrollVert = Child("Scrollbar", view.gameObject).AddComponent<Scrollbar>();
            view.panel = Child("Panel", view.gameObject);
            view.world = new GameObject("World");
            view.scrollVert.onValueChanged.AddListener(v => view.movingWorld());
            view.scrollVert.onValueChanged.AddListener(v => view.restartPos());
        });
        Engine.Step();
        view.scrollVert.value = 0.125f;
        Assert.Equal(45f, view.world.transform.eulerAngles.x, 2);
        view.panel.transform.localPosition = new Vector3(0f, 800f, 0f);
        view.scrollVert.value = 1f;
        Assert.Equal(0f, view.scrollVert.value);
        Assert.Equal(Vector3.zero, view.panel.transform.localPosition);
        Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, view.world.transform.rotation), 2);
    }
}
