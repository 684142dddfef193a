// Stand-in for the Unity engine, not Unity's code: its objects (Object, GameObject, Component,
// Behaviour, MonoBehaviour, Transform), with Unity's null for destroyed objects, Instantiate,
// Destroy, FindObjectOfType, GameObject.Find, AddComponent and SendMessage, as the game's scripts
// use them. Nothing is drawn.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        internal bool destroyed;
        private string objectName = "";

        public virtual string name { get { return objectName; } set { objectName = value; } }

        public static implicit operator bool(Object o) => !ReferenceEquals(o, null) && !o.destroyed;

        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !a, bNull = !b;
            return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
        }

        public static bool operator !=(Object a, Object b) => !(a == b);

        public override bool Equals(object o) => ReferenceEquals(this, o);

        public override int GetHashCode() => base.GetHashCode();

        public override string ToString() => name;

        public static void Destroy(Object obj, float t = 0f) => Host.destroys.Add((obj, Time.time + t));

        public static void DestroyImmediate(Object obj) => Host.DestroyNow(obj);

        public static T FindObjectOfType<T>() where T : Object
        {
            foreach (GameObject g in Host.Live())
                foreach (Component c in g.components)
                    if (c is T found && !c.destroyed)
                        return found;
            return null;
        }

        /// <summary>
        /// Copies the GameObject (or a component's GameObject) with its children and components;
        /// references inside the copy to the original's parts point at the copy's parts.
        /// </summary>
        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            GameObject source = original as GameObject ?? ((Component)(object)original).gameObject;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            GameObject copy = Clone(source, null, map);
            foreach (object part in map.Values)
                if (part is Component c)
                    for (Type t = c.GetType(); t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                            if (f.GetValue(c) is object v && map.TryGetValue(v, out object mapped))
                                f.SetValue(c, mapped);
            // Only position is applied: rotation is never read, whereas Unity also turns the copy
            // by it.
            copy.transform.position = position;
            foreach (MonoBehaviour b in copy.GetComponentsInChildren<MonoBehaviour>().ToArray())
                if (b.gameObject.activeInHierarchy)
                    Host.Awake(b);
            return (T)map[original];
        }

        private static GameObject Clone(GameObject source, Transform parent, Dictionary<object, object> map)
        {
            // The copy keeps the source's name, while Unity names the top copy with "(Clone)"
            // added.
            var copy = new GameObject(source.name, source.transform is RectTransform ? new[] { typeof(RectTransform) } : Type.EmptyTypes);
            copy.tag = source.tag;
            copy.SetActive(source.activeSelf);
            copy.transform.position = source.transform.position;
            copy.transform.localScale = source.transform.localScale;
            copy.transform.parent = parent;
            map[source] = copy;
            map[source.transform] = copy.transform;
            foreach (Component c in source.components.Skip(1))
            {
                // MemberwiseClone copies every field, private and unserialized ones too, and the
                // copy shares lists, arrays and other objects with the original unless the map
                // redirects them; Unity builds the copy by serialization.
                var part = (Component)c.MemberwiseClone();
                part.gameObject = copy;
                if (part is MonoBehaviour b)
                {
                    b.awoken = b.started = false;
                    Host.behaviours.Add(b);
                }
                copy.components.Add(part);
                map[c] = part;
            }
            foreach (Transform child in source.transform.children.ToArray())
                Clone(child.gameObject, copy.transform, map);
            return copy;
        }
    }

    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal bool inScene = true;
        private bool active = true;

        public string tag = "Untagged";

        public Transform transform { get; }

        /// <summary>A RectTransform among the types becomes the object's transform, as in Unity.</summary>
        public GameObject(string name, params Type[] types)
        {
            this.name = name;
            transform = types.Contains(typeof(RectTransform)) ? new RectTransform() : new Transform();
            transform.gameObject = this;
            components.Add(transform);
            Host.objects.Add(this);
            foreach (Type t in types.Where(t => !typeof(Transform).IsAssignableFrom(t)))
                AddComponent(t);
        }

        public GameObject gameObject => this;

        public bool activeSelf => active;

        public bool activeInHierarchy => active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

        /// <summary>
        /// Only sets the flag: no OnEnable or OnDisable runs here, while Unity calls them from
        /// SetActive.
        /// </summary>
        public void SetActive(bool value) => active = value;

        public T GetComponent<T>() => components.Where(c => !c.destroyed).OfType<T>().FirstOrDefault();

        /// <summary>
        /// Inactive objects are searched too, while Unity's GetComponentInChildren without
        /// includeInactive skips components on inactive objects.
        /// </summary>
        public T GetComponentInChildren<T>() => GetComponentsInChildren<T>().FirstOrDefault();

        internal IEnumerable<T> GetComponentsInChildren<T>() =>
            components.Where(c => !c.destroyed).OfType<T>()
                .Concat(transform.children.ToArray().SelectMany(child => child.gameObject.GetComponentsInChildren<T>()));

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        /// <summary>
        /// Adds what [RequireComponent] asks for first; public and [SerializeField] fields get the
        /// serializer's defaults; a MonoBehaviour gets its Awake as the load that builds its scene
        /// ends, or else at the start of the next frame.
        /// </summary>
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (!components.Any(c => r.type.IsInstanceOfType(c)))
                    AddComponent(r.type);
            var component = (Component)Activator.CreateInstance(type, true);
            component.gameObject = this;
            components.Add(component);
            if (component is MonoBehaviour b)
            {
                for (Type t = type; t != typeof(MonoBehaviour); t = t.BaseType)
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if ((f.IsPublic || f.IsDefined(typeof(SerializeField))) && f.GetValue(b) == null)
                        {
                            if (f.FieldType == typeof(string))
                                f.SetValue(b, "");
                            else if (f.FieldType.IsArray)
                                f.SetValue(b, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                            else if (f.FieldType.IsGenericType && f.FieldType.GetGenericTypeDefinition() == typeof(List<>))
                                f.SetValue(b, Activator.CreateInstance(f.FieldType));
                        }
                Host.behaviours.Add(b);
            }
            return component;
        }

        /// <summary>Calls the method on every MonoBehaviour of the object, enabled or not.</summary>
        public void SendMessage(string methodName, object value = null)
        {
            foreach (MonoBehaviour b in components.OfType<MonoBehaviour>().ToArray())
                Host.Call(b, methodName, value);
        }

        public static GameObject Find(string name) => Host.Live().FirstOrDefault(g => g.name == name);
    }

    public class Component : Object
    {
        public GameObject gameObject { get; internal set; }

        public Transform transform => gameObject.transform;

        public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }

        public override string name { get { return gameObject.name; } set { gameObject.name = value; } }

        public T GetComponent<T>() => gameObject.GetComponent<T>();

        public T GetComponentInChildren<T>() => gameObject.GetComponentInChildren<T>();
    }

    public class Behaviour : Component
    {
        /// <summary>
        /// A plain flag: setting it calls no OnEnable or OnDisable, unlike Unity.
        /// </summary>
        public bool enabled { get; set; } = true;
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool awoken, started;

        /// <summary>Runs the routine to its first yield now, the rest in later frames.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            var r = new Host.Routine { owner = this, body = routine };
            if (Host.Step(r))
                Host.routines.Add(r);
            return new Coroutine();
        }

        public void Invoke(string methodName, float time) => InvokeRepeating(methodName, time, 0f);

        public void InvokeRepeating(string methodName, float time, float repeatRate) =>
            Host.timers.Add(new Host.Timer { owner = this, method = methodName, at = Time.time + time, rate = repeatRate });
    }

    /// <summary>World position, scale and parent; no rotation: right and up are the world axes.</summary>
    public class Transform : Component
    {
        internal readonly List<Transform> children = new List<Transform>();
        private Transform parentTransform;
        private Vector3 worldPosition;

        /// <summary>
        /// Setting it moves no child, whereas in Unity a parent's scale also spreads its children's
        /// world positions.
        /// </summary>
        public Vector3 localScale { get; set; } = Vector3.one;

        public Vector3 position
        {
            get { return worldPosition; }
            set { Shift(value - worldPosition); }
        }

        private void Shift(Vector3 delta)
        {
            worldPosition += delta;
            foreach (Transform child in children)
                child.Shift(delta);
        }

        public Transform parent
        {
            get { return parentTransform; }
            set
            {
                parentTransform?.children.Remove(this);
                parentTransform = value;
                value?.children.Add(this);
            }
        }

        public Vector3 lossyScale
        {
            get
            {
                Vector3 s = parentTransform ? parentTransform.lossyScale : Vector3.one;
                return new Vector3(s.x * localScale.x, s.y * localScale.y, s.z * localScale.z);
            }
        }

        public int childCount => children.Count;

        public Transform GetChild(int index) => children[index];

        public Vector3 right => Vector3.right;

        public Vector3 up => Vector3.up;

        public Quaternion rotation => Quaternion.identity;

        public void Translate(Vector3 translation) => position += translation;
    }

    public class RectTransform : Transform
    {
    }

    public class Coroutine
    {
    }

    public class WaitForSeconds
    {
        internal readonly float seconds;

        public WaitForSeconds(float seconds)
        {
            this.seconds = seconds;
        }
    }
}
