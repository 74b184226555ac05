// Stand-in for Unity's Component, Behaviour and MonoBehaviour: component look-ups, enabled state,
// coroutines and Invoke (run by the frame loop in Engine.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    public partial class Component : Object
    {
        GameObject _gameObject;
        public GameObject gameObject => _gameObject;
        public Transform transform => _gameObject.transform;
        public string tag { get => _gameObject.tag; set => _gameObject.tag = value; }
        public override string name { get => _gameObject?.name ?? base.name; set { if (_gameObject != null) _gameObject.name = value; else base.name = value; } }
        /// <summary>
        /// A tag that is not defined simply compares false here, unlike Unity, which reports the
        /// undefined tag as an error.
        /// </summary>
        public bool CompareTag(string t) => _gameObject.tag == t;

        // Creates the component on `go` with its gameObject already set when its constructor runs, as in Unity.
        internal static Component Create(Type type, GameObject go)
        {
            var c = (Component)RuntimeHelpers.GetUninitializedObject(type);
            c._gameObject = go;
            go.components.Add(c);
            var ctor = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
            try { ctor?.Invoke(c, null); }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); }
            return c;
        }

        public T GetComponent<T>() => _gameObject.GetComponent<T>();
        public T[] GetComponents<T>() => _gameObject.GetComponents<T>();
        public T GetComponentInChildren<T>() => _gameObject.GetComponentInChildren<T>();
        public T GetComponentInChildren<T>(bool includeInactive) => _gameObject.GetComponentInChildren<T>(includeInactive);
        public T[] GetComponentsInChildren<T>() => _gameObject.GetComponentsInChildren<T>();
        public T[] GetComponentsInChildren<T>(bool includeInactive) => _gameObject.GetComponentsInChildren<T>(includeInactive);
        public T GetComponentInParent<T>() => _gameObject.GetComponentInParent<T>();
    }

    public partial class Behaviour : Component
    {
        internal bool enabledRaw = true;
        internal bool awoken, started, enableSent;
        public bool enabled
        {
            get => enabledRaw;
            set { if (enabledRaw == value) return; enabledRaw = value; Engine.EnabledChanged(this); }
        }
        public bool isActiveAndEnabled => enabledRaw && gameObject.activeInHierarchy;
    }

    public partial class MonoBehaviour : Behaviour
    {
        public static void print(object message) => Debug.Log(message);

        public Coroutine StartCoroutine(IEnumerator routine) => Engine.StartCoroutine(this, routine);
        public Coroutine StartCoroutine(string methodName) => StartCoroutine(methodName, null);
        public Coroutine StartCoroutine(string methodName, object value)
        {
            // A name with no such method, or one that returns no IEnumerator, quietly gives null
            // here, where Unity logs that the coroutine couldn't be started.
            var routine = Messages.Call(this, methodName, value) as IEnumerator;
            return routine == null ? null : Engine.StartCoroutine(this, routine);
        }
        public void StopCoroutine(IEnumerator routine) => Engine.StopCoroutines(this, c => c.routine == routine);
        public void StopAllCoroutines() => Engine.StopCoroutines(this, c => true);

        public void Invoke(string methodName, float time) => Engine.AddInvoke(this, methodName, time);
    }

    // Finds and calls a behaviour's messages by name, private ones too, as Unity does.
    public static class Messages
    {
        static readonly Dictionary<(Type, string), MethodInfo> cache = new Dictionary<(Type, string), MethodInfo>();

        internal static MethodInfo Find(Type type, string name)
        {
            if (cache.TryGetValue((type, name), out var m)) return m;
            for (var t = type; t != null && m == null && t != typeof(MonoBehaviour); t = t.BaseType)
                foreach (var c in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (c.Name == name && c.GetParameters().Length <= 1 && !c.IsGenericMethodDefinition) { m = c; break; }
            return cache[(type, name)] = m;
        }

        // Calls the message; an exception thrown inside is logged, as Unity logs it, and the game goes on.
        public static object Call(Object target, string name, object arg = null)
        {
            var m = Find(target.GetType(), name);
            if (m == null) return null;
            try
            {
                var result = m.Invoke(target, m.GetParameters().Length == 1 ? new[] { arg } : null);
                if (name == "Start" && result is IEnumerator routine && target is MonoBehaviour mb) mb.StartCoroutine(routine);
                return result;
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException); return null; }
        }
    }
}
