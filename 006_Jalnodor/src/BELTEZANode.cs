using UnityEngine;
using System.Collections;
using System;
using System.Collections.Generic;
using BELTEZA;
using BELTEZA.Logging;
using BELTEZA.AssetBundles;
using Nucleus.Hive;
using BELTEZA.Catalogs;

/// <summary>
/// Startup node: picks a texture package from screen size, waits for the squash manifest, queues
/// catalogs and holds until all bundle downloads finish.
/// </summary>
[CreateAssetMenu(fileName = "BELTEZA", menuName = "Managers/BELTEZA")]
public class BELTEZANode : HiveDrone, IMARBundleCallbacks, IMARCallbacks, ILogListener
{
    /// <summary>
    /// Entries must be non-null; each catalogName is verified in ProcessNode.
    /// </summary>
    public ResourceCatalog[] m_RequredCatalogs;

    public string m_BELTEZABundleVersion = "master";

    string m_PackageType = string.Empty;

    /// <summary>
    /// Zero while BELTEZAHub has no bundle loader.
    /// </summary>
    public override float processProgress
    {
        get
        {
            if (BELTEZAHub.bundleLoader != null)
            {
                return BELTEZAHub.bundleLoader.GetBundleDownloadProgress();
            }

            return 0;
        }
    }

    public override void OnInitialize()
    {
        m_PackageType = "SD";

        // This doesn't get us the exact screen resolution in question when the splash screen is actually shown,
        // but we WANT to make Min Spec users get the default 512 textures package.
        float screenMax = 0;
        if (Screen.height > Screen.width)
        {
            screenMax = Screen.height;
        }
        else
        {
            screenMax = Screen.width;
        }

        // Uses the longer side, so orientation does not matter. 2560 gives UD; 1600 is 448 from
        // 2048 and 576 from 1024, so UD; 1400 gives HD; 800 is 224 from 1024 and 288 from 512, so
        // HD; 700 stays SD. Ties go down: 1536 gives HD, 768 gives SD.
        if (screenMax > 2048)
        {
            m_PackageType = "UD";
        }

        // Our resolution falls between our cut off points.
        // Lets pick the one it's closer to. 1024 and 2048 for HD/UD
        else if (Mathf.Abs(screenMax - 2048) < Mathf.Abs(screenMax - 1024))
        {
            m_PackageType = "UD";
        }
        else if (screenMax > 1024)
        {
            m_PackageType = "HD";
        }
        // We'll Take 512 as our base size right now.
        else if (Mathf.Abs(screenMax - 1024) < Mathf.Abs(screenMax - 512))
        {
            m_PackageType = "HD";
        }

        // Must run before ProcessNode, which uses BELTEZAHub.bundleLoader without a null check.
        BELTEZAHub.InitWithAssetBundleSupport(m_PackageType, this, Debug.isDebugBuild, m_BELTEZABundleVersion);
    }

