// Stand-in for Unity's SceneManager: a registry of scenes, each a name, a build index and a builder that the
// start fills; loading unloads the current scene's objects (not the DontDestroyOnLoad ones) and runs the builder.
using System;
using System.Collections.Generic;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
    }

    public static partial class SceneManager
    {
        static readonly List<(string name, Action build)> scenes = new List<(string, Action)>();
        static int activeIndex = -1;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;

        // The start registers its scenes in build order: the first is index 0.
        public static void Register(string name, Action build) => scenes.Add((name, build));
        internal static void Reset() { scenes.Clear(); activeIndex = -1; sceneLoaded = null; }

        public static Scene GetActiveScene() => new Scene { name = activeIndex >= 0 ? scenes[activeIndex].name : "" };

        static int IndexOf(string name)
        {
            int i = scenes.FindIndex(s => s.name == name);
            if (i < 0) throw new ArgumentException("Scene '" + name + "' couldn't be loaded because it has not been added to the build settings.");
            return i;
        }

        public static void LoadScene(string name) => LoadScene(IndexOf(name));
        public static void LoadScene(int index) { Check(index); Engine.AtEndOfFrame(() => Load(index)); }

        public static AsyncOperation LoadSceneAsync(string name) => LoadSceneAsync(IndexOf(name));
        // The load is ready the next frame (progress 0.9) and happens once allowSceneActivation is true.
        public static AsyncOperation LoadSceneAsync(int index)
        {
            Check(index);
            var op = new AsyncOperation();
            Engine.Watch(() =>
            {
                op.progress = 0.9f;
                if (!op.allowSceneActivation) return false;
                Load(index);
                op.Complete();
                return true;
            });
            return op;
        }

        static void Check(int index)
        {
            if (index < 0 || index >= scenes.Count) throw new ArgumentException("Scene with build index " + index + " couldn't be loaded because it has not been added to the build settings.");
        }

        static void Load(int index)
        {
            Engine.UnloadScene();
            activeIndex = index;
            Engine.Build(scenes[index].build);
            sceneLoaded?.Invoke(GetActiveScene(), LoadSceneMode.Single);
        }
    }
}
