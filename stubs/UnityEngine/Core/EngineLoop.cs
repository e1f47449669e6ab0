// Stand-in for the Unity player loop: it sends Awake/OnEnable/Start/Update/LateUpdate/OnDisable/
// OnDestroy to live MonoBehaviours, runs coroutines, advances Time and calls the
// [RuntimeInitializeOnLoadMethod] methods. The host (or a test) drives it with Step/RunUntil.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    public static class EngineLoop
    {
        internal static bool s_CreatingAssets;
        private static readonly List<MonoBehaviour> s_Behaviours = new List<MonoBehaviour>();
        private static readonly List<Coroutine> s_Coroutines = new List<Coroutine>();
        private static readonly List<(Object obj, float time)> s_PendingDestroy = new List<(Object, float)>();
        private static readonly List<(float time, Action action)> s_Delayed = new List<(float, Action)>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> s_Methods = new Dictionary<(Type, string, int), MethodInfo>();
        private static readonly Stopwatch s_Clock = Stopwatch.StartNew();
        private static double s_LastRealTime;
        private static bool s_RuntimeInitialized;

        /// <summary>When set, each frame advances game time by this many seconds instead of the real time elapsed.</summary>
        public static float? FixedFrameTime { get; set; }

        /// <summary>Calls every [RuntimeInitializeOnLoadMethod] of the loaded assemblies once, as Unity does after the first scene loads.</summary>
        public static void RunRuntimeInitializers()
        {
            if (s_RuntimeInitialized) return;
            s_RuntimeInitialized = true;
            // Every marked method runs in this one pass, in assembly and type order, whatever load
            // type its attribute names. Unity runs each one at the stage its
            // RuntimeInitializeLoadType picks, such as before or after the first scene load.
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies().ToArray())
            {
                if (!asm.GetReferencedAssemblies().Any(a => a.Name == "UnityEngine")) continue;
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(t => t != null).ToArray(); }
                foreach (Type t in types)
                    foreach (MethodInfo m in t.GetMethods(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (m.GetCustomAttributes(typeof(RuntimeInitializeOnLoadMethodAttribute), false).Length > 0 && m.GetParameters().Length == 0)
                            m.Invoke(null, null);
            }
        }

        /// <summary>Runs one frame.</summary>
        public static void Step()
        {
            double now = s_Clock.Elapsed.TotalSeconds;
            // Real elapsed time is capped at a quarter second per frame here. Unity caps deltaTime
            // with Time.maximumDeltaTime instead, which defaults to a third of a second and can be
            // changed.
            float dt = FixedFrameTime ?? (float)Math.Min(now - s_LastRealTime, 0.25);
            s_LastRealTime = now;
            Time.Advance(dt);

            foreach (MonoBehaviour mb in s_Behaviours.ToArray()) RunStart(mb);
            foreach (MonoBehaviour mb in s_Behaviours.ToArray()) if (Live(mb)) Send(mb, "Update", null);
            RunDelayed();
            foreach (Coroutine c in s_Coroutines.ToArray()) if (!c.m_Done && !c.m_AtEndOfFrame && c.m_Frame != Time.frameCount) c.Resume();
            foreach (MonoBehaviour mb in s_Behaviours.ToArray()) if (Live(mb)) Send(mb, "LateUpdate", null);
            foreach (Coroutine c in s_Coroutines.ToArray()) if (!c.m_Done && c.m_AtEndOfFrame) { c.m_AtEndOfFrame = false; c.Resume(); }
            foreach (var pending in s_PendingDestroy.ToArray())
                if (pending.time <= Time.time) { s_PendingDestroy.Remove(pending); if (Object.IsAlive(pending.obj)) pending.obj.DestroyNow(); }
            s_Coroutines.RemoveAll(c => c.m_Done);
        }

        /// <summary>Runs frames until the condition holds or the time runs out; true when it held.</summary>
        public static bool RunUntil(Func<bool> condition, float timeoutSeconds = 30f, int sleepMilliseconds = 1)
        {
            var sw = Stopwatch.StartNew();
            while (!condition())
            {
                if (sw.Elapsed.TotalSeconds > timeoutSeconds) return false;
                Step();
                if (sleepMilliseconds > 0) System.Threading.Thread.Sleep(sleepMilliseconds);
            }
            return true;
        }

        /// <summary>Runs the given number of frames.</summary>
        public static void Run(int frames) { for (int i = 0; i < frames; i++) Step(); }

        /// <summary>Sends OnApplicationPause/OnApplicationQuit to every live MonoBehaviour, as the device would.</summary>
        public static void SendApplicationPause(bool paused) { foreach (MonoBehaviour mb in s_Behaviours.ToArray()) if (Live(mb)) Send(mb, "OnApplicationPause", paused); }

        /// <summary>Destroys every scene object and forgets all coroutines (for a new start in the same process).</summary>
        public static void Reset()
        {
            foreach (GameObject go in GameObject.s_Scene.ToArray()) if (go.transform.parent == null && Object.IsAlive(go)) go.DestroyNow();
            GameObject.s_Scene.Clear();
            s_Behaviours.Clear(); s_Coroutines.Clear(); s_PendingDestroy.Clear(); s_Delayed.Clear();
            s_RuntimeInitialized = false;
        }

        private static bool Live(MonoBehaviour mb) { return Object.IsAlive(mb) && mb.isActiveAndEnabled; }

        private static void RunStart(MonoBehaviour mb)
        {
            if (!mb.m_Started && mb.m_Awoken && Live(mb))
            {
                mb.m_Started = true;
                Send(mb, "Start", null);
            }
        }

        internal static void ComponentAdded(Component c)
        {
            if (!(c is MonoBehaviour mb)) return;
            s_Behaviours.Add(mb);
            if (mb.gameObject.activeInHierarchy) Activate(mb);
        }

        private static void Activate(MonoBehaviour mb)
        {
            if (!mb.m_Awoken) { mb.m_Awoken = true; Send(mb, "Awake", null); }
            if (mb.enabled && !mb.m_OnEnableCalled && Object.IsAlive(mb) && mb.gameObject.activeInHierarchy)
            {
                mb.m_OnEnableCalled = true;
                Send(mb, "OnEnable", null);
            }
        }

        private static void Deactivate(MonoBehaviour mb)
        {
            if (!mb.m_OnEnableCalled) return;
            mb.m_OnEnableCalled = false;
            foreach (Coroutine c in mb.m_Coroutines.ToArray()) c.Stop();
            Send(mb, "OnDisable", null);
        }

        internal static void EnabledChanged(MonoBehaviour mb, bool enabled)
        {
            if (!mb.gameObject.activeInHierarchy) return;
            if (enabled) Activate(mb);
            else if (mb.m_OnEnableCalled) { mb.m_OnEnableCalled = false; Send(mb, "OnDisable", null); }
        }

        internal static void HierarchyActiveChanged(GameObject go, bool active)
        {
            var all = new List<GameObject>();
            Collect(go.transform, all);
            foreach (GameObject g in all)
                foreach (Component c in g.m_Components.ToArray())
                    if (c is MonoBehaviour mb)
                    {
                        if (active && g.activeInHierarchy) Activate(mb);
                        else if (!active) Deactivate(mb);
                    }
        }

        private static void Collect(Transform t, List<GameObject> list)
        {
            list.Add(t.gameObject);
            foreach (Transform c in t.Children.ToArray()) Collect(c, list);
        }

        internal static void ComponentDestroyed(MonoBehaviour mb)
        {
            if (mb.m_OnEnableCalled) Deactivate(mb);
            foreach (Coroutine c in mb.m_Coroutines.ToArray()) c.Stop();
            if (mb.m_Awoken) Send(mb, "OnDestroy", null);
            s_Behaviours.Remove(mb);
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj is GameObject go && go.m_IsAsset || obj is ScriptableObject || delay <= 0f && !(obj is GameObject) && !(obj is Component))
            {
                obj.DestroyNow();
                return;
            }
            s_PendingDestroy.Add((obj, Time.time + delay));
        }

        internal static MethodInfo FindMethod(Type type, string name, int parameterCount)
        {
            var key = (type, name, parameterCount);
            if (!s_Methods.TryGetValue(key, out MethodInfo found))
            {
                for (Type t = type; t != null && found == null; t = t.BaseType)
                    found = t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                        .FirstOrDefault(m => m.Name == name && m.GetParameters().Length == parameterCount);
                s_Methods[key] = found;
            }
            return found;
        }

        /// <summary>Calls a message method by name, as Unity does; an exception is logged and the loop goes on.</summary>
        internal static void Send(Object target, string methodName, object arg)
        {
            MethodInfo m = FindMethod(target.GetType(), methodName, arg == null ? 0 : 1) ?? (arg == null ? null : FindMethod(target.GetType(), methodName, 0));
            if (m == null) return;
            try
            {
                object result = m.Invoke(target, m.GetParameters().Length == 0 ? null : new[] { arg });
                if (result is IEnumerator routine && target is MonoBehaviour mb) StartCoroutine(mb, routine);
            }
            catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
        }

        internal static Type FindType(string name)
        {
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type t = asm.GetType(name, false);
                if (t != null) return t;
            }
            foreach (Assembly asm in AppDomain.CurrentDomain.GetAssemblies())
            {
                Type[] types;
                try { types = asm.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types.Where(x => x != null).ToArray(); }
                Type t = types.FirstOrDefault(x => x.Name == name);
                if (t != null) return t;
            }
            return null;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) return null;
            var c = new Coroutine(owner, routine);
            owner?.m_Coroutines.Add(c);
            s_Coroutines.Add(c);
            c.Resume();
            return c;
        }

        internal static void StopCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            foreach (Coroutine c in owner.m_Coroutines.ToArray()) if (c.m_Root == routine) c.Stop();
        }

        internal static void StopCoroutineByName(MonoBehaviour owner, string name)
        {
            foreach (Coroutine c in owner.m_Coroutines.ToArray()) if (c.m_Root.GetType().Name.Contains("<" + name + ">")) c.Stop();
        }

        private static void RunDelayed()
        {
            foreach (var d in s_Delayed.ToArray())
                if (d.time <= Time.time) { s_Delayed.Remove(d); d.action(); }
        }

        /// <summary>Runs the action once game time has advanced by the delay (an Animator's clip events).</summary>
        internal static void After(float delay, Action action) { s_Delayed.Add((Time.time + delay, action)); }
    }

    /// <summary>A running coroutine: its stack of nested enumerators and what it waits on.</summary>
    public sealed class Coroutine : YieldInstruction
    {
        internal readonly MonoBehaviour m_Owner;
        internal readonly IEnumerator m_Root;
        private readonly Stack<IEnumerator> m_Stack = new Stack<IEnumerator>();
        internal bool m_Done, m_AtEndOfFrame;
        internal int m_Frame = -1;
        internal Func<bool> m_WaitingOn;

        internal Coroutine(MonoBehaviour owner, IEnumerator routine)
        {
            m_Owner = owner;
            m_Root = routine;
            m_Stack.Push(routine);
        }

        internal void Stop()
        {
            m_Done = true;
            m_Owner?.m_Coroutines.Remove(this);
        }

        internal void Resume()
        {
            m_Frame = Time.frameCount;
            if (m_WaitingOn != null)
            {
                if (!m_WaitingOn()) return;
                m_WaitingOn = null;
            }
            while (!m_Done)
            {
                if (m_Owner != null && !Object.IsAlive(m_Owner)) { Stop(); return; }
                IEnumerator top = m_Stack.Peek();
                bool moved;
                try { moved = top.MoveNext(); }
                catch (Exception e) { Debug.LogException(e); Stop(); return; }
                if (!moved)
                {
                    m_Stack.Pop();
                    if (m_Stack.Count == 0) { Stop(); return; }
                    continue;
                }
                object y = top.Current;
                switch (y)
                {
                    case null:
                        return;
                    case WaitForEndOfFrame _:
                        m_AtEndOfFrame = true;
                        return;
                    case WaitForSeconds w:
                        float until = Time.time + w.m_Seconds;
                        m_WaitingOn = () => Time.time >= until;
                        return;
                    case WaitForSecondsRealtime wr:
                        float untilReal = Time.realtimeSinceStartup + wr.waitTime;
                        m_WaitingOn = () => Time.realtimeSinceStartup >= untilReal;
                        return;
                    case Coroutine other:
                        if (!other.m_Done) { m_WaitingOn = () => other.m_Done; return; }
                        continue;
                    case AsyncOperation op:
                        if (!op.isDone) { m_WaitingOn = () => op.isDone; return; }
                        continue;
                    case IEnumerator nested:
                        m_Stack.Push(nested);
                        continue;
                    default:
                        return;
                }
            }
        }
    }

    public class YieldInstruction { }

    public sealed class WaitForEndOfFrame : YieldInstruction { }

    public sealed class WaitForSeconds : YieldInstruction
    {
        internal readonly float m_Seconds;
        public WaitForSeconds(float seconds) { m_Seconds = seconds; }
    }

    public abstract class CustomYieldInstruction : IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public virtual void Reset() { }
    }

    public class WaitForSecondsRealtime : CustomYieldInstruction
    {
        public float waitTime { get; set; }
        private readonly float m_Until;
        /// <summary>
        /// m_Until keeps its default of zero in this stub, so keepWaiting turns false almost at
        /// once. Unity's keepWaiting starts a wait of waitTime seconds at its first check. Here
        /// only the coroutine loop's own WaitForSecondsRealtime case honours waitTime.
        /// </summary>
        public override bool keepWaiting { get { return Time.realtimeSinceStartup < m_Until; } }
    }

    public sealed class WaitUntil : CustomYieldInstruction
    {
        /// <summary>
        /// This stub has no constructor that takes the predicate, so m_Predicate stays null and
        /// keepWaiting throws a NullReferenceException. Unity's WaitUntil is built with its
        /// predicate.
        /// </summary>
        private readonly Func<bool> m_Predicate;
        public override bool keepWaiting { get { return !m_Predicate(); } }
    }

    public sealed class WaitWhile : CustomYieldInstruction
    {
        /// <summary>
        /// As with WaitUntil, nothing here sets m_Predicate, so keepWaiting throws. Unity's
        /// WaitWhile takes the predicate in its constructor.
        /// </summary>
        private readonly Func<bool> m_Predicate;
        public override bool keepWaiting { get { return m_Predicate(); } }
    }

    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// A plain AsyncOperation counts as done at once here. Unity's operations report false
        /// until their work finishes.
        /// </summary>
        public virtual bool isDone { get; protected internal set; } = true;
    }

    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        public static float unscaledTime { get; private set; }
        public static float unscaledDeltaTime { get; private set; }
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        public static float realtimeSinceStartup { get { return (float)s_Start.Elapsed.TotalSeconds; } }
        private static readonly Stopwatch s_Start = Stopwatch.StartNew();

        internal static void Advance(float dt)
        {
            frameCount++;
            unscaledDeltaTime = dt;
            unscaledTime += dt;
            deltaTime = dt * timeScale;
            time += deltaTime;
        }
    }
}
