/*
 * Manages one named asset bundle: a manifest fetch yields a content hash, that hash drives a
 * cached bundle download, and loaded sprites are kept in a per-bundle cache. DownloadBundle must
 * run first, because it stores the root URL that both the manifest and bundle paths are built
 * from. Requesters that ask for sprites before the bundle is ready are chained onto one delegate
 * and called back once. The last hash is saved in PlayerPrefs, so a later manifest failure can
 * still load a locally cached bundle, and a package change restarts the chain with a new name
 * suffix.
 */
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using BELTEZA.Logging;
using UnityEngine;
using YamlDotNet.Core;
using YamlDotNet.Serialization;

namespace BELTEZA.AssetBundles
{
    public class BundleSupervisor
    {
        /// <summary>
        /// Single sprites are keyed by the int hash of the asset name and sprite arrays by a
        /// "[]"-prefixed string, so the two kinds never share a key. A null load result is stored
        /// too, so a missing asset keeps returning null until the cache is cleared.
        /// </summary>
        private Hashtable m_CachedAssets = new Hashtable();

        /// <summary>
        /// The bundle name is appended to this key but the package is not, so all variants of one
        /// bundle share a single stored hash.
        /// </summary>
        private const string LAST_HASH_BUNDLE_KEY = "BELTEZA:BundleSupervisor:BundleHash:";

        public string bundleName
        {
            get { return m_BundleName; }
        }

        public BundleLoader bundleLoader { get; protected set; }

        protected string m_BundleName;
        private AssetBundle m_AssetBundle;
        private System.Action m_OnBundleDownloaded;
        /// <summary>
        /// Called once per frame during the bundle download with the progress fraction and this
        /// bundle's name; it is not called with the final 1f.
        /// </summary>
        public BundleDownloadProgressCallback progressCallback;
        private string m_VarentOrPackageName;
        private string m_Url;
        private bool m_IsDynamic = false;
        /// <summary>
        /// Taken from the fresh manifest or, when that request fails, from the PlayerPrefs copy; it
        /// selects the version in Unity's bundle cache.
        /// </summary>
        private Hash128 m_BundleHash;
        private int m_BundleNameHash;
        public BundleSupervisor(string bundleName, BundleLoader loader)
        {
            m_BundleName = bundleName;
            // Same string.GetHashCode call that CatalogElement.bundleHash makes on its bundle
            // name, so both give equal values for one name.
            m_BundleNameHash = bundleName.GetHashCode();

            m_VarentOrPackageName = BELTEZAHub.activePackageName.ToLower();
            m_AssetBundle = null;

            bundleStatus = DownloadStatus.NotStarted;
            bundleLoader = loader;
        }

        /// <summary>
        /// Runs NotStarted, Downloading_Manifest, Downloading_Bundle, Complete; the Failed_ states
        /// mark errors and Unloaded follows UnloadAssetBundle.
        /// </summary>
        public DownloadStatus bundleStatus { get; protected set; }

        public bool isDynamic
        {
            get
            {
                return m_IsDynamic;
            }

            set
            {
                m_IsDynamic = value;
            }
        }

        public int bundleNameHash { get { return m_BundleNameHash; } }

        public void ClearAssetCache()
        {
            m_CachedAssets.Clear();
        }

        /// <summary>
        /// This function will add a SpriteSubstituter object to the queue
        /// waiting for this Asset Bundle to finish downloading.
        /// </summary>
        public void AddToDownloadQueue(SpriteSubstituter requester)
        {
            if (requester != null)
            {
                m_OnBundleDownloaded += requester.UpdateAssets;
            }
        }

        /// <summary>
        /// Returns a sprite only once the bundle is Complete; otherwise it returns null and queues
        /// the requester for the next completion. Unloaded restarts the bundle download with the
        /// old URL and hash, skipping the manifest; NotStarted only queues and waits for
        /// DownloadBundle. A requester queued twice is called twice.
        /// </summary>
        public Sprite LoadSprite(string assetName, SpriteSubstituter requester)
        {
            if (bundleStatus == DownloadStatus.Complete)
            {
                return LoadSpriteFromCacheOrBundle(assetName);
            }

            if (bundleStatus == DownloadStatus.Unloaded)
            {
                BELTEZAHub.StartCoroutine(DownloadBundleRoutine());
            }

            if (requester != null)
            {
                m_OnBundleDownloaded += requester.UpdateAssets;
            }

            return null;
        }

