using UnityEngine;

namespace Nucleus.DependencyQueue
{
    /// <summary>
    /// this helper manages any object that uses any of the following Monobehaviour functions and passes on the callback to all <see cref="BaseQueue"/>s
    /// <para /> - <see cref="MonoBehaviour.Update()"/>
    /// <para /> - <see cref="MonoBehaviour.LateUpdate()"/>
    /// <para /> - <see cref="MonoBehaviour.OnApplicationPause(bool)"/>
    /// <para /> - <see cref="MonoBehaviour.OnApplicationQuit()"/>
    /// <para /> - <see cref="MonoBehaviour.OnLevelWasLoaded(int)"/>
    /// <para /> - NOT IMPLEMENTED YET, USE STANDARD MONOBEHAVIOURS FOR THIS - <see cref="MonoBehaviour.OnGUI()"/>
    /// <para /> replaces all stuff relating to these functions with just <see cref="BaseQueue"/>s
    /// </summary>
    public class DependencyRunner : MonoBehaviour
    {
        /// <summary>Internal singleton instance </summary>
        private static DependencyRunner m_Instance;

        internal static DependencyRunner instance
        {
            get { return m_Instance; }
        }

        /// <summary> Callback function that is called before any scene loads </summary>
        [RuntimeInitializeOnLoadMethod]
        private static void CreateRunner()
        {
            // The guard stops a second runner from being created if this method runs again.
            if (m_Instance == null)
            {
                // Runs before any scene loads; queues enabled after this point are not initialized
                // here.
                GameObject obj = new GameObject("Runner");
                m_Instance = obj.AddComponent<DependencyRunner>();
                obj.hideFlags = HideFlags.HideInHierarchy | HideFlags.HideInInspector;
                // Keeps the runner alive across scene loads, so the coroutines it hosts keep
                // running.
                DontDestroyOnLoad(obj);

                m_Instance.Initialize();
            }
        }

        /// <summary> runs <see cref="BaseQueue.Initialize"/> on all <see cref="BaseQueue.queues"/> </summary>
        private void Initialize()
        {
            // Initialize may start coroutines on this runner, so m_Instance has to be set before
            // this loop runs.
            for (int i = 0; i < BaseQueue.queues.Count; i++)
                BaseQueue.queues[i].Initialize();
        }

        /// <summary> callback </summary>
        private void Update()
        {
            // Goes by index over the shared list; a queue disabled during the loop shifts later
            // entries, so one of them can be skipped for that frame.
            for (int i = 0; i < BaseQueue.queues.Count; i++)
                BaseQueue.queues[i].Update();
        }

        /// <summary> callback </summary>
        private void LateUpdate()
        {
            for (int i = 0; i < BaseQueue.queues.Count; i++)
                BaseQueue.queues[i].LateUpdate();
        }

        /// <summary> callback </summary>
        private void OnApplicationQuit()
        {
            for (int i = 0; i < BaseQueue.queues.Count; i++)
                BaseQueue.queues[i].OnApplicationQuit();
        }

        /// <summary> callback </summary>
        private void OnApplicationPause(bool pauseStatus)
        {
            for (int i = 0; i < BaseQueue.queues.Count; i++)
                BaseQueue.queues[i].OnApplicationPause(pauseStatus);
        }

        /// <summary> callback </summary>
        private void OnLevelWasLoaded(int levelID)
        {
            for (int i = 0; i < BaseQueue.queues.Count; i++)
                BaseQueue.queues[i].OnLevelWasLoaded(levelID);
        }
    }
}
