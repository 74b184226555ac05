using System;
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class TouchTests : GameTest
{
    [Fact]
    public void TapAndDragReachEasyTouchWithThePickedObjectAndTheFingersPath()
    {
        GameObject block = null;
        Engine.Build(() =>
        {
            var cam = new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
            cam.transform.position = new Vector3(0f, 0f, -10f);
            block = new GameObject("Block");
            block.AddComponent<BoxCollider>();
        });
        var seen = new List<string>();
        Vector2 dragged = Vector2.zero;
        Action<Gesture> Log(string e) => g => seen.Add(e + " " + (g.pickedObject == null ? "-" : g.pickedObject.name));
        EasyTouch.On_TouchDown += Log("down");
        EasyTouch.On_TouchUp += Log("up");
        EasyTouch.On_DragStart += Log("dragstart");
        EasyTouch.On_DragEnd += Log("dragend");
        EasyTouch.On_Drag += g => dragged += g.deltaPosition;

        Assert.Equal("tapped Block", Command("tap Block"));
        Assert.Equal(new[] { "down Block", "up Block" }, seen);
        Assert.Equal(new Vector3(540f, 960f, 0f), Input.mousePosition);
        Assert.False(Input.GetMouseButton(0));

        seen.Clear();
        Assert.Equal("dragged 80 -40", Command("drag 80 -40"));
        Assert.Equal(new Vector2(80f, -40f), dragged);
        Assert.Equal(new[] { "down Block", "dragstart Block" }, seen.GetRange(0, 2));
        Assert.Equal(new[] { "dragend Block", "up Block" }, seen.GetRange(seen.Count - 2, 2));
        Assert.Equal(new Vector3(620f, 920f, 0f), Input.mousePosition);
    }
}
