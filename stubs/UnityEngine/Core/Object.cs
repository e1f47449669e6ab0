// Stand-in for the Unity engine's object model (Object, GameObject, Component, Behaviour,
// MonoBehaviour, ScriptableObject): only what the project calls. Lifecycle messages are sent by
// the stand-in player loop (EngineLoop.cs).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    /// <summary>
    /// Mimics the engine's object model. Each Object carries an id and a destroyed flag, which the
    /// equality operators and the bool conversion read, so a destroyed object tests as null.
    /// GameObjects keep a scene list and a component list, through which lookups, activation and
    /// destruction run, and lifecycle calls are handed to EngineLoop.
    /// </summary>
    [Flags]
    public enum HideFlags
    {
        None = 0, HideInHierarchy = 1, HideInInspector = 2, DontSaveInEditor = 4, NotEditable = 8,
        DontSaveInBuild = 16, DontUnloadUnusedAsset = 32, DontSave = 52, HideAndDontSave = 61
    }

    public class Object
    {
        private static int s_NextId = 1;
        private readonly int m_Id = s_NextId++;
        internal bool m_Destroyed;

        private string m_Name;
        public virtual string name { get { return m_Name; } set { m_Name = value; } }
        public HideFlags hideFlags { get; set; }
        public override int GetHashCode() { return m_Id; }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !IsAlive(this); }
        public override string ToString() { return (name ?? "") + " (" + GetType().FullName + ")"; }

        internal static bool IsAlive(Object o) { return !ReferenceEquals(o, null) && !o.m_Destroyed; }

        // A destroyed object compares equal to null, as in Unity.
        public static bool operator ==(Object a, Object b)
        {
            bool aNull = !IsAlive(a), bNull = !IsAlive(b);
            if (aNull || bNull) return aNull && bNull;
            return ReferenceEquals(a, b);
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public static implicit operator bool(Object o) { return IsAlive(o); }

        public static void Destroy(Object obj) { Destroy(obj, 0f); }
        public static void Destroy(Object obj, float t)
        {
            if (!IsAlive(obj)) return;
            EngineLoop.ScheduleDestroy(obj, t);
        }
        public static void DestroyImmediate(Object obj) { DestroyImmediate(obj, false); }
        /// <summary>
        /// allowDestroyingAssets is ignored in this stub, so assets are destroyed like any other
        /// object, whereas Unity refuses to destroy an asset unless that argument is true.
        /// </summary>
        public static void DestroyImmediate(Object obj, bool allowDestroyingAssets)
        {
            if (IsAlive(obj)) obj.DestroyNow();
        }
        /// <summary>
        /// Empty in this stub, whereas Unity keeps the target alive across scene loads.
        /// </summary>
        public static void DontDestroyOnLoad(Object target) { }

        internal virtual void DestroyNow() { m_Destroyed = true; }

        public static T Instantiate<T>(T original) where T : Object { return (T)Cloner.Instantiate(original, null, false); }
        public static Object Instantiate(Object original) { return Cloner.Instantiate(original, null, false); }

        public static T FindObjectOfType<T>() where T : Object { return FindObjectsOfType<T>().FirstOrDefault(); }
        public static T[] FindObjectsOfType<T>() where T : Object { return FindObjectsOfType(typeof(T)).Cast<T>().ToArray(); }
        public static Object[] FindObjectsOfType(Type type)
        {
            var found = new List<Object>();
            foreach (GameObject go in GameObject.s_Scene.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                if (type.IsInstanceOfType(go)) found.Add(go);
                foreach (Component c in go.m_Components)
                    if (type.IsInstanceOfType(c) && IsAlive(c)) found.Add(c);
            }
            return found.ToArray();
        }
    }

    public sealed class GameObject : Object
    {
        internal static readonly List<GameObject> s_Scene = new List<GameObject>();
        internal readonly List<Component> m_Components = new List<Component>();
        internal bool m_IsAsset;
        private bool m_ActiveSelf = true;
        private Transform m_Transform;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, false) { }
        public GameObject(string name, params Type[] components) : this(name, false)
        {
            foreach (Type t in components) if (t != typeof(Transform) && t != typeof(RectTransform)) AddComponent(t);
        }

        internal GameObject(string name, bool isAsset)
        {
            this.name = name;
            m_IsAsset = isAsset || EngineLoop.s_CreatingAssets;
            // Every GameObject here gets a RectTransform, whereas Unity gives a new GameObject a
            // plain Transform.
            m_Transform = new RectTransform();
            m_Transform.Attach(this);
            m_Components.Add(m_Transform);
            if (!m_IsAsset) s_Scene.Add(this);
        }

        public Transform transform { get { return m_Transform; } }
        public GameObject gameObject { get { return this; } }
        public bool activeSelf { get { return m_ActiveSelf; } }
        public bool activeInHierarchy
        {
            get { return m_ActiveSelf && !m_Destroyed && (m_Transform.parent == null || m_Transform.parent.gameObject.activeInHierarchy); }
        }
        public string tag { get; set; } = "Untagged";
        public int layer { get; set; }
        public bool CompareTag(string t) { return tag == t; }

        public void SetActive(bool value)
        {
            if (m_ActiveSelf == value) return;
            bool wasActive = activeInHierarchy;
            m_ActiveSelf = value;
            if (m_IsAsset) return;
            bool nowActive = activeInHierarchy;
            if (wasActive != nowActive) EngineLoop.HierarchyActiveChanged(this, nowActive);
        }

        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            if (type == typeof(Transform) || type == typeof(RectTransform)) return m_Transform;
            Component c = (Component)Activator.CreateInstance(type, true);
            c.Attach(this);
            m_Components.Add(c);
            if (!m_IsAsset) EngineLoop.ComponentAdded(c);
            return c;
        }

        public T GetComponent<T>() { return (T)(object)GetComponent(typeof(T)); }
        public Component GetComponent(Type type)
        {
            foreach (Component c in m_Components) if (type.IsInstanceOfType(c) && IsAlive(c)) return c;
            return null;
        }
        public T[] GetComponents<T>() { return m_Components.Where(c => c is T && IsAlive(c)).Cast<T>().ToArray(); }
        public T GetComponentInChildren<T>() { return m_Transform.GetComponentInChildren<T>(); }
        public T[] GetComponentsInChildren<T>() { return m_Transform.GetComponentsInChildren<T>(); }
        public T[] GetComponentsInChildren<T>(bool includeInactive) { return m_Transform.GetComponentsInChildren<T>(includeInactive); }
        public T GetComponentInParent<T>() { return m_Transform.GetComponentInParent<T>(); }
        public void SendMessage(string methodName, object value) { SendMessage(methodName, value, SendMessageOptions.RequireReceiver); }
        /// <summary>
        /// options is ignored in this stub, whereas Unity, under RequireReceiver, logs an error
        /// when no component has the method.
        /// </summary>
        public void SendMessage(string methodName, object value, SendMessageOptions options)
        {
            foreach (Component c in m_Components.ToArray())
                if (c is MonoBehaviour mb) EngineLoop.Send(mb, methodName, value);
        }

        public static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.Trim('/').Split('/');
                foreach (GameObject root in s_Scene.ToArray())
                    if (root.transform.parent == null && root.name == parts[0] && root.activeInHierarchy)
                    {
                        Transform t = parts.Length == 1 ? root.transform : root.transform.Find(string.Join("/", parts.Skip(1)));
                        if (t != null) return t.gameObject;
                    }
                return null;
            }
            return s_Scene.FirstOrDefault(g => g.name == name && g.activeInHierarchy);
        }

        internal override void DestroyNow()
        {
            if (m_Destroyed) return;
            foreach (Transform child in m_Transform.Children.ToArray()) child.gameObject.DestroyNow();
            foreach (Component c in m_Components.ToArray()) if (IsAlive(c) && !(c is Transform)) c.DestroyNow();
            m_Destroyed = true;
            m_Transform.m_Destroyed = true;
            m_Transform.SetParent(null);
            s_Scene.Remove(this);
        }
    }

    public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

    public class Component : Object
    {
        private GameObject m_GameObject;
        internal void Attach(GameObject go) { m_GameObject = go; }

        public GameObject gameObject { get { return m_GameObject; } }
        public Transform transform { get { return m_GameObject?.transform; } }
        public override string name { get { return m_GameObject?.name; } set { if (m_GameObject != null) m_GameObject.name = value; } }
        public bool CompareTag(string t) { return m_GameObject.CompareTag(t); }

        public T GetComponent<T>() { return m_GameObject.GetComponent<T>(); }
        public Component GetComponent(Type type) { return m_GameObject.GetComponent(type); }
        public T[] GetComponents<T>() { return m_GameObject.GetComponents<T>(); }
        public T GetComponentInChildren<T>() { return GetComponentInChildren<T>(false); }
        public T GetComponentInChildren<T>(bool includeInactive) { return GetComponentsInChildren<T>(includeInactive).FirstOrDefault(); }
        public T[] GetComponentsInChildren<T>() { return GetComponentsInChildren<T>(false); }
        public T[] GetComponentsInChildren<T>(bool includeInactive)
        {
            var list = new List<T>();
            CollectInChildren(transform, includeInactive, list);
            return list.ToArray();
        }
        private static void CollectInChildren<T>(Transform t, bool includeInactive, List<T> list)
        {
            if (!includeInactive && !t.gameObject.activeInHierarchy) return;
            list.AddRange(t.gameObject.GetComponents<T>());
            foreach (Transform child in t.Children.ToArray()) CollectInChildren(child, includeInactive, list);
        }
        public T GetComponentInParent<T>()
        {
            for (Transform t = transform; t != null; t = t.parent)
            {
                T c = t.gameObject.GetComponent<T>();
                if (c != null && !(c is Object o && !IsAlive(o))) return c;
            }
            return default(T);
        }

        internal override void DestroyNow()
        {
            // Destroying a Transform here destroys its whole GameObject, whereas Unity refuses to
            // destroy a Transform component and logs an error.
            if (this is Transform) { if (m_GameObject != null && !m_GameObject.m_Destroyed) m_GameObject.DestroyNow(); return; }
            if (this is MonoBehaviour mb) EngineLoop.ComponentDestroyed(mb);
            m_Destroyed = true;
            m_GameObject?.m_Components.Remove(this);
        }
    }

    public class Behaviour : Component
    {
        private bool m_Enabled = true;
        public bool enabled
        {
            get { return m_Enabled; }
            set
            {
                if (m_Enabled == value) return;
                m_Enabled = value;
                if (this is MonoBehaviour mb && gameObject != null && !gameObject.m_IsAsset) EngineLoop.EnabledChanged(mb, value);
                if (value && this is Animator animator && gameObject != null && !gameObject.m_IsAsset) animator.Enter("");
            }
        }
        public bool isActiveAndEnabled { get { return m_Enabled && gameObject != null && gameObject.activeInHierarchy; } }
    }

    public class MonoBehaviour : Behaviour
    {
        internal bool m_Awoken, m_Started, m_OnEnableCalled;
        internal readonly List<Coroutine> m_Coroutines = new List<Coroutine>();

        public Coroutine StartCoroutine(IEnumerator routine) { return EngineLoop.StartCoroutine(this, routine); }
        public Coroutine StartCoroutine(string methodName) { return StartCoroutine(methodName, null); }
        public Coroutine StartCoroutine(string methodName, object value)
        {
            var m = EngineLoop.FindMethod(GetType(), methodName, value == null ? 0 : 1);
            if (m == null) { Debug.LogError("Coroutine '" + methodName + "' couldn't be started!"); return null; }
            return StartCoroutine((IEnumerator)m.Invoke(this, value == null ? null : new[] { value }));
        }
        public void StopCoroutine(IEnumerator routine) { EngineLoop.StopCoroutine(this, routine); }
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.Stop(); }
        public void StopCoroutine(string methodName) { EngineLoop.StopCoroutineByName(this, methodName); }
    }

    public class ScriptableObject : Object
    {
        internal bool m_Enabled;

        public ScriptableObject()
        {
            name = "";
        }
        public static ScriptableObject CreateInstance(Type type)
        {
            var so = (ScriptableObject)Activator.CreateInstance(type, true);
            so.Enable();
            return so;
        }

        internal void Enable()
        {
            if (m_Enabled) return;
            EngineLoop.Send(this, "Awake", null);
            m_Enabled = true;
            EngineLoop.Send(this, "OnEnable", null);
        }

        internal override void DestroyNow()
        {
            if (m_Enabled) { m_Enabled = false; EngineLoop.Send(this, "OnDisable", null); }
            EngineLoop.Send(this, "OnDestroy", null);
            m_Destroyed = true;
        }
    }
}
