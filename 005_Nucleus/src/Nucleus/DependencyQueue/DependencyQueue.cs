using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

namespace Nucleus.DependencyQueue
{
    /// <summary>
    /// A controller for the processing of and life-cycle of lists of  Nodes ( <see cref="DependencyNode"/> objects) 
    /// and also a watchdog of the state of all nodes in the queue, makes sure the queue as a whole is worried about state as well as logic
    /// <para/>
    /// all 'queue' type a objects should inherit from this class if you need a queue to manage a bunch of specific nodes,
    /// an example would be <see cref="Hive.HiveManager"/> which is used to control proccesses inside the game and index things as needed by the game
    /// </summary>
    public abstract class DependencyQueue<T> : BaseQueue where T : DependencyNode
    {
        /// <summary> See property, <see cref="queueComplete"/> </summary>
        [NonSerialized]
        private bool m_QueueComplete = false;

        /// <summary> Whether the queue is being retried </summary>
        [NonSerialized]
        private bool m_IsRetrying = false;

        /// <summary> Used to store all the nodes that this queue contains </summary>
        [SerializeField]
        private List<T> m_Nodes = new List<T>();

        /// <summary> Called when the entire node structure is complete ;) </summary>
        protected abstract void OnQueueComplete();

        /// <summary> if the whole queue is complete meaning everything has been sucessful </summary>
        public bool queueComplete
        {
            get { return m_QueueComplete; }
        }

        /// <summary> publicly facing accesors for nodes </summary>
        public List<T> nodes
        {
            get { return m_Nodes; }
            set { m_Nodes = value; }
        }

#pragma warning disable
        protected override void OnEnable()
        {
            // The completion flag is not serialized, so it is cleared here to stop a finished run
            // from carrying over.
            m_QueueComplete = false;
            base.OnEnable();
        }

        protected override void OnDisable()
        {
            base.OnDisable();
        }
#pragma warning restore

        /// <summary> Normal wrapper for all the queue <see cref="DependencyNode"/> objects inside the queue <see cref="nodes"/> list </summary>
        public override void Initialize()
        {
            // Every node's OnInitialize runs before any node process starts, so registrations are
            // in place before work begins.
            for (int i = 0; i < m_Nodes.Count; i++)
                m_Nodes[i].OnInitialize();

            m_IsRetrying = false;
            CheckDependencyRoutines();
        }

        /// <summary> allow you to retry a queue if some things become more available on a delayed basis </summary>
        public void RetryQueue()
        {
            // Nodes that are already complete or already started are skipped, so a retry only
            // starts nodes that have not started yet.
            m_IsRetrying = true;
            CheckDependencyRoutines();
        }

        /// <summary> internal call to resolve nodes </summary>
        public void CheckDependencyRoutines()
        {
            // Becomes false as soon as any node is unfinished; an empty node list therefore counts
            // as complete right away.
            bool queueComplete = true;

            for (int i = 0; i < nodes.Count; i++)
            {
                DependencyNode node = nodes[i];

                // if the node hasnt gotten to complete yet
                if (!node.isComplete)
                {
                    // but if the node's dependenciesNodes have
                    if (node.dependenciesComplete && !node.hasStarted)
                    {
                        // Setting hasStarted first stops the same node from being launched twice
                        // when this check runs again before it finishes.
                        StartCoroutine(CreateNodeProcessCallbackRoutine(node));
                    }

                    queueComplete = false;
                }
            }

            // Any node that completes calls this check again, so OnQueueComplete may run more than
            // once if a later check also finds everything complete.
            if (queueComplete)
            {
                m_QueueComplete = true;
                OnQueueComplete();
            }
        }

        /// <summary> start process and once complete re-check the queue for readiness </summary>
        private IEnumerator CreateNodeProcessCallbackRoutine(DependencyNode node)
        {
            node.hasStarted = true;
            if(Debug.isDebugBuild)
                Debug.Log("<color=green>Started Node: " + node.name + " </color>");

            // Waits for the whole node process to finish; isComplete is only set after the routine
            // ends without throwing.
            yield return StartCoroutine(node.ProcessNode(m_IsRetrying));
            if(Debug.isDebugBuild)
                Debug.Log("<color=lime>Completed Node: " + node.name + " </color>");
            node.isComplete = true;

            // Checking again here starts the nodes that depended on this one, so work moves
            // forward without any polling.
            CheckDependencyRoutines();
        }

        /// <summary> wrapper for all <see cref="nodes"/>s </summary>
        public override void Update()
        {
            for (int i = 0; i < m_Nodes.Count; i++)
                m_Nodes[i].Update();
        }

        /// <summary> wrapper for all <see cref="nodes"/>s </summary>
        public override void LateUpdate()
        {
            for (int i = 0; i < m_Nodes.Count; i++)
                m_Nodes[i].LateUpdate();
        }

        /// <summary> Used to start the coroutines, this is setup right now this way because I'm using ScriptableObject but to pass in Coroutines I use DependencyRunner.Instance, but in cases I need to use Instantiate //
        /// since you cannot instantiate behaviors you just replace that class with DependencyRunner for this function </summary>
        protected virtual Coroutine StartCoroutine(IEnumerator routine)
        {
            return DependencyRunner.instance.StartCoroutine(routine);
        }

        /// <summary> wrapper for all <see cref="nodes"/>s </summary>
        public override void OnLevelWasLoaded(int levelID)
        {
            for (int i = 0; i < m_Nodes.Count; i++)
                m_Nodes[i].OnLevelWasLoaded(levelID);
        }

        /// <summary> wrapper for all <see cref="nodes"/>s </summary>
        public override void OnApplicationQuit()
        {
            for (int i = 0; i < m_Nodes.Count; i++)
                m_Nodes[i].OnApplicationQuit();
        }

        /// <summary> wrapper for all <see cref="nodes"/>s </summary>
        public override void OnApplicationPause(bool pauseStatus)
        {
            for (int i = 0; i < m_Nodes.Count; i++)
                m_Nodes[i].OnApplicationPause(pauseStatus);
        }

        /// <summary> used to set up dependencies, with type checking and support for child classes, in each node, the <see cref="DependencyNode.dependenciesNodes"/> </summary>
        public void LinkDependencyNodes()
        {
            for (int n = 0; n < nodes.Count; n++)
            {
                // The list is rebuilt from typeDependencies each time, so links added by hand are
                // lost.
                nodes[n].dependenciesNodes.Clear();

                // for each type required type
                foreach (Type type in nodes[n].typeDependencies)
                {
                    // check each node
                    for (int i = 0; i < nodes.Count; i++)
                    {
                        // so long as its not the current node
                        if (n != i)
                        {
                            // if the obj.typeDependencies -> node type is a assignable from this node
                            // meaning this node is the same or a child of the type
                            if (type.IsAssignableFrom(nodes[i].GetType()))
                            {
                                // add it to this objects dependency array
                                nodes[n].dependenciesNodes.Add(nodes[i]);
                            }
                        }
                    }
                }
            }
        }

        /// <summary> Context menu entry for finding nodes, currently has no effect </summary>
        [ContextMenu("Find Nodes")]
        public override void FindNodes()
        {
        }
    }
}
