using BELTEZA.Catalogs;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.Scripting;

namespace BELTEZA.AssetBundles
{
	[Preserve]
	public class BundleLoader
	{
		#region Privates
		private List<BundleSupervisor> m_BundleSupervisors = new List<BundleSupervisor>();

		/// <summary>
		/// Returns the single manifest in the project.
		/// </summary>
		private BundleManifest m_Manifest;

		/// <summary>
		/// This will contain all information for all catalogs.
		/// </summary>
		protected BundleManifest manifest
		{
			get
			{
				if(m_Manifest == null)
				{
					m_Manifest = BELTEZASettings.instance.bundleManifest;
				}
				return m_Manifest;
			}
		}

		/// <summary>
		/// Returns bundle supervisor for a given bundle name.
		/// </summary>
		internal BundleSupervisor this[string bundleName]
		{
			get
			{
				// Supervisors are matched by the hash of the name, not the name itself, so two
				// different names with equal hashes resolve to the same supervisor.
				return m_BundleSupervisors.FirstOrDefault(s => s.bundleNameHash == bundleName.GetHashCode());
			}
		}
		#endregion

		#region Publics

		/// <summary>
		/// Returns the list of bundles containined in this loader.
		/// </summary>
		public List<BundleSupervisor> bundleSupervisors
		{
			get
			{
				return m_BundleSupervisors;
			}
		}
		#endregion

		#region Methods
		
		/// <summary>
		/// Specifically used for status reporting on UI.
		/// </summary>
		internal DownloadStatus GetBundleStatus(string bundleName)
		{
			// A bundle with no supervisor has never been requested, or was unloaded and removed,
			// so it reports NotStarted.
			var supervisor = this[bundleName];

			if(supervisor != null)
			{
				return supervisor.bundleStatus;
			}

			return DownloadStatus.NotStarted;
		}

		/// <summary>
		/// This will get the current supervisor for the bundle of the element. If the bundle is still
		/// downloading the requester is added to its queue.
		/// </summary>
		internal BundleSupervisor GetBundleSupervisor(CatalogElement element, SpriteSubstituter requester)
		{
			// We need to initiate a retreive
			BundleSupervisor supervisor = this[element.bundleName];

			if(supervisor != null)
			{
				// Check if we have the bundle downloaded or we are currently downloading this bundle.
				if(supervisor.bundleStatus == DownloadStatus.Complete || supervisor.bundleStatus == DownloadStatus.Unloaded)
				{
					return supervisor;
				}
				else
				{
					// The supervisor is still returned after queuing, so callers must cope with a
					// bundle that is not yet loaded.
					supervisor.AddToDownloadQueue(requester);
				}
			}
			else
			{
				// The catalog check runs before the bundle name check, so an unregistered catalog
				// is logged as an error even when it has no bundle name.
				if(!manifest.IsCatalogDefined(element.catalogName))
				{
					Logging.BELTEZALogger.LogError("Bundle Loader", element.catalogName + " is not registered to BELTEZA. These Assets can not be loaded.");
					return null;
				}

				if(string.IsNullOrEmpty(element.bundleName))
				{
					Logging.BELTEZALogger.LogWarning("Bundle Loader", element.catalogName + " does not have an Asset Bundle Defined. It will not be loaded");
					return null;
				}

				// No supervisor is created here, so this path always returns null on the first
				// request.
				CatalogUtility.VerifyBundleAvailability(element.bundleName, requester);
			}

			return supervisor;
		}

		/// <summary>
		/// This will return the sprite that the element is referecing.
		/// </summary>
		internal Sprite GetSpriteFromBundle(CatalogElement element, SpriteSubstituter requester)
		{
			BundleSupervisor supervisor = GetBundleSupervisor(element, requester);

			if(supervisor != null)
			{
				// Fallbacks are followed only when a supervisor exists; a null supervisor returns
				// null without trying the fallback.
				Sprite retVal = supervisor.LoadSprite(element.name, requester);
				if(retVal == null && element.fallback != null)
				{
					if(element.fallback.isAssetBundleAsset)
					{
						// Each fallback recurses, so a chain of bundle fallbacks is followed until
						// one loads or a fallback has no further fallback.
						return GetSpriteFromBundle(element.fallback, requester);
					}
					else
					{
						// Resource fallbacks are loaded without caching.
						return ResourceLoader.LoadSprite(element.fallback, false);
					}
				}
				return retVal;
			}
			return null;
		}

		/// <summary>
		/// This will return the sprite and its sub assets that the element is referecing.
		/// </summary>
		internal Sprite[] GetSpriteAndSubAssetsFromBundle(CatalogElement element, SpriteSubstituter requester)
		{
			BundleSupervisor supervisor = GetBundleSupervisor(element, requester);

			if(supervisor != null)
			{
				Sprite[] retVal = supervisor.LoadSpriteAndSubAssets(element.name, requester);
				if(retVal == null && element.fallback != null)
				{
					if(element.fallback.isAssetBundleAsset)
					{
						// Resource fallbacks here use the default caching, unlike the single
						// sprite path.
						return GetSpriteAndSubAssetsFromBundle(element.fallback, requester);
					}
					else
					{
						return ResourceLoader.LoadSpriteAndSubAssets(element.fallback);
					}
				}
				return retVal;
			}
			return null;
		}

		internal void DownloadBundle(string bundleName)
		{
			DownloadBundle(bundleName, null);
		}

		private bool IsDynamic(string bundleName)
		{
			// There is currently no way of knowing if a bundle is dynamic at runtime.
			return false;
		}

