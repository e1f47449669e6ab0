using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Nucleus.DependencyQueue
{
    /// <summary>
    /// base class for all 'DependencyNode' objects. Normally you will want to inherit from <see cref="DependencyQueue{T}"/> over this node node because it does all the
    /// dependency linking automatically but if you have a situation where you need a node with case specific logic you can pair it with <see cref="BaseQueue"/>
    /// instead of <see cref="DependencyQueue{T}"/> then implement <see cref="DependencyQueue{T}.RetryQueue()"/> (required) and <see cref="DependencyQueue{T}.CheckDependencyRoutines()"/> (optional) yourself
    /// </summary>
    public abstract class DependencyNode : ScriptableObject
    {
        /// <summary> List of dependencies </summary>
        [SerializeField]
        private List<DependencyNode> m_DependenciesNodes = new List<DependencyNode>();

        /// <summary> if the node process has finished </summary>
        [NonSerialized]
        private bool m_ProcessComplete = false;

        /// <summary> if the node has started the process coroutine </summary>
        [NonSerialized]
        private bool m_ProcessStarted = false;

        /// <summary> The process thats run every time the queue is asked to process </summary>
        public abstract IEnumerator ProcessNode(bool isRetrying);

        public bool isComplete
        {
            get { return m_ProcessComplete; }
            set { m_ProcessComplete = value; }
        }

        public bool hasStarted
        {
            get { return m_ProcessStarted; }
            set { m_ProcessStarted = value; }
        }

        /// <summary>
        /// True when every linked dependency has finished; a node with no dependencies counts as
        /// ready at once.
        /// </summary>
        public bool dependenciesComplete
        {
            get
            {
                // Reads isComplete on each linked node, so a null entry in the list throws here.
                for (int i = 0; i < m_DependenciesNodes.Count; i++)
                    if (!m_DependenciesNodes[i].isComplete)
                        return false;

                return true;
            }
        }

        public virtual List<DependencyNode> dependenciesNodes
        {
            get { return m_DependenciesNodes; }
            set { m_DependenciesNodes = value; }
        }

        /// <summary> Runs before any node processes, to register stuff before anything gets run, this is run when the queue runs its <see cref="BaseQueue.Initialize"/> function, this happens before normal monobehaviour initialization </summary>
        public virtual void OnInitialize() { }

        /// <summary>
        /// Types this node waits on; the queue's LinkDependencyNodes turns them into
        /// dependenciesNodes, including subclasses.
        /// </summary>
        public virtual Type[] typeDependencies
        {
            get { return Type.EmptyTypes; }
        }

        protected virtual void OnEnable()
        {
            // The flags are not serialized and are reset on enable, so every play session starts
            // with every node unstarted.
            m_ProcessStarted = false;
            m_ProcessComplete = false;
        }

        /// <summary> Used for the normal Update call, called by the Queue </summary>
        public virtual void Update() { }

        /// <summary> Used for the LateUpdate call, called by the Queue </summary>
        public virtual void LateUpdate() { }

        /// <summary> A callback for when the game pauses or un-pauses, called by the Queue </summary>
        public virtual void OnApplicationPause(bool pauseStates) { }

        /// <summary> A callback for when the game quits, used to shut down processes </summary>
        public virtual void OnApplicationQuit() { }

        /// <summary> Runs coroutines on the <see cref="DependencyRunner"/> </summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            // Needs the runner to exist already; before CreateRunner has run, instance is null and
            // this throws.
            return DependencyRunner.instance.StartCoroutine(routine);
        }

        /// <summary>
        /// Steps the routine by hand and yields only when it yields a YieldInstruction; other
        /// yielded values are skipped without waiting a frame.
        /// </summary>
        private IEnumerator NestedRoutine(IEnumerator routine)
        {
            while (routine.MoveNext())
            {
                if (routine.Current is YieldInstruction)
                {
                    yield return routine;
                }
            }
        }

        /// <summary> A callback for when a new scene is brought in </summary>
        public virtual void OnLevelWasLoaded(int levelID) { }
    }
}
