using System.Collections;
using Nucleus.Hive;
using UnityEngine;

namespace Jalnodor.Libraries.Magic.Analytics
{
    /// <summary>
    /// Startup node for Magic analytics: it starts the analytics API as the Hive initialises and
    /// passes on the frame and application callbacks that the Hive forwards to its drones. It
    /// reads the manifest, so ManifestNode must come before it in the Hive's node list.
    /// </summary>
    [CreateAssetMenu(fileName = "Analytics", menuName = "Managers/Analytics")]
    public class AnalyticsNode : HiveDrone
    {
        [SerializeField]
        AnalyticsAPI m_Analytics = new AnalyticsAPI();

        public override void OnInitialize()
        {
            base.OnInitialize();
            m_Analytics.PreInitialize();
            m_Analytics.Initialize(StartCoroutine);
        }

        public override IEnumerator ProcessNode(bool isRetrying)
        {
            yield break;
        }

        public override float processProgress
        {
            get { return 1; }
        }

        public override void Update() { m_Analytics.Update(); }

        public override void LateUpdate() { m_Analytics.LateUpdate(); }

        public override void OnApplicationPause(bool pauseStates) { m_Analytics.OnApplicationPause(pauseStates); }

        public override void OnApplicationQuit() { m_Analytics.OnApplicationQuit(); }
    }
}