        public Sprite[] LoadSpriteAndSubAssets(string assetName, SpriteSubstituter requester)
        {
            if (bundleStatus == DownloadStatus.Complete)
            {
                return LoadSpriteAndSubAssets(assetName);
            }

            if (bundleStatus == DownloadStatus.Unloaded)
            {
                BELTEZAHub.StartCoroutine(DownloadBundleRoutine());
            }

            if (requester != null)
            {
                m_OnBundleDownloaded += requester.UpdateAssets;
            }

            return new Sprite[0];
        }

        private Sprite LoadSpriteFromCacheOrBundle(string assetName)
        {
            // The cache is keyed by the plain name's hash; sprite sheets use a separate string key.
            int hash = assetName.GetHashCode();
            if (!m_CachedAssets.ContainsKey(hash))
            {
                Debug.Log(assetName);
                // The variant is part of the asset name: "coin" with package "gold" loads
                // "coin_gold".
                m_CachedAssets[hash] = m_AssetBundle.LoadAsset<Sprite>(assetName + "_" + m_VarentOrPackageName);
            }

            return (Sprite)m_CachedAssets[hash];
        }

        private Sprite[] LoadSpriteAndSubAssets(string assetName)
        {
            var cacheKey = "[]" + assetName;
            if (!m_CachedAssets.ContainsKey(cacheKey))
            {
                m_CachedAssets[cacheKey] = m_AssetBundle.LoadAssetWithSubAssets<Sprite>(assetName + "_" + m_VarentOrPackageName);
            }

            return (Sprite[])m_CachedAssets[cacheKey];
        }

        /// <summary>
        /// Only NotStarted and Unloaded start the manifest fetch; other states keep the old URL,
        /// though the dynamic flag is always overwritten. Failed states resume through
        /// RetryDownload.
        /// </summary>
        internal void DownloadBundle(string rootURL, bool isDynamic)
        {
            m_IsDynamic = isDynamic;

            if (bundleStatus == DownloadStatus.NotStarted || bundleStatus == DownloadStatus.Unloaded)
            {
                m_Url = rootURL;
                BELTEZAHub.StartCoroutine(DownloadManifest());
            }
        }

        /// <summary>
        /// This function is used to unload the asset bundle when you are
        /// finished with it. If you set unloadAllLoadedObjects to TRUE, ALL
        /// references to the objects in this asset bundle are lost.
        /// </summary>
        internal void UnloadAssetBundle(bool unloadAllLoadedObjects)
        {
            // Unloading all objects destroys the cached sprites, so their entries are dropped;
            // with false they stay usable and are kept.
            if (unloadAllLoadedObjects)
            {
                m_CachedAssets.Clear();
            }

            BELTEZAHub.userBundleCallbacks.OnBundleUnloaded(bundleName, unloadAllLoadedObjects);
            m_AssetBundle.Unload(unloadAllLoadedObjects);

            bundleStatus = DownloadStatus.Unloaded;
        }

        /// <summary>
        /// This coroutine function will check with S3 to see if the
        /// bundle in S3 is different from the bundle stored locally.
        /// </summary>
        public IEnumerator CheckForBundleUpdate(IEnumerator next)
        {
            using (var www = new WWW(manifestURL))
            {
                yield return www;

                if (string.IsNullOrEmpty(www.error))
                {
                    string abManifestHash = ParseWWWForManifestHash(www);

                    // A missing stored hash reads as null, which never compares equal to a parsed
                    // hash, so a bundle with no saved hash reports a new version. A failed request
                    // or a match falls through to next.
                    if (string.Compare(abManifestHash, cachedBundleHash) != 0)
                    {
                        // Need to download new version.
                        BELTEZAHub.OnNewBundleVersionAvailable();
                        yield break;
                    }
                }
            }

            // Continue on to the next command.
            if (next != null)
            {
                BELTEZAHub.StartCoroutine(next);
            }
        }

        /// <summary>
        /// Last manifest parsed by either coroutine; PopulateStatusBuilder lists its assets.
        /// </summary>
        YamlBundleManifest m_YamlManifest;
        /// <summary>
        /// This function will look inside the www object and try and extract the
        /// hash that represents the assets.
        /// </summary>
        private string ParseWWWForManifestHash(WWW www)
        {
            // The manifest is deserialized and kept; the result is its AssetFileHash entry, or an
            // empty string when that entry is absent.
            StringReader sr = new StringReader(www.text);
            Parser parser = new Parser(sr);
            Deserializer deserializer = new Deserializer(null, null, true);
            m_YamlManifest = deserializer.Deserialize<YamlBundleManifest>(parser);

            return m_YamlManifest.assetHash;
        }