    public override IEnumerator ProcessNode(bool isRetrying)
    {
        yield return new WaitForEndOfFrame();

        // Polls once per frame with no timeout; the node waits here until the manifest exists.
        while (!Jalnodor.Squash.Configurations.SquashManifest.HasSquashManifestBeenMade)
        {
            yield return new WaitForEndOfFrame();
        }
        BELTEZAHub.bundleLoader.RetryFailedDownloads();

        // extraCatalogs is there to go through and catch a list of extra catalogs from the squash manifest, as well as inject any dynamic bundle to catalog mapping to maintain a single source of truth.
        List<string> extraCatalogsFromManifest = new List<string>();

        // The squash manifest is accessed statically because this node is created and called before the manifest is initialized elsewhere.
        if (Jalnodor.Squash.Configurations.SquashManifest.Instance != null && 
            (Jalnodor.Squash.Configurations.SquashManifest.Instance.BELTEZA.preloadedStaticCatalogs.Count > 0 || Jalnodor.Squash.Configurations.SquashManifest.Instance.BELTEZA.dynamicCatalogToBundleMap.Count > 0))
        {
            // The Contains checks queue a catalog only once even when it is in both manifest
            // lists.
            foreach (string catalogName in Jalnodor.Squash.Configurations.SquashManifest.Instance.BELTEZA.preloadedStaticCatalogs)
            {
                if (!extraCatalogsFromManifest.Contains(catalogName))
                {
                    extraCatalogsFromManifest.Add(catalogName);
                }
            }

            foreach (var kvp in Jalnodor.Squash.Configurations.SquashManifest.Instance.BELTEZA.dynamicCatalogToBundleMap)
            {
                // Registered before the verification loops below, so the catalog-to-bundle mapping
                // exists when those catalogs are looked up.
                string catalogName = kvp.Key;
                string bundleName = kvp.Value;

                // This actually updates the BELTEZASettings asset file's bundle manifest, so the settings are always correct after whenever we are downloading dynamic bundles and accessing materials,
                //     and so we do not need to redout all the mappings of catalog to bundle in here.
                BELTEZASettings.instance.bundleManifest.RegisterCatalogToBundle(kvp.Key, kvp.Value, true);

                if (!extraCatalogsFromManifest.Contains(catalogName))
                {
                    extraCatalogsFromManifest.Add(catalogName);
                }
            }
        }
        else
        {
            // Only logged; required catalogs are still verified and downloads still awaited.
            Debug.LogError("Squash Manifest not ready to inject required BELTEZA bundles. Some white things might appear while it loads. Not good!");
        }

        // Required catalogs go first, then the manifest's extras; a name in both lists is verified
        // twice.
        for (int i = 0; i < m_RequredCatalogs.Length; i++)
        {
            CatalogUtility.VerifyAvailability(m_RequredCatalogs[i].catalogName);
        }

        for (int i = 0; i < extraCatalogsFromManifest.Count; i++)
        {
            CatalogUtility.VerifyAvailability(extraCatalogsFromManifest[i]);
        }

        // Polls once per frame, with no timeout, until the loader reports the queue complete.
        while (!BELTEZAHub.bundleLoader.BundleDownloadQueueComplete())
        {
            yield return new WaitForEndOfFrame();
        }
    }

    #region IMARCallbacks Implementation

    public void Log(string log)
    {
        Debug.Log(log);
    }

    public void LogError(string error)
    {
        Debug.LogError(error);
    }

    public void SwitchPackages(string packageName)
    {
        BELTEZAHub.ChangePackageType(packageName);
    }

    public void LogWarning(string warning)
    {
        Debug.LogWarning(warning);
    }

    public void OnDownloadFailed(string name, string url, string error)
    {
        Debug.LogError(name + " failed to download at '" + url + "' returned with error: " + error);
    }

    #endregion
    #region IMARBundleCallbacks Implementation

    public void OnBundleDownloadComplete(string bundleName)
    {
        Debug.Log("Download Complete: " + bundleName);
    }

    void LogProgress(float progress, string bundleName)
    {
    }

    /// <summary>
    /// Every bundle, cached or not, gets the same progress callback, which does nothing.
    /// </summary>
    public BundleDownloadProgressCallback OnBundleDownloadRequired(string bundleName, bool isCached)
    {
        return this.LogProgress;
    }

    public void OnBundleDownloadFailed(string bundleName, string url, string error)
    {
        Debug.LogError(bundleName + " failed to download. Error: " + error + " url: " + url);
    }

    public void OnBundleUnloaded(string bundleName, bool unloadAllLoadedObjects)
    {
        Debug.Log("Bundle Unloaded: " + bundleName);
    }

    public void OnNewBundleVersionAvailable()
    {
        Debug.Log(" A NEW BUNDLE IS READY! ");
    }

    #endregion

    public override Type[] typeDependencies
    {
        get
        {
            return new Type[]
            {
                typeof(Jalnodor.Libraries.Magic.ManifestNode),
            };
        }
    }

    /// <summary>
    /// Routes BELTEZA's coroutines through this node's own StartCoroutine.
    /// </summary>
    Coroutine IMARCallbacks.StartCoroutine(IEnumerator routine)
    {
        return this.StartCoroutine(routine);
    }
}
