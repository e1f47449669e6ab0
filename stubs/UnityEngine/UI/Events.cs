// Stand-in for UnityEngine.Events: UnityEvent and UnityAction with runtime listeners, and the
// persistent calls that Unity's inspector wires (read from the JSON asset form as
// [{"target": "/Child/Path", "method": "Name", "argument": optional}]): when the event fires, the
// named public method of the component on the target object that has it runs, then the listeners.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 arg0);
    public delegate void UnityAction<T0, T1>(T0 arg0, T1 arg1);
    public delegate void UnityAction<T0, T1, T2>(T0 arg0, T1 arg1, T2 arg2);

    [Serializable]
    public class PersistentCall
    {
        [SerializeField] internal Object m_Target;
        [SerializeField] internal string m_MethodName;
        [SerializeField] internal string m_Argument;

        internal void Invoke(object[] args)
        {
            // Unity calls the method on the object stored as the target; this stub goes to that
            // object's GameObject (or takes the target as one) and calls the first component there
            // with a public instance method of that name and at most one parameter.
            var target = m_Target is Component c ? c.gameObject : m_Target as GameObject;
            if (target == null) return;
            foreach (Component component in target.GetComponents<Component>())
            {
                MethodInfo m = component.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public)
                    .Where(x => x.Name == m_MethodName && x.GetParameters().Length <= 1)
                    .OrderByDescending(x => x.GetParameters().Length == (m_Argument != null ? 1 : args.Length)).FirstOrDefault();
                if (m == null) continue;
                ParameterInfo[] ps = m.GetParameters();
                object[] call = ps.Length == 0 ? null : m_Argument != null
                    ? new[] { ps[0].ParameterType == typeof(string) ? m_Argument : Convert.ChangeType(m_Argument, ps[0].ParameterType, System.Globalization.CultureInfo.InvariantCulture) }
                    : args.Length == 1 ? args : new object[] { null };
                try { m.Invoke(component, call); }
                catch (TargetInvocationException e) { Debug.LogException(e.InnerException ?? e); }
                return;
            }
            Debug.LogWarning("No method " + m_MethodName + " on " + target.name);
        }
    }

    [Serializable]
    public abstract class UnityEventBase
    {
        [SerializeField] internal List<PersistentCall> m_PersistentCalls = new List<PersistentCall>();
        protected void InvokePersistent(params object[] args) { foreach (PersistentCall p in m_PersistentCalls.ToArray()) p.Invoke(args); }
    }

    [Serializable]
    public class UnityEvent : UnityEventBase
    {
        private readonly List<UnityAction> m_Calls = new List<UnityAction>();
        public void AddListener(UnityAction call) { m_Calls.Add(call); }
        public void Invoke() { InvokePersistent(); foreach (UnityAction c in m_Calls.ToArray()) c(); }
    }

    [Serializable]
    public abstract class UnityEvent<T0> : UnityEventBase
    {
        private readonly List<UnityAction<T0>> m_Calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> call) { m_Calls.Add(call); }
        public void RemoveListener(UnityAction<T0> call) { m_Calls.Remove(call); }
        public void Invoke(T0 arg0) { InvokePersistent(arg0); foreach (UnityAction<T0> c in m_Calls.ToArray()) c(arg0); }
    }
}