        private string manifestURL
        {
            get
            {
                // Root "R/", bundle "ui", package "hd" gives "R/ui.hd.manifest?t=4821"; the random
                // t, 0 to 9999, varies the URL so a stale HTTP copy is less likely.
                return m_Url + bundleName + "." + m_VarentOrPackageName + ".manifest" + "?t=" + UnityEngine.Random.Range(0, 10000).ToString();
            }
        }

        private IEnumerator DownloadManifest()
        {
            bundleStatus = DownloadStatus.Downloading_Manifest;

            string manifeseURL = manifestURL;
            using (var www = new WWW(manifeseURL))
            {
                yield return www;

                if (string.IsNullOrEmpty(www.error))
                {
                    string abManifestHash = ParseWWWForManifestHash(www);
                    m_BundleHash = Hash128.Parse(abManifestHash);
                    // Saved before the bundle download starts, so it becomes the fallback for the
                    // next manifest failure.
                    cachedBundleHash = abManifestHash;
                    BELTEZAHub.StartCoroutine(DownloadBundleRoutine());
                }
                else
                {
                    // With a saved hash the manifest failure is not fatal: the bundle is requested
                    // with that hash, so a matching cached copy can load without the network.
                    if (hasCachedManifest)
                    {
                        // Use the hash value we stored locally from the last time.
                        m_BundleHash = Hash128.Parse(cachedBundleHash);
                        BELTEZALogger.LogWarning("BundleSupervisor:" + m_BundleName, "Failed to download the Manifest file at '" + manifeseURL + "'.  Defaulting back to last used value");
                        BELTEZAHub.StartCoroutine(DownloadBundleRoutine());
                    }
                    else
                    {
                        // There is no locally stored hash value.
                        bundleStatus = DownloadStatus.Failed_Downloading_Manifest;
                        // Waiting requesters are still called and cleared, though nothing is
                        // loaded, so they are not left queued.
                        RefreshTargets();
                        BELTEZAHub.OnBundleDownloadFailed(bundleName, manifeseURL, www.error);
                    }
                }
            }
        }

        private string cachedBundleHash
        {
            get
            {
                return PlayerPrefs.GetString(LAST_HASH_BUNDLE_KEY + bundleName, null);
            }

            set
            {
                PlayerPrefs.SetString(LAST_HASH_BUNDLE_KEY + bundleName, value);
            }
        }

        private bool hasCachedManifest
        {
            get
            {
                return PlayerPrefs.HasKey(LAST_HASH_BUNDLE_KEY + bundleName);
            }
        }

        private float m_BundleDownloadProgress;
        public float downloadProgress
        {
            get
            {
                return m_BundleDownloadProgress;
            }
        }

        private string m_BundlePath;
        private IEnumerator DownloadBundleRoutine()
        {
            m_BundleDownloadProgress = 0;

            // Bundle URL
            bundleStatus = DownloadStatus.Downloading_Bundle;
            bool isReload = false;
            m_BundlePath = m_Url + bundleName + "." + m_VarentOrPackageName;
            // File path is root plus bundle plus "." plus package, e.g. "R/ui.hd". The hub learns
            // beforehand whether this version is already in Unity's cache.
            BELTEZAHub.OnBundleDownloadRequired(bundleName, Caching.IsVersionCached(m_BundlePath, m_BundleHash));

            // The held bundle is released, keeping its loaded objects, because Unity will not load
            // a bundle whose contents are already loaded from another.
            if (m_AssetBundle != null)
            {
                isReload = true;
                m_AssetBundle.Unload(false);
            }

            using (WWW w = WWW.LoadFromCacheOrDownload(m_BundlePath, m_BundleHash))
            {
                // Wait for download to complete
                while (!w.isDone)
                {
                    m_BundleDownloadProgress = w.progress;
                    if (progressCallback != null)
                    {
                        progressCallback(m_BundleDownloadProgress, bundleName);
                    }
                    yield return new WaitForEndOfFrame();
                }
                m_BundleDownloadProgress = 1f;

                if (string.IsNullOrEmpty(w.error))
                {
                    if (!isReload)
                    {
                        m_AssetBundle = w.assetBundle;
                    }
                    else
                    {
                        if (m_AssetBundle != null)
                        {
                            m_AssetBundle.Unload(true);
                        }

                        m_AssetBundle = w.assetBundle;
                        // Cleared so sprites are next loaded from the new bundle.
                        m_CachedAssets.Clear();
                    }
                }
                else
                {
                    // Requesters stay queued here and are called only after a later successful
                    // download.
                    bundleStatus = DownloadStatus.Failed_Downloading_Bundle;
                    BELTEZAHub.OnBundleDownloadFailed(bundleName, w.url, w.error);
                    yield break;
                }
            }

            OnBundleDownloadComplete();
        }