		/// <summary>
		/// This method will initiate the bundle download.
		/// </summary>
		/// <param name="bundleName">The bundle to download.</param>
		/// <param name="requester">Optional requester that is queued until the bundle is available.</param>
		internal void DownloadBundle(string bundleName, SpriteSubstituter requester)
		{
			var supervisor = this[bundleName];

			if(supervisor == null)
			{
				supervisor = new BundleSupervisor(bundleName, this);
				m_BundleSupervisors.Add(supervisor);
			}
			// The callback is added on every call, so requesting the same bundle twice subscribes
			// it twice.
			supervisor.progressCallback += BELTEZAHub.userBundleCallbacks.OnBundleDownloadRequired(bundleName, false);

			if(requester != null)
			{
				supervisor.AddToDownloadQueue(requester);
			}

			bool isDynamic = IsDynamic(bundleName);
            
			// isDynamic is always false here, so the non-dynamic root is always used.
			string bundleRoot = manifest.GetBundleRoot(isDynamic);

			supervisor.DownloadBundle(bundleRoot, isDynamic);
		}

		/// <summary>
		/// This will unload all bundles that are no longer used.
		/// </summary>
		/// <param name="unloadDynamic">If true dynamically loaded bundles will also be affected.</param>
		public void UnloadUnusedBundles(bool unloadDynamic)
		{
			var usedBundles = SpriteSubstituter.PollUsedAssets();

			// The loop walks backwards so RemoveAt does not skip the element that follows.
			for(int i = m_BundleSupervisors.Count - 1; i >= 0; i--)
			{
				// Only clear dynamic if the user wants us to.
				if(!unloadDynamic && m_BundleSupervisors[i].isDynamic)
				{
					continue;
				}

				// Bundles that are still in use are kept.
				if(!usedBundles.ContainsKey(m_BundleSupervisors[i].bundleName))
				{
					// Supervisors are removed once unloaded, so a later request creates a new one.
					m_BundleSupervisors[i].UnloadAssetBundle(true);
					m_BundleSupervisors.RemoveAt(i);
				}
			}
		}

		/// <summary>
		/// This will clear the asset cache of every loaded bundle.
		/// </summary>
		public void ClearCachedAssets()
		{
			for(int i = 0; i < m_BundleSupervisors.Count; i++)
			{
				m_BundleSupervisors[i].ClearAssetCache();
			}
		}

		/// <summary>
		/// This will check to see if the current manifest bundles are different than the ones
		/// on the server.
		/// </summary>
		public void CheckForBundleUpdate()
		{
			// Have to do this craziness so we don't produce a coroutine for every supervisor.
			IEnumerator checkEnumerator = null;
			for(int i = 0; i < m_BundleSupervisors.Count; i++)
			{
				checkEnumerator = m_BundleSupervisors[i].CheckForBundleUpdate(checkEnumerator);
			}

			// With no supervisors the enumerator stays null and a null routine is started.
			BELTEZAHub.StartCoroutine(checkEnumerator);
		}

		/// <summary>
		/// This is intended to be called on a loading screen. it will report the total progress of the current asset bundle
		/// poll.
		/// </summary>
		public float GetBundleDownloadProgress()
		{
			if(!BELTEZAHub.wasInit)
			{
				return 0.0f;
			}

			float totalProgress = 0.0f;

			for(int i = 0; i < m_BundleSupervisors.Count; i++)
			{
				totalProgress += m_BundleSupervisors[i].downloadProgress;
			}

			// With no supervisors this divides zero by zero and returns NaN, not 0.
			return totalProgress / m_BundleSupervisors.Count;
		}

		/// <summary>
		/// This will return true if the current queue of asset bundles has finished.
		/// </summary>
		public bool BundleDownloadQueueComplete()
		{
			// With no supervisors this returns true. Failed or Unloaded bundles keep it false.
			for(int i = 0; i < m_BundleSupervisors.Count; i++)
			{
				UnityEngine.Debug.Log("Checking: " + m_BundleSupervisors[i].bundleName + " | " + m_BundleSupervisors[i].bundleStatus);
				if(m_BundleSupervisors[i].bundleStatus != DownloadStatus.Complete)
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Retries failed downloads.
		/// </summary>
		public void RetryFailedDownloads()
		{
			for(int i = 0; i < m_BundleSupervisors.Count; i++)
			{
				m_BundleSupervisors[i].RetryDownload();
			}
		}

		/// <summary>
		/// This will unload the desired asset bundle.
		/// </summary>
		/// <param name="bundleName"> Resolved name.</param>
		/// <param name="unloadAllLoadedObjects"> Defult is false. Will seperate the requested sprites from the bundle</param>
		public void UnloadAssetBundle(string bundleName, bool unloadAllLoadedObjects = false)
		{
			var supervisor = this[bundleName];

			if(supervisor != null)
			{
				supervisor.UnloadAssetBundle(unloadAllLoadedObjects);
			}
			// Remove is called even when the supervisor is null, which does nothing and returns
			// false.
			m_BundleSupervisors.Remove(supervisor);
		}

		/// <summary>
		/// This will print debug info for bundle Supervisors.
		/// </summary>
		public void PrintSupervisorList()
		{
			Debug.Log(GetSupervisorStatusLog());
		}

		/// <summary>
		/// Gets a debug statement on the current status of the bundle supervisors.
		/// </summary>
		public string GetSupervisorStatusLog()
		{
			if(m_BundleSupervisors.Count == 0)
			{
				return "No Bundles are loaded at this time";
			}

			StringBuilder builder = new StringBuilder();
			for(int i = 0; i < m_BundleSupervisors.Count; i++)
			{
				m_BundleSupervisors[i].PopulateStatusBuilder(ref builder);
			}

			return builder.ToString();
		}

		internal void PackageTypeChanged()
		{
			for(int i = 0; i < m_BundleSupervisors.Count; i++)
			{
				m_BundleSupervisors[i].OnPackageChanged();
			}
		}
		#endregion
	}
}
