/*
 * Keeps one HiveManager as the static instance, and throws if a second is enabled. It runs the
 * base dependency queue over HiveDrone nodes. Initialize also starts a coroutine on the
 * DependencyRunner that averages the drones' progress each frame and raises
 * onProcessProgressUpdated until queueComplete is true. When the base queue finds every node
 * complete, it calls OnQueueComplete, which raises onInitializationComplete.
 */
using Nucleus.DependencyQueue;
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.Scripting;

namespace Nucleus.Hive
{
    /// <summary> Generic handler for <see cref="HiveInitializtionCompleteDelegate"/> </summary>
    public delegate void HiveInitializtionCompleteDelegate();

    /// <summary> Generic handler for <see cref="HiveProcessesProgressDelegate"/> </summary>
    public delegate void HiveProcessesProgressDelegate(float currentProgress);

    /// <summary>
    /// a <see cref="DependencyQueue{T}"/> inherited object, this is the manager of all the <see cref="HiveDrone"/> objects
    /// </summary>
    [PreserveAttribute]
    [Serializable]
    [CreateAssetMenu(menuName = "Managers/Hive", fileName = "Hive")]
    public class HiveManager : DependencyQueue<HiveDrone>
    {
        public static HiveManager m_Instance;

        public static HiveManager instance
        {
            get { return m_Instance; }
        }

        [SerializeField]
        private string m_BundleVersion = string.Empty;

        [SerializeField]
        private string m_ProductName = string.Empty;

        public string bundleVersion
        {
            get { return m_BundleVersion; }
        }

        public string productName
        {
            get { return m_ProductName; }
        }

        protected override void OnEnable()
        {
            // This check runs before base.OnEnable, so a second manager throws before it is added
            // to BaseQueue.queues, and the runner never drives it.
            if (m_Instance == null)
            {
                m_Instance = this;
            }
            else
            {
                throw new Exception("There is already an Instance set for HiveManager. Please delete the second one");
            }

            base.OnEnable();
        }

        /// <summary> public delegate for when the queue has completed successfully ==> 'this' point ==> <see cref="OnQueueComplete"/> </summary>
        public event HiveInitializtionCompleteDelegate onInitializationComplete
        {
            add { m_OnInitializationComplete += value; }
            remove { m_OnInitializationComplete -= value; }
        }

        private HiveInitializtionCompleteDelegate m_OnInitializationComplete;

        /// <summary> public delegate for updating progress on the queue during processing ==> 'this' point ==> <see cref="OnProgressUpdated(float)"/> </summary>
        public event HiveProcessesProgressDelegate onProcessProgressUpdated
        {
            add { m_OnProcessProgressUpdated += value; }
            remove { m_OnProcessProgressUpdated -= value; }
        }

        private HiveProcessesProgressDelegate m_OnProcessProgressUpdated;

        public override void Initialize()
        {
            base.Initialize();

            // The coroutine starts after base.Initialize, so every node has had OnInitialize and
            // the first ready processes have started before the first progress report.
            DependencyRunner.instance.StartCoroutine(CalculateProgress());
        }

        protected virtual IEnumerator CalculateProgress()
        {
            float totalProgress = 0;

            do
            {
                totalProgress = 0;

                for (int i = 0; i < nodes.Count; i++)
                {
                    totalProgress += nodes[i].processProgress;
                }

                // The result is the mean of each drone's processProgress. For three drones at 0,
                // 0.5 and 1, the report is 0.5. With no nodes this is 0/0, which gives NaN.
                totalProgress /= nodes.Count;

                OnProgressUpdated(totalProgress);

                // The condition is checked only after the yield. So one report always goes out,
                // and no report follows the frame in which queueComplete becomes true.
                yield return new WaitForEndOfFrame();
            }
            while (!queueComplete);
        }

        protected virtual void OnProgressUpdated(float progress)
        {
            if (m_OnProcessProgressUpdated != null)
            {
                m_OnProcessProgressUpdated(progress);
            }
        }

        protected override void OnQueueComplete()
        {
            // CheckDependencyRoutines calls this each time it finds every node complete, which
            // includes after a RetryQueue.
            if (m_OnInitializationComplete != null)
            {
                m_OnInitializationComplete();
            }
        }
    }
}