        /// <summary>
        /// Each queued requester is called once, then the delegate is cleared.
        /// </summary>
        private void RefreshTargets()
        {
            if (m_OnBundleDownloaded != null)
            {
                m_OnBundleDownloaded();
                m_OnBundleDownloaded = null;
            }
        }

        /// <summary>
        /// Cleaning after we have downloaded the bundle.
        /// We want to refresh any sprite substituters waiting for this download.
        /// We also want to perform some Analytics and cleaning.
        /// </summary>
        private void OnBundleDownloadComplete()
        {
            bundleStatus = DownloadStatus.Complete;
            RefreshTargets();
            BELTEZAHub.OnBundleDownloadComplete(bundleName, m_VarentOrPackageName);
            // Applies a package change that arrived while the download was running.
            OnPackageChanged();
        }

        /// <summary>
        /// Adopts a new active package by refetching the manifest with the new suffix. During a
        /// manifest or bundle download the change is skipped; OnBundleDownloadComplete calls this
        /// again, so it applies after a successful bundle. A NotStarted bundle just takes the new
        /// name for its first download.
        /// </summary>
        public void OnPackageChanged()
        {
            string packageName = BELTEZAHub.activePackageName.ToLower();
            if (!m_VarentOrPackageName.Equals(packageName))
            {
                if (bundleStatus == DownloadStatus.Downloading_Manifest || bundleStatus == DownloadStatus.Downloading_Bundle)
                {
                    return;
                }
                m_VarentOrPackageName = packageName;
                if (bundleStatus != DownloadStatus.NotStarted)
                {
                    BELTEZAHub.StartCoroutine(DownloadManifest());
                }
            }
        }

        /// <summary>
        /// A manifest failure refetches the manifest; a bundle failure keeps the existing hash and
        /// fetches only the bundle. Other states do nothing.
        /// </summary>
        internal void RetryDownload()
        {
            if (bundleStatus == DownloadStatus.Failed_Downloading_Manifest)
            {
                BELTEZAHub.StartCoroutine(DownloadManifest());
            }
            else if (bundleStatus == DownloadStatus.Failed_Downloading_Bundle)
            {
                BELTEZAHub.StartCoroutine(DownloadBundleRoutine());
            }
        }

        /// <summary>
        /// Sprite sheets are listed by their first sprite's name and their length.
        /// </summary>
        internal void PopulateStatusBuilder(ref StringBuilder sb)
        {
            sb.Append("Bundle Name: ");
            sb.AppendLine(bundleName);
            sb.AppendLine("================ Contents ==================");

            sb.Append("Url: ");
            sb.Append(m_Url);
            sb.Append(m_BundleName);
            sb.Append('.');
            sb.AppendLine(m_VarentOrPackageName);
            sb.Append("Status: ");
            sb.AppendLine(bundleStatus.ToString());
            sb.Append("Cached Asset Count: ");
            sb.AppendLine(m_CachedAssets.Count.ToString());

            sb.AppendLine("-==- Cached --==-");
            foreach (var item in m_CachedAssets.Values)
            {
                if (item is Sprite)
                {
                    sb.Append("Sprite: ");
                    sb.AppendLine((item as Sprite).name);
                }
                else if (item is Sprite[])
                {
                    Sprite[] arr = item as Sprite[];
                    sb.Append("Sprite Sheet: ");
                    sb.Append(arr[0].name);
                    sb.Append(" x");
                    sb.AppendLine(arr.Length.ToString());
                }
            }

            sb.AppendLine("-==- Inside Bundle --==-");
            if (m_YamlManifest != null && m_YamlManifest.assets != null)
            {
                var numAssets = m_YamlManifest.assets.Count;
                for(int i = 0; i < numAssets; ++i)
                {
                    sb.AppendLine(m_YamlManifest.assets[i]);
                }
            }

            sb.AppendLine("=========================================");
            sb.AppendLine(string.Empty);
        }
    }
}
