/*
 * Plays the map scene's ambient effects and checks them by stepping the engine's clock: the
 * store's marquee lights alternating, the Spine characters' idle loops, the penguin's hop to its
 * waypoint, the pulsar's recurring sparks and the pieces' lost signs. Map passes through scene 0
 * first so the persistent controller exists, saves the won levels, and only then loads the map,
 * which reads them on its first frame.
 */
using System.Linq;
using Spine.Unity;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

public class MapEffectsTests : GameTest
{
    // The start's map with `levels` levels won, after its first frame.
    static void Map(int levels)
    {
        // Scene 0 and one step come first so the start's objects exist before levels are saved;
        // the map loaded afterwards sees every saved win.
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
        // Lights start alternating, even indices dark and odd ones lit; each half second flips
        // them all, so at 0.5 s the pattern is inverted and at 1 s it is back.
        Assert.Equal(new[] { 0f, 1f, 0f, 1f, 0f, 1f }, Alphas());
        Engine.Run(0.5f);
        Assert.Equal(new[] { 1f, 0f, 1f, 0f, 1f, 0f }, Alphas());
        // The sprite changes with each flip too: light 1, lit after the first flip, is red, and
        // light 0, lit after the second, is blue.
        Assert.Equal("LightRed", lights[1].GetComponent<Image>().sprite.name);
        Engine.Run(0.5f);
        Assert.Equal(new[] { 0f, 1f, 0f, 1f, 0f, 1f }, Alphas());
        Assert.Equal("LightBlue", lights[0].GetComponent<Image>().sprite.name);
    }

    [Fact]
    public void TheMapsCharactersIdleThePenguinJumpsToItsWaypointWithTheActionAnimationAndThePulsarFlashes()
    {
        Map(1);
        var sparks = Find("Pulsar").GetComponent<Pulsar>().particleElectric;
        Assert.False(sparks.activeSelf);
        SkeletonAnimation Skeleton(string name) => Find(name).GetComponent<SkeletonAnimation>();
        var penguin = Skeleton("Penguin");
        Assert.Equal(("Idle", "Idle", "Idle", "Snow_idle"), (Skeleton("MapCharacter").AnimationName, Skeleton("MapCharacter2").AnimationName,
            Skeleton("Shark").AnimationName, penguin.AnimationName));
        // Two seconds in, the penguin switches to its action animation; two half-second steps then
        // trace the jump, rising to (1,1) midway and landing at (2,0), flipped to face its way.
        Engine.Run(2f);
        Assert.Equal("Snow_action", penguin.AnimationName);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(1f, 1f, 0f), penguin.transform.localPosition);
        Engine.Run(0.5f);
        Assert.Equal(new Vector3(2f, 0f, 0f), penguin.transform.localPosition);
        Assert.Equal(Vector3.zero, Find("PenguinWaypoint").transform.localPosition);
        Assert.True(penguin.skeleton.flipX);
        Assert.StartsWith("Snow_idle", penguin.AnimationName);
        // The pulsar's sparks come on for a second every few seconds.
        bool on = false, offAgain = false;
        // Over 224 steps, offAgain is only set once sparks were seen on and later seen off, so the
        // assertion needs a full on-then-off cycle.
        for (int i = 0; i < 7 * 32; i++) { Engine.Step(); offAgain |= on && !sparks.activeSelf; on |= sparks.activeSelf; }
        Assert.True(on && offAgain);
    }

    [Fact]
    public void APiecesSignIsLostOnceItsLastLevelIsWonItsDrawnCatsHideAndTheSettingsOfferSharing()
    {
        Map(18);
        Engine.Step(); // the pieces the map laid start
        var first = GameObject.Find("World01(Clone)").transform;
        var second = GameObject.Find("World02(Clone)").transform;
        // With 18 levels won, the first piece's sign shows Lost while the second's still shows
        // PreLost.
        Assert.Equal((false, true), (first.Find("PreLost").gameObject.activeSelf, first.Find("Lost").gameObject.activeSelf));
        Assert.Equal((true, false), (second.Find("PreLost").gameObject.activeSelf, second.Find("Lost").gameObject.activeSelf));
        Assert.False(first.Find("CatSprite1").GetComponent<MeshRenderer>().enabled);
        Assert.NotNull(Find("SettingsMenu/ShareButton"));
    }
}
