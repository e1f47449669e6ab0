/*
 * Picks an asset profile from the screen's longer side and starts BELTEZAHub with this component
 * as the callback receiver. Bundle callbacks from the library become BELTEZA_ASSET_BUNDLE_UPDATE
 * events carrying BELTEZAAssetBundleData. A required bundle yields a start event and returns
 * LogProgress, whose later calls yield Loading events; completion and failure yield their own
 * events. Each dispatch sits in a try block whose catch is empty, so an exception thrown during
 * dispatch never propagates back into the library. The logging callbacks and several others have
 * empty bodies.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using BELTEZA;
using BELTEZA.AssetBundles;
using BELTEZA.Logging;
using Jalnodor.Squash.Game;
using UnityEngine;

namespace Jalnodor.Squash.Services.BELTEZA
{
    public class BELTEZAInit : MonoBehaviour, IMARBundleCallbacks, IMARCallbacks, ILogListener
    {
        /// <summary>
        /// Bundle version handed to BELTEZAHub in Awake; as a public field, the inspector value
        /// replaces this default.
        /// </summary>
        public string m_BELTEZABundleVersion = "master";
        public void Awake()
        {
            var beltezaProfile = "SD";

            //Parsing the resolution into sizes that we have
            float resolution = 0f;

            if (Screen.height > Screen.width) {
                resolution = Screen.height;
            } else {
                resolution = Screen.width;
            }

            // The longer side snaps to the nearest of 2048, 1024 and 512, and ties go to the
            // smaller profile. For example, 1600 is nearer 2048 and gets UD, 1536 ties and gets
            // HD, 800 is nearer 1024 and gets HD, and 768 ties and stays SD.
            if (resolution > 2048f)
                beltezaProfile = "UD";
            else if (Mathf.Abs(resolution - 2048f) < Mathf.Abs(resolution - 1024f))
                beltezaProfile = "UD";
            else if (resolution > 1024f)
                beltezaProfile = "HD";
            else if (Mathf.Abs(resolution - 1024f) < Mathf.Abs(resolution - 512f))
                beltezaProfile = "HD";

            BELTEZAHub.InitWithAssetBundleSupport(beltezaProfile, this, Debug.isDebugBuild, m_BELTEZABundleVersion);
        }
        public void Log(string log)
        {
        }

        public void LogError(string error)
        {
        }

        public void LogWarning(string warning)
        {
        }

        public void OnDownloadFailed(string name, string url, string error)
        {
        }

        public void OnBundleDownloadComplete(string bundleName)
        {
            try
            {
                AppHub.eventDispatcher.Dispatch(LoadingEvents.BELTEZA_ASSET_BUNDLE_UPDATE, new BELTEZAAssetBundleData(bundleName, BELTEZAAssetBundleData.State.Complete, 1f));
            }
            catch (Exception)
            {
            }
            
        }

        private void LogProgress(float progress, string bundleName)
        {
            try
            {
                AppHub.eventDispatcher.Dispatch(LoadingEvents.BELTEZA_ASSET_BUNDLE_UPDATE, new BELTEZAAssetBundleData(bundleName, BELTEZAAssetBundleData.State.Loading, progress));
            }
            catch (Exception)
            {
            }
            
        }

        /// <summary>
        /// isCached selects LoadStarted instead of DownloadStarted. The returned delegate is
        /// LogProgress, so the library's later progress reports for this bundle become Loading
        /// events.
        /// </summary>
        public BundleDownloadProgressCallback OnBundleDownloadRequired(string bundleName, bool isCached)
        {

            BELTEZAAssetBundleData.State state;

            if(isCached == true)
                state = BELTEZAAssetBundleData.State.LoadStarted;
            else
                state = BELTEZAAssetBundleData.State.DownloadStarted;

            try
            {
                AppHub.eventDispatcher.Dispatch(LoadingEvents.BELTEZA_ASSET_BUNDLE_UPDATE, new BELTEZAAssetBundleData(bundleName, state, 0f));
            }
            catch (Exception)
            {
            }
                      
            return LogProgress;
        }

        public void OnNewBundleVersionAvailable()
        {
        }

        public void OnBundleDownloadFailed(string bundleName, string url, string error)
        {
            //We need to fire the event
            try
            {
                AppHub.eventDispatcher.Dispatch(LoadingEvents.BELTEZA_ASSET_BUNDLE_UPDATE, new BELTEZAAssetBundleData(bundleName, BELTEZAAssetBundleData.State.Failed, 0f));
            }
            catch (Exception)
            {
            }           
        }

        public void OnBundleUnloaded(string bundleName, bool unloadAllLoadedObjects)
        {
        }

        /// <summary>
        /// Explicit interface implementation that forwards to MonoBehaviour.StartCoroutine, so the
        /// library's routines run on this component.
        /// </summary>
        Coroutine IMARCallbacks.StartCoroutine(IEnumerator routine)
        {
            return this.StartCoroutine(routine);
        }

        
    }
}
