using System;
using System.Collections.Generic;
using UnityEngine;

namespace Nucleus.DependencyQueue
{
    /// <summary>
    /// Used internaly by the DependencyRunner to execute the Queue's 'Update', 'LateUpdate' and 'OnLeveLoaded' functions
    /// </summary>
    public abstract class BaseQueue : ScriptableObject
    {
        /// <summary>
        /// Shared registry of every enabled queue; the runner walks it each frame, so a queue only
        /// receives callbacks while it is enabled.
        /// </summary>
        private static List<BaseQueue> m_Queues = new List<BaseQueue>();

        public static List<BaseQueue> queues
        {
            get { return m_Queues; }
            set { m_Queues = value; }
        }

        /// <summary> Used to initialize </summary>
        public abstract void Initialize();

        /// <summary> Used for the normal Update call </summary>
        public abstract void Update();

        /// <summary> Used for the LateUpdate call </summary>
        public abstract void LateUpdate();

        public abstract void FindNodes();

        protected virtual void OnEnable()
        {
            // Keeps the asset loaded when unused assets are unloaded, which would otherwise drop
            // it from the registry mid-run.
            this.hideFlags = HideFlags.DontUnloadUnusedAsset;
            // The check stops a queue from being enabled twice and then receiving each callback
            // twice.
            if (!m_Queues.Contains(this))
                m_Queues.Add(this);
        }

        protected virtual void OnDestroy()
        {
            if (m_Queues.Contains(this))
                m_Queues.Remove(this);
        }

        /// <summary>
        /// Disabling a queue removes it from the registry, so it stops getting callbacks until it
        /// is enabled again.
        /// </summary>
        protected virtual void OnDisable()
        {
            if (m_Queues.Contains(this))
                m_Queues.Remove(this);
        }

        /// <summary> A callback for when the game quits, used to shut down processes </summary>
        public virtual void OnApplicationQuit() { }

        /// <summary> A callback for when the game pauses or un-pauses </summary>
        public virtual void OnApplicationPause(bool pauseStatus) { }

        /// <summary> A callback for when a new scene is brought in </summary>
        public virtual void OnLevelWasLoaded(int levelID) { }
    }
}
