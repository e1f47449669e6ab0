using System.Collections;
using Jalnodor.Squash.Configurations;
using Nucleus.Hive;
using UnityEngine;

namespace Jalnodor.Libraries.Magic
{
    /// <summary>
    /// Startup node for the Magic manifest: it sets the manifest up before any node processes, then
    /// holds until the squash manifest has been made from it. ChronosNode and BELTEZANode wait on it.
    /// </summary>
    [CreateAssetMenu(fileName = "Manifest", menuName = "Managers/Manifest")]
    public class ManifestNode : HiveDrone
    {
        [SerializeField]
        Manifest m_Manifest = new Manifest();

        float _progress;

        public override void OnInitialize()
        {
            base.OnInitialize();
            // PreInitialize throws if a manifest instance already exists, so this node must
            // initialise only once.
            m_Manifest.PreInitialize();
            m_Manifest.Initialize(StartCoroutine);
        }

        public override IEnumerator ProcessNode(bool isRetrying)
        {
            _progress = 0;

            // Waits a frame at a time, as the nodes that depend on this one do.
            while (!SquashManifest.HasSquashManifestBeenMade)
                yield return new WaitForEndOfFrame();

            _progress = 1;
        }

        public override float processProgress
        {
            get { return _progress; }
        }
    }
}
