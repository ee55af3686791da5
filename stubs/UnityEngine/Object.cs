// Stand-in for the Unity engine, which is not rebuilt here: scene objects, components and the
// messages (Awake, OnEnable, Start, Update, OnDestroy) that the engine sends them by name.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        [NonSerialized] internal bool destroyed;

        public string name { get; set; }

        public static implicit operator bool(Object o) => o != null && !o.destroyed;

        /// <summary>
        /// Copies the object with its children and their components; references that point into the
        /// original point into the copy. Fields marked NonSerialized (click listeners) are not copied.
        /// </summary>
        public static T Instantiate<T>(T original) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component).gameObject;
            var map = new Dictionary<Object, Object>();
            // Unlike Unity, which names a copy after its original with "(Clone)" appended, this
            // stub gives the copy the source's name unchanged.
            var copy = new GameObject(source.name);
            copy.SetActive(false);
            Copy(source, copy, map);
            foreach (var pair in map.Where(p => p.Key is Component))
            {
                for (Type t = pair.Key.GetType(); t != typeof(Object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(Declared).Where(f => !f.IsDefined(typeof(NonSerializedAttribute))))
                    {
                        f.SetValue(pair.Value, Remap(f.GetValue(pair.Key), map));
                    }
                }
            }
            copy.SetActive(source.activeSelf);
            return (T)map[original];
        }

        static void Copy(GameObject source, GameObject copy, Dictionary<Object, Object> map)
        {
            map[source] = copy;
            foreach (Component c in source.components)
            {
                map[c] = c is Transform ? copy.transform : copy.Attach((Component)Activator.CreateInstance(c.GetType()));
            }
            foreach (Transform child in source.transform.children)
            {
                var childCopy = new GameObject(child.gameObject.name);
                childCopy.SetActive(child.gameObject.activeSelf);
                childCopy.transform.SetParent(copy.transform, false);
                Copy(child.gameObject, childCopy, map);
            }
        }

        static object Remap(object value, Dictionary<Object, Object> map)
        {
            if (value is Object[] array)
            {
                var copy = (Object[])array.Clone();
                for (int i = 0; i < copy.Length; i++)
                {
                    copy[i] = (Object)Remap(copy[i], map);
                }
                return copy;
            }
            return value is Object o && map.ContainsKey(o) ? map[o] : value;
        }

        /// <summary>
        /// Unity defers destruction to the end of the frame; this stub detaches the object and
        /// sends OnDestroy at once, within the call.
        /// </summary>
        public static void Destroy(Object o)
        {
            if (o is GameObject go)
            {
                foreach (Transform child in go.transform.children.ToArray())
                {
                    Destroy(child.gameObject);
                }
                foreach (Component c in go.components.ToArray())
                {
                    Destroy(c);
                }
                go.transform.parent?.children.Remove(go.transform);
                GameObject.all.Remove(go);
            }
            else
            {
                var c = (Component)o;
                c.gameObject.components.Remove(c);
                if (c is MonoBehaviour b && b.awoken)
                {
                    b.Send("OnDestroy");
                }
            }
            o.destroyed = true;
        }

        /// <summary>
        /// Empty in this stub; Unity keeps the target alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target)
        {
        }

        /// <summary>
        /// Components on active objects, disabled ones included.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object =>
            GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
    }

    public class Component : Object
    {
        [NonSerialized] internal GameObject owner;

        public GameObject gameObject => owner;

        public Transform transform => owner.transform;

        public T GetComponent<T>() => owner.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain field in this stub: setting it sends no OnEnable or OnDisable, unlike Unity's
        /// enabled property.
        /// </summary>
        public bool enabled = true;
    }

    public class MonoBehaviour : Behaviour
    {
        [NonSerialized] internal bool awoken, started;

        /// <summary>
        /// Calls the named method of the class or its bases, private ones included.
        /// </summary>
        internal void Send(string message)
        {
            for (Type t = GetType(); t != typeof(MonoBehaviour); t = t.BaseType)
            {
                MethodInfo m = t.GetMethod(message, Declared);
                if (m != null)
                {
                    m.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
                    return;
                }
            }
        }

        public void Invoke(string methodName, float time) => Host.invokes.Add((this, methodName, Time.time + time));

        /// <summary>
        /// Returns nothing here, where Unity's StartCoroutine returns a Coroutine.
        /// </summary>
        public void StartCoroutine(IEnumerator routine)
        {
            var r = new Host.Routine { owner = this, body = routine };
            if (Host.Step(r))
            {
                Host.routines.Add(r);
            }
        }

        public void StopAllCoroutines() => Host.routines.RemoveAll(r => r.owner == this);
    }

    public class GameObject : Object
    {
        internal static List<GameObject> all = new List<GameObject>();
        internal List<Component> components = new List<Component>();
        bool live = true;

        public GameObject(string name)
        {
            this.name = name;
            all.Add(this);
            // Every object gets a RectTransform in this stub; in Unity a new GameObject gets a
            // plain Transform.
            transform = (Transform)Attach(new RectTransform());
        }

        public Transform transform { get; }

        public bool activeSelf { get; private set; } = true;

        public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Finds active objects only.
        /// </summary>
        public static GameObject Find(string name) => all.FirstOrDefault(g => g.name == name && g.activeInHierarchy);

        internal Component Attach(Component c)
        {
            c.owner = this;
            components.Add(c);
            return c;
        }

        /// <summary>
        /// On an active object the component wakes at once; on an inactive one when it becomes active.
        /// </summary>
        public Component AddComponent(Type componentType)
        {
            Component c = Attach((Component)Activator.CreateInstance(componentType));
            if (live)
            {
                Wake(c);
            }
            return c;
        }

        public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

        /// <summary>
        /// Deactivating sends no OnDisable in this stub, unlike Unity.
        /// </summary>
        public void SetActive(bool value)
        {
            activeSelf = value;
            Refresh();
        }

        internal void Refresh()
        {
            if (live == activeInHierarchy)
            {
                return;
            }
            live = !live;
            if (live)
            {
                foreach (Component c in components.ToArray())
                {
                    Wake(c);
                }
            }
            foreach (Transform child in transform.children.ToArray())
            {
                child.gameObject.Refresh();
            }
        }

        static void Wake(Component c)
        {
            if (c is MonoBehaviour b)
            {
                if (!b.awoken)
                {
                    b.awoken = true;
                    b.Send("Awake");
                }
                if (b.enabled)
                {
                    b.Send("OnEnable");
                }
            }
        }
    }

    public class Transform : Component
    {
        [NonSerialized] internal List<Transform> children = new List<Transform>();

        [field: NonSerialized]
        public Transform parent { get; private set; }

        public Vector3 position { get; set; }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        /// <summary>
        /// The worldPositionStays argument is ignored here; Unity, when it is true, adjusts the
        /// local position so the world position is kept.
        /// </summary>
        public void SetParent(Transform parent, bool worldPositionStays)
        {
            this.parent?.children.Remove(this);
            this.parent = parent;
            parent?.children.Add(this);
            gameObject.Refresh();
        }
    }

    public class RectTransform : Transform
    {
        public Vector2 anchoredPosition;
        public Vector2 sizeDelta;
    }
}
