// Stand-in for Unity's GameObject: name, tag, active state, components, and the Find look-ups over the live scene.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{

    public enum PrimitiveType { Sphere, Capsule, Cylinder, Cube, Plane, Quad }

    public sealed partial class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelfRaw = true;
        internal bool dontDestroyOnLoad;
        internal bool live;          // part of the running scene (not a prefab or placeholder asset)
        public string tag = "Untagged";
        public int layer;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { Engine.Adopt(this); }
        internal GameObject(string name, bool unregistered)
        {
            this.name = name;
            // Every object here gets a RectTransform, unlike Unity, where a new GameObject gets a
            // plain Transform.
            var t = (Transform)Component.Create(typeof(RectTransform), this);
            transform = t;
        }

        public Transform transform { get; private set; }
        public GameObject gameObject => this;
        public bool activeSelf => activeSelfRaw;
        public bool activeInHierarchy => !destroyed && activeSelfRaw && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (activeSelfRaw == value) return;
            bool was = activeInHierarchy;
            activeSelfRaw = value;
            Engine.ActivationChanged(this, was);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));
        public Component AddComponent(Type type)
        {
            if (typeof(Transform).IsAssignableFrom(type)) return transform;
            var c = Component.Create(type, this);
            Engine.Added(c);
            return c;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));
        public Component GetComponent(Type type) => components.FirstOrDefault(c => !c.destroyed && type.IsInstanceOfType(c));
        public T[] GetComponents<T>() => components.Where(c => !c.destroyed).OfType<T>().ToArray();
        public T GetComponentInChildren<T>() => GetComponentInChildren<T>(false);
        public T GetComponentInChildren<T>(bool includeInactive) => GetComponentsInChildren<T>(includeInactive).FirstOrDefault();
        public T[] GetComponentsInChildren<T>() => GetComponentsInChildren<T>(false);
        public T[] GetComponentsInChildren<T>(bool includeInactive)
            => Tree().Where(g => includeInactive || g.activeInHierarchy).SelectMany(g => g.GetComponents<T>()).ToArray();
        public T GetComponentInParent<T>()
        {
            for (var t = transform; t != null; t = t.parent)
            {
                var c = t.gameObject.GetComponent<T>();
                if (c != null) return c;
            }
            return default;
        }

        // This object and its descendants, depth first.
        internal IEnumerable<GameObject> Tree()
        {
            yield return this;
            foreach (var child in transform.children.ToList())
                foreach (var g in child.gameObject.Tree()) yield return g;
        }
        internal IEnumerable<Object> AllObjects() => new Object[] { this }.Concat(components.Where(c => !c.destroyed));

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                var parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (var root in Engine.Live(false).Where(g => g.transform.parent == null && g.name == parts[0]))
                {
                    var t = root.transform.Find(parts[1]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return Engine.Live(false).FirstOrDefault(g => g.name == name);
        }
        public static GameObject FindWithTag(string tag) => FindGameObjectWithTag(tag);
        /// <summary>
        /// A tag that is not defined gives null in this stub, unlike Unity, which throws a
        /// UnityException.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag) => Engine.Live(false).FirstOrDefault(g => g.tag == tag);
        public static GameObject[] FindGameObjectsWithTag(string tag) => Engine.Live(false).Where(g => g.tag == tag).ToArray();


        public static GameObject CreatePrimitive(PrimitiveType type)
        {
            var go = new GameObject(type.ToString());
            go.AddComponent<MeshFilter>();
            go.AddComponent<MeshRenderer>();
            // Capsule, Cylinder, Plane and Quad get a BoxCollider here, unlike Unity, which gives
            // Capsule and Cylinder a CapsuleCollider and Plane and Quad a MeshCollider.
            go.AddComponent(type == PrimitiveType.Sphere ? typeof(SphereCollider) : typeof(BoxCollider));
            return go;
        }
    }
}
