// Stand-in for the Unity engine (UnityEngine): not the engine, only the members the game's scripts
// call. Objects, GameObjects, components and behaviours, with the engine's own rules that the
// scripts lean on: a destroyed object equals null, Instantiate clones a tree and wakes it,
// Awake, Start and Update are found by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        public virtual string name { get; set; }

        internal bool destroyedSelf;
        internal virtual bool destroyed { get { return destroyedSelf; } }

        static bool IsNull(Object o) { return (object)o == null || o.destroyed; }

        public static bool operator ==(Object a, Object b)
        {
            if (IsNull(a) || IsNull(b)) return IsNull(a) && IsNull(b);
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return !IsNull(o); }
        public override bool Equals(object o) { return o is Object other ? this == other : o == null && IsNull(this); }
        public override int GetHashCode() { return base.GetHashCode(); }

        public static Object Instantiate(Object original)
        {
            GameObject source = original is Component c ? c.gameObject : (GameObject)original;
            var map = new Dictionary<Object, Object>();
            GameObject clone = CloneTree(source, map);
            foreach (var pair in map)
                if (pair.Key is Component from && !(from is Transform))
                    CopyPublicFields(from, (Component)pair.Value, map);
            clone.WakeTree();
            return map[original];
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            Object clone = Instantiate(original);
            Transform t = clone is Component c ? c.transform : ((GameObject)clone).transform;
            t.position = position;
            t.rotation = rotation;
            return clone;
        }

        static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            var clone = new GameObject(source.name) { tag = source.tag };
            clone.activeSelf = source.activeSelf;
            map[source] = clone;
            map[source.transform] = clone.transform;
            clone.transform.localPosition = source.transform.localPosition;
            clone.transform.localRotation = source.transform.localRotation;
            clone.transform.localScale = source.transform.localScale;
            foreach (Component c in source.components)
            {
                if (c is Transform) continue;
                // The constructor runs, so private fields are as the class initialises them.
                var copy = (Component)Activator.CreateInstance(c.GetType(), true);
                clone.Attach(copy);
                map[c] = copy;
            }
            foreach (Transform child in source.transform.children)
                CloneTree(child.gameObject, map).transform.SetParent(clone.transform);
            return clone;
        }

        static void CopyPublicFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            // Every public instance field is copied by reference, even one of a type Unity does
            // not serialize, so a Dictionary is shared with the clone. Unity also copies private
            // fields marked SerializeField, which this stub leaves at their constructor values.
            foreach (FieldInfo f in from.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance))
            {
                object value = f.GetValue(from);
                if (value is Object o && map.TryGetValue(o, out Object mapped))
                    value = mapped;
                else if (value is Array array && typeof(Object).IsAssignableFrom(array.GetType().GetElementType()))
                {
                    Array copy = (Array)array.Clone();
                    for (int i = 0; i < copy.Length; i++)
                        if (copy.GetValue(i) is Object e && map.TryGetValue(e, out Object m)) copy.SetValue(m, i);
                    value = copy;
                }
                f.SetValue(to, value);
            }
        }

        /// <summary>
        /// Destruction takes effect at once here, and OnDestroy is never called; Unity defers
        /// Destroy until after the current Update loop and calls OnDestroy on each behaviour.
        /// </summary>
        public static void Destroy(Object obj)
        {
            if (obj is GameObject go)
            {
                go.transform.SetParent(null);
                go.DestroyTree();
            }
            else if (obj is Component c)
            {
                c.destroyedSelf = true;
                c.gameObject.components.Remove(c);
            }
        }
    }

    public class GameObject : Object
    {
        internal static readonly List<GameObject> scene = new List<GameObject>();
        internal readonly List<Component> components = new List<Component>();
        internal bool activeSelf = true;
        internal bool isAsset;

        public string tag = "Untagged";
        public Transform transform { get; private set; }
        public GameObject gameObject { get { return this; } }

        public GameObject() : this("New Game Object") { }
        public GameObject(string name)
        {
            this.name = name;
            transform = new Transform();
            Attach(transform);
            scene.Add(this);
        }

        internal void Attach(Component c)
        {
            c.gameObject = this;
            components.Add(c);
        }

        /// <summary>The engine's old flag: this object's own state.</summary>
        public bool active
        {
            get { return activeSelf; }
            set { activeSelf = value; WakeTree(); }
        }

        public bool activeInHierarchy
        {
            get { return activeSelf && !isAsset && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
        }

        public void SetActiveRecursively(bool state)
        {
            SetActiveTree(state);
            WakeTree();
        }

        void SetActiveTree(bool state)
        {
            activeSelf = state;
            foreach (Transform child in transform.children) child.gameObject.SetActiveTree(state);
        }

        /// <summary>Calls Awake once on each behaviour of the tree that is now active.</summary>
        internal void WakeTree()
        {
            if (EngineHost.loading > 0 || !activeInHierarchy) return;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.awoken)
                {
                    mb.awoken = true;
                    mb.Message("Awake");
                }
            foreach (Transform child in transform.children.ToArray()) child.gameObject.WakeTree();
        }

        internal void DestroyTree()
        {
            destroyedSelf = true;
            scene.Remove(this);
            foreach (Transform child in transform.children) child.gameObject.DestroyTree();
        }

        public T GetComponent<T>() where T : class
        {
            return components.OfType<T>().FirstOrDefault();
        }

        public T AddComponent<T>() where T : Component, new()
        {
            var c = new T();
            Attach(c);
            WakeTree();
            return c;
        }

        /// <summary>The active components of type T on this object and its active descendants.</summary>
        public T[] GetComponentsInChildren<T>() where T : class
        {
            var found = new List<T>();
            if (activeInHierarchy)
            {
                found.AddRange(components.OfType<T>());
                foreach (Transform child in transform.children) found.AddRange(child.gameObject.GetComponentsInChildren<T>());
            }
            return found.ToArray();
        }

        public static GameObject FindWithTag(string tag)
        {
            // An unknown tag gives null in this stub, unlike Unity, which throws for a tag that is
            // not defined.
            return scene.FirstOrDefault(go => go.tag == tag && go.activeInHierarchy);
        }

        public void SendMessage(string methodName) { SendMessage(methodName, null); }

        /// <summary>
        /// A message with no receiver is silently ignored here; Unity's SendMessage by default logs
        /// an error when no method of that name is found.
        /// </summary>
        public void SendMessage(string methodName, object value)
        {
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour mb) mb.Message(methodName, value);
        }
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }
        public Transform transform { get { return gameObject.transform; } }
        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
        internal override bool destroyed { get { return destroyedSelf || gameObject == null; } }

        public T GetComponent<T>() where T : class { return gameObject.GetComponent<T>(); }
        public T[] GetComponentsInChildren<T>() where T : class { return gameObject.GetComponentsInChildren<T>(); }
    }

    public class Behaviour : Component { }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken;
        internal bool started;

        /// <summary>Calls the method of that name, private or public, as the engine's messages do.</summary>
        internal void Message(string methodName, object value = null)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(methodName, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly);
                if (m == null) continue;
                m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { value });
                return;
            }
        }
    }
}
