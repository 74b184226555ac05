// Part of the Unity stand-in's frame loop: hooks for runners that live outside the object model (DOTween's
// tweens). Ticked is raised once a frame, right after the Update messages; Resetting when the engine is reset.
using System;

namespace UnityEngine
{
    public static partial class Engine
    {
        internal static event Action Ticked, Resetting;
    }
}
