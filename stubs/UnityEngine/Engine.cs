// The stand-in's frame loop, doing the part of Unity's player loop that the scripts rely on:
// Awake/OnEnable/Start/Update/LateUpdate/OnGUI messages, OnApplicationFocus(true) in the first frame, coroutines,
// Invoke, Destroy at the end of the frame and scene loads. Game time advances by a fixed deltaTime a frame; nothing
// runs on a wall clock.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static partial class Engine
    {
        /// <summary>
        /// Unity takes each frame's deltaTime from real frame timing, but here every frame is 1/32
        /// second, so Run(1) steps exactly 32 frames.
        /// </summary>
        public static float frameTime = 1f / 32f;
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly List<Coroutine> coroutines = new List<Coroutine>();
        static readonly List<InvokeEntry> invokes = new List<InvokeEntry>();
        static readonly List<(Object obj, float at)> destroyQueue = new List<(Object, float)>();
        static List<Component> building;
        static bool inFrame;
        internal static Action pendingLoad;
        static readonly List<(int frame, Func<bool> tick)> watchers = new List<(int, Func<bool>)>();

        class InvokeEntry { public MonoBehaviour target; public string method; public float at; }

        // ----- the loop -----
        public static void Run(float seconds)
        {
            int frames = (int)Math.Ceiling(seconds / frameTime - 1e-4);
            for (int i = 0; i < frames; i++) Step();
        }

        public static void Step()
        {
            inFrame = true;
            try
            {
                Time.Advance(frameTime);
                foreach (var b in Behaviours()) if (!b.started && b.awoken && b.isActiveAndEnabled) { b.started = true; Messages.Call(b, "Start"); }
                // The application has the focus from its first frame on: Unity tells the live scripts so then.
                if (Time.frameCount == 1) foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) Messages.Call(b, "OnApplicationFocus", true);
                foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) Messages.Call(b, "Update");
                Ticked?.Invoke();
                RunInvokes();
                RunCoroutines();
                foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) Messages.Call(b, "LateUpdate");
                GUI.labels.Clear();
                foreach (var b in Behaviours()) if (b.started && b.isActiveAndEnabled) Messages.Call(b, "OnGUI");
                ProcessDestroys();
                Input.EndFrame();
            }
            finally { inFrame = false; }
            PlayerPrefs.Flush();
            var load = pendingLoad; pendingLoad = null;
            load?.Invoke();
            foreach (var w in watchers.Where(w => w.frame < Time.frameCount).ToList())
                if (w.tick()) watchers.Remove(w);
        }

        // Calls `tick` at the end of each frame after this one until it answers true (async scene loads).
        internal static void Watch(Func<bool> tick) => watchers.Add((Time.frameCount, tick));

        // Runs `action` now, or at the end of this frame when called from inside one (as Unity's scene loads).
        internal static void AtEndOfFrame(Action action) { if (inFrame) pendingLoad = action; else action(); }

        // Forgets every object, coroutine and timer and sets the clock back to zero (tests start from here).
        public static void Reset()
        {
            foreach (var g in objects) { g.destroyed = true; foreach (var c in g.components) c.destroyed = true; }
            objects.Clear(); coroutines.Clear(); invokes.Clear(); destroyQueue.Clear(); watchers.Clear();
            building = null; pendingLoad = null; inFrame = false;
            Time.Reset(); Input.Reset(); Random.Reset();
            SceneManagement.SceneManager.Reset();
            Resources.Reset();
            PlayerPrefs.Reload();
            Resetting?.Invoke();
        }

        static List<MonoBehaviour> Behaviours()
            => objects.Where(g => !g.destroyed).SelectMany(g => g.components.OfType<MonoBehaviour>()).Where(b => !b.destroyed).ToList();

        // Sends an application message to every live behaviour (the start sends OnApplicationQuit as it ends).
        public static void Broadcast(string message)
        {
            foreach (var b in Behaviours()) if (b.awoken) Messages.Call(b, message);
        }

        internal static IEnumerable<GameObject> Live(bool includeInactive)
            => objects.Where(g => !g.destroyed && (includeInactive || g.activeInHierarchy)).ToList();

        // ----- building a scene: Awake and OnEnable wait until the builder has wired the fields -----
        public static void Build(Action builder)
        {
            var outer = building;
            building = new List<Component>();
            var made = building;
            try { builder(); }
            finally { building = outer; }
            foreach (var c in made) Placeholders.Fill(c);
            foreach (var c in made) if (c is Behaviour b && !b.destroyed && b.gameObject.activeInHierarchy) Wake(b);
            ProcessDestroys(); // what Awake destroyed is gone before the first frame, so it never starts
        }

        // Runs a prefab's builder: what it creates stays an asset, outside the scene, until it is instantiated.
        static bool buildingAsset;
        internal static GameObject BuildAsset(Func<GameObject> build)
        {
            buildingAsset = true;
            try { return build(); }
            finally { buildingAsset = false; }
        }

        // Registers a new GameObject (and its hierarchy) with the running scene.
        internal static void Adopt(GameObject root)
        {
            if (buildingAsset) return;
            foreach (var g in root.Tree())
            {
                if (g.live) continue;
                g.live = true;
                objects.Add(g);
                foreach (var c in g.components) Added(c);
            }
        }

        internal static void Added(Component c)
        {
            if (!c.gameObject.live) return;
            if (building != null) building.Add(c);
            else if (c is Behaviour b && c.gameObject.activeInHierarchy) Wake(b);
        }

        static void Wake(Behaviour b)
        {
            if (!b.awoken) { b.awoken = true; Messages.Call(b, "Awake"); }
            if (b.enabled && !b.enableSent && !b.destroyed && b.gameObject.activeInHierarchy) { b.enableSent = true; Messages.Call(b, "OnEnable"); }
        }

        static void Sleep(Behaviour b)
        {
            if (b.enableSent) { b.enableSent = false; Messages.Call(b, "OnDisable"); }
            if (!b.gameObject.activeInHierarchy && b is MonoBehaviour mb) StopCoroutines(mb, c => true);
        }

        internal static void ActivationChanged(GameObject go, bool was)
        {
            if (!go.live || was == go.activeInHierarchy) return;
            bool now = go.activeInHierarchy;
            foreach (var g in go.Tree().ToList())
                foreach (var b in g.components.OfType<Behaviour>().ToList())
                {
                    if (now && building != null) continue;
                    if (now && g.activeInHierarchy) Wake(b);
                    else if (!now) Sleep(b);
                }
        }

        internal static void EnabledChanged(Behaviour b)
        {
            if (!b.gameObject.live || !b.awoken || !b.gameObject.activeInHierarchy) return;
            if (b.enabled) Wake(b); else Sleep(b);
        }

        // ----- destroying -----
        internal static void QueueDestroy(Object obj, float t) => destroyQueue.Add((obj, Time.time + t));

        static void ProcessDestroys()
        {
            var due = destroyQueue.Where(d => d.at <= Time.time).ToList();
            destroyQueue.RemoveAll(d => d.at <= Time.time);
            foreach (var d in due) DestroyNow(d.obj);
        }

        internal static void DestroyNow(Object obj)
        {
            if (obj.destroyed) return;
            if (obj is GameObject go)
            {
                foreach (var g in go.Tree().Reverse().ToList())
                {
                    foreach (var c in g.components.ToList()) DestroyComponent(c);
                    g.destroyed = true;
                    objects.Remove(g);
                }
                go.transform.SetParentRaw(null);
            }
            else if (obj is Transform t) DestroyNow(t.gameObject);
            else if (obj is Component c) { DestroyComponent(c); c.gameObject.components.Remove(c); }
            else obj.destroyed = true;
        }

        static void DestroyComponent(Component c)
        {
            if (c.destroyed) return;
            if (c is Behaviour b && c.gameObject.live)
            {
                Sleep(b);
                if (b is MonoBehaviour mb) { StopCoroutines(mb, x => true); CancelInvokes(mb); }
                if (b.awoken) Messages.Call(b, "OnDestroy");
            }
            c.destroyed = true;
        }

        // Unloads the current scene: every object not kept by DontDestroyOnLoad is destroyed.
        internal static void UnloadScene()
        {
            foreach (var g in objects.Where(g => g.transform.parent == null && !g.dontDestroyOnLoad).ToList()) DestroyNow(g);
            destroyQueue.RemoveAll(d => d.obj.destroyed);
        }

        // ----- coroutines -----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            var c = new Coroutine { owner = owner, routine = routine };
            c.stack.Push(routine);
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                c.done = true;
                return c;
            }
            coroutines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (var c in coroutines.Where(c => c.owner == (object)owner && which(c)).ToList()) { c.done = true; coroutines.Remove(c); }
        }

        static void RunCoroutines()
        {
            foreach (var c in coroutines.ToList())
                if (!c.done && Ready(c)) Advance(c);
            coroutines.RemoveAll(c => c.done);
        }

        static bool Ready(Coroutine c)
        {
            if (c.owner.destroyed) { c.done = true; return false; }
            if (Time.frameCount <= c.waitFrame) return false;
            switch (c.waitFor)
            {
                case WaitForSeconds s: return Time.time >= c.waitStart + s.seconds - 1e-5f;
                case CustomYieldInstruction y: return !y.keepWaiting;
                case AsyncOperation op: return op.isDone;
                case Coroutine other: return other.done;
                default: return true;
            }
        }

        static void Advance(Coroutine c)
        {
            while (c.stack.Count > 0)
            {
                var top = c.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); more = false; c.stack.Clear(); break; }
                if (c.done) return;
                if (!more) { c.stack.Pop(); continue; }
                var y = top.Current;
                if (y is IEnumerator nested && !(y is CustomYieldInstruction)) { c.stack.Push(nested); continue; }
                if (y is Coroutine other && other.done) continue;
                c.waitFor = y;
                c.waitFrame = Time.frameCount;
                c.waitStart = Time.time;
                return;
            }
            c.done = true;
            coroutines.Remove(c);
        }

        // ----- Invoke -----
        internal static void AddInvoke(MonoBehaviour target, string method, float time)
            => invokes.Add(new InvokeEntry { target = target, method = method, at = Time.time + time });

        internal static void CancelInvokes(MonoBehaviour target) => invokes.RemoveAll(i => i.target == (object)target);

        static void RunInvokes()
        {
            foreach (var i in invokes.Where(i => i.at <= Time.time + 1e-5f).ToList())
            {
                invokes.Remove(i);
                if (!i.target.destroyed) Messages.Call(i.target, i.method);
            }
        }
    }

    // Gives the reference fields a scene builder left null a blank placeholder, arrays and lists an empty one
    // and strings "", as missing art and Unity's serializer would.
    static class Placeholders
    {
        static readonly Dictionary<Type, FieldInfo[]> cache = new Dictionary<Type, FieldInfo[]>();

        internal static void Fill(Component c)
        {
            if (c.GetType().Assembly == typeof(Engine).Assembly || c.destroyed) return;
            foreach (var f in Serialized(c.GetType()))
            {
                if (f.GetValue(c) != null) continue;
                var value = Make(f.FieldType, f.Name, f.IsDefined(typeof(HideInInspector)));
                if (value != null) f.SetValue(c, value);
            }
        }

        static FieldInfo[] Serialized(Type type)
        {
            if (cache.TryGetValue(type, out var fs)) return fs;
            return cache[type] = Cloner.Fields(type, typeof(MonoBehaviour))
                .Where(f => !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && (f.IsPublic || f.IsDefined(typeof(SerializeField))))
                .ToArray();
        }

        static object Make(Type t, string name, bool hidden)
        {
            if (t == typeof(string)) return "";
            if (t.IsArray) return t.GetArrayRank() == 1 ? Array.CreateInstance(t.GetElementType(), 0) : null; // Unity leaves int[,] alone
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Activator.CreateInstance(t);
            if (!typeof(Object).IsAssignableFrom(t))
                return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && t.GetConstructor(Type.EmptyTypes) != null && !typeof(Delegate).IsAssignableFrom(t) ? Activator.CreateInstance(t) : null;
            if (hidden) return null;
            // Unity leaves an unassigned object reference null, but here it gets a blank object of
            // its type unless the field is hidden or the type is one of the game's own components.
            return Blank(t, name);
        }

        // A blank asset of the type: an empty, inactive-in-no-scene GameObject for prefabs, an engine component
        // on one, or an empty asset object. The game's own components are never invented.
        internal static Object Blank(Type t, string name)
        {
            if (t.IsAbstract && t != typeof(Object)) return null;
            if (t == typeof(GameObject) || t == typeof(Object)) return new GameObject(name, true);
            if (typeof(Component).IsAssignableFrom(t))
            {
                if (t.Assembly != typeof(Engine).Assembly) return null;
                var go = new GameObject(name, true);
                return t == typeof(Transform) || t == typeof(RectTransform) ? go.transform : go.AddComponent(t);
            }
            var o = (Object)Activator.CreateInstance(t, true);
            o.name = name;
            return o;
        }
    }
}
