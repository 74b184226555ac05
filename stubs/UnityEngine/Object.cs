// Stand-in for Unity's UnityEngine.Object: names, Unity's destroyed-equals-null rule, Destroy at the end of the frame,
// Instantiate cloning a hierarchy with its components, DontDestroyOnLoad and the Find* look-ups.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public partial class Object
    {
        string _name;
        internal bool destroyed;
        static int nextId;
        readonly int id = ++nextId;

        public virtual string name { get => _name ?? ""; set => _name = value; }
        /// <summary>
        /// Only the short type name is used here, unlike Unity, whose ToString gives the full name,
        /// as in "Cube (UnityEngine.GameObject)".
        /// </summary>
        public override string ToString() => name + " (" + GetType().Name + ")";

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) => !(a == b);
        public static implicit operator bool(Object o) => !(o is null) && !o.destroyed;
        public override bool Equals(object other) => other is Object o ? this == o : other is null && destroyed;
        public override int GetHashCode() => id;

        public static void Destroy(Object obj) => Destroy(obj, 0f);
        public static void Destroy(Object obj, float t) { if (!(obj is null)) Engine.QueueDestroy(obj, t); }
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null) go.transform.root.gameObject.dontDestroyOnLoad = true;
        }

        public static T Instantiate<T>(T original, Transform parent) where T : Object => Instantiate(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object
            => (T)Cloner.Clone(original, parent, worldPositionStays, null);
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
            => (T)Cloner.Clone(original, null, false, (position, rotation));
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation, Transform parent) where T : Object
            => (T)Cloner.Clone(original, parent, false, (position, rotation));
        public static Object Instantiate(Object original) => Cloner.Clone(original, null, false, null);

        public static T FindObjectOfType<T>() where T : Object => (T)FindObjectOfType(typeof(T));
        public static Object FindObjectOfType(Type type) => FindObjectsOfType(type).FirstOrDefault();
        public static T[] FindObjectsOfType<T>() where T : Object => FindObjectsOfType<T>(false);
        public static T[] FindObjectsOfType<T>(bool includeInactive) where T : Object
            => Engine.Live(includeInactive).SelectMany(g => g.AllObjects()).OfType<T>().ToArray();
        public static Object[] FindObjectsOfType(Type type)
            => Engine.Live(false).SelectMany(g => g.AllObjects()).Where(type.IsInstanceOfType).ToArray();
    }

    // Clones a GameObject hierarchy (or the hierarchy of a component) with its components; references into the
    // cloned hierarchy are pointed at the copies, arrays and lists are copied, as Unity's Instantiate does.
    static class Cloner
    {
        public static Object Clone(Object original, Transform parent, bool worldPositionStays, (Vector3, Quaternion)? place)
        {
            if (original is null || original.destroyed) throw new ArgumentException("The Object you want to instantiate is null.");
            var sourceGo = original as GameObject ?? (original as Component)?.gameObject;
            if (sourceGo == null)
            {
                var copy = (Object)Activator.CreateInstance(original.GetType(), true);
                // All instance fields are copied here, not only the serialized ones that Unity's
                // Instantiate copies.
                foreach (var f in Fields(original.GetType(), typeof(Object))) f.SetValue(copy, f.GetValue(original));
                copy.name = original.name + "(Clone)";
                return copy;
            }
            var map = new Dictionary<Object, Object>();
            var root = CopyTree(sourceGo, map);
            root.name = sourceGo.name + "(Clone)";
            foreach (var pair in map)
                if (pair.Key is Component c && !(c is Transform)) CopyFields(c, (Component)pair.Value, map);
            var t = root.transform;
            if (parent != null) t.SetParent(parent, worldPositionStays);
            if (place.HasValue) { t.position = place.Value.Item1; t.rotation = place.Value.Item2; }
            Engine.Adopt(root);
            return map[original];
        }

        static GameObject CopyTree(GameObject src, Dictionary<Object, Object> map)
        {
            var go = new GameObject(src.name, true) { tag = src.tag, layer = src.layer };
            go.activeSelfRaw = src.activeSelf;
            map[src] = go;
            map[src.transform] = go.transform;
            go.transform.CopyLocal(src.transform);
            foreach (var c in src.components)
            {
                if (c is Transform) continue;
                var copy = Component.Create(c.GetType(), go);
                map[c] = copy;
            }
            foreach (Transform child in src.transform)
                CopyTree(child.gameObject, map).transform.SetParentRaw(go.transform);
            return go;
        }

        static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every instance field, private and non-serialized ones included, is copied here,
            // unlike Unity's Instantiate, which copies only serialized fields (public or marked
            // SerializeField, and not NonSerialized).
            foreach (var f in Fields(from.GetType(), typeof(MonoBehaviour)))
                f.SetValue(to, Remap(f.GetValue(from), map));
            if (from is Behaviour b) ((Behaviour)to).enabledRaw = b.enabled;
        }

        internal static object Remap(object value, Dictionary<Object, Object> map)
        {
            switch (value)
            {
                case Object o: return map.TryGetValue(o, out var m) ? m : o;
                case Array a:
                    var arr = (Array)a.Clone();
                    for (int i = 0; i < arr.Length; i++) arr.SetValue(Remap(arr.GetValue(i), map), i);
                    return arr;
                case IList l when value.GetType().IsGenericType:
                    var list = (IList)Activator.CreateInstance(value.GetType());
                    foreach (var e in l) list.Add(Remap(e, map));
                    return list;
                case Events.UnityEventBase e: return e.Copy();
                // A serializable struct's references (e.g. an item's objects) point into the copy too, as Unity's serializer's do.
                case ValueType v when v.GetType().IsSerializable && !v.GetType().IsPrimitive && !v.GetType().IsEnum:
                    foreach (var f in v.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
                        f.SetValue(v, Remap(f.GetValue(v), map));
                    return v;
                default: return value;
            }
        }

        // Instance fields declared below `stop` in the type's chain (the engine's own bookkeeping is not copied).
        internal static IEnumerable<FieldInfo> Fields(Type type, Type stop)
        {
            for (var t = type; t != null && t != stop && t != typeof(Behaviour) && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    yield return f;
        }
    }
}
