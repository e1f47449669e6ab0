using System;
using System.Collections;
using Chronos;
using Jalnodor.Squash.Configurations;
using Nucleus.Hive;
using UnityEngine;

namespace Jalnodor.Libraries.StoreFront
{
    /// <summary>
    /// Startup node for the store: the StoreFront instance exists from the start, and it is
    /// initialised from the "iap" section once the squash manifest has been made.
    /// </summary>
    [CreateAssetMenu(fileName = "StoreFront", menuName = "Managers/StoreFront")]
    public class StoreFrontNode : HiveDrone
    {
        float _progress;

        StoreFront _storeFront;

        public override void OnInitialize()
        {
            base.OnInitialize();
            // SetInstance throws if a store front already exists, so this node must initialise
            // only once.
            _storeFront = new StoreFront(StartCoroutine);
            _storeFront.SetInstance();
        }

        public override IEnumerator ProcessNode(bool isRetrying)
        {
            _progress = 0;

            while (!SquashManifest.HasSquashManifestBeenMade)
                yield return new WaitForEndOfFrame();

            _storeFront.InitializeFromManifest();
            _progress = 1;
        }

        public override float processProgress
        {
            get { return _progress; }
        }

        /// <summary>
        /// The store states run on Chronos timers, which ChronosNode loads from the manifest.
        /// </summary>
        public override Type[] typeDependencies
        {
            get { return new Type[] { typeof(ChronosNode) }; }
        }
    }
}
