/*
 * A startup node that creates the shared ChronosManager when initialized. Once the Squash manifest
 * exists, it loads the manifest's "Timers" array into the manager and reports progress from 0 to
 * 1. It declares ManifestNode as a dependency.
 */
using System;
using System.Collections;
using Jalnodor.Libraries.Magic;
using Nucleus.Hive;
using Jalnodor.Squash.Configurations;
using UnityEngine;

namespace Chronos
{
    [CreateAssetMenu(fileName = "Chronos", menuName = "Managers/Chronos")]
    public class ChronosNode : HiveDrone
    {
        float _progress;

        ChronosManager _instance;

        public override void OnInitialize()
        {
            base.OnInitialize();
            //Set default instance
            _instance = new ChronosManager();
            // SetInstance throws if a manager already exists, so a second node of this kind fails
            // here.
            _instance.SetInstance();
        }

        /// <summary>
        /// On retry, it first drops the sequences loaded by the earlier attempt so they are not
        /// added twice, while factory-created ones stay; a null or empty timer array leaves the
        /// manager unchanged.
        /// </summary>
        public override IEnumerator ProcessNode(bool isRetrying)
        {
            //Clean...
            if(isRetrying)
                ChronosManager.ClearSequences(false);

            _progress = 0;

            // Polls once per frame until the manifest flag is set.
            while(!SquashManifest.HasSquashManifestBeenMade)
                yield return new WaitForEndOfFrame();

            //Get Timer Series
            TimeSequence[] timeSeries = Manifest.Instance.GetValue(null as TimeSequence[], "Timers");
            _progress = 0.5f;

            //Validate Series...
            if (timeSeries != null && timeSeries.Length > 0)
                ChronosManager.AddSequences(timeSeries);

            _progress = 0.75f;
            yield return new WaitForEndOfFrame();

            _progress = 1;
        }

        public override float processProgress
        {
            get { return _progress; }
        }

        public override Type[] typeDependencies
        {
            get { return new Type[] { typeof(ManifestNode) }; }
        }
    }
}
