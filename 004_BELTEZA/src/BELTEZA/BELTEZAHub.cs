using System.Collections;
using UnityEngine;
using BELTEZA.AssetBundles;
using BELTEZA.Utility;
using BELTEZA.Exceptions;
using BELTEZA.Logging;
using System.Collections.Generic;

namespace BELTEZA
{
	public class BELTEZAHub 
	{
		#region Constants
		private const string MARHUB_LOGGER_CONTEXT = "BELTEZAHub";
		private const string SETTINGS_OBJECT_NAME = "BELTEZASettings";
		#endregion

		#region Privates
		private static string m_PackageType = null;
		private static IMARCallbacks m_UserCallbacks;

		/// <summary>
		/// If this bit is false BELTEZAHub has not been init
		/// by the user. If this bit is true it has been.
		/// </summary>
		private static bool m_WasInit = false;
		private static bool m_IsDebug = UnityEngine.Debug.isDebugBuild;

		private static BELTEZASettings m_Settings;

		/// <summary>
		/// Controls any asset bundle logic. If asset bundles are not used,
		/// this object will be null
		/// </summary>
		private static BundleLoader m_BundleLoader;
		#endregion

		#region Properties
		///
		/// Returns the name of the package that is active.
		///
		public static string activePackageName { get { return m_PackageType; } }
		///
		/// Returns the current debug flag for the application.
		///
		internal static bool isDebug{ get{ return m_IsDebug; } }

		///
		/// This is the user class that holds the callbacks for BELTEZAHub.
		/// Returns null if the user has not called Init or InitWithAssetBundle
		///
		internal static IMARCallbacks userCallbacks
		{ 
			get
			{ 
				return m_UserCallbacks;
			}

			set
			{
				BELTEZALogger.RemoveListener(m_UserCallbacks);
				m_UserCallbacks = value;
				BELTEZALogger.AddListener(m_UserCallbacks);
			}
		}

		internal static IMARBundleCallbacks userBundleCallbacks { get { return m_UserCallbacks as IMARBundleCallbacks; } }

		public static bool wasInit
		{
			get
			{
#if UNITY_EDITOR
				if(UnityEngine.Application.isPlaying)
				{
					return m_WasInit;
				}
				else
				{
					return true;
				}
#else
				return m_WasInit;
#endif
			}

			internal set
			{
				m_WasInit = value; 
			}
		}
		#endregion

		#region Methods
		
		private static void InternalInit(string packageName, bool isDebug, IMARCallbacks callbacks)
		{
			if(!wasInit)
			{
				m_IsDebug = isDebug;

				userCallbacks = callbacks;

				m_PackageType = packageName;
				
				BELTEZALogger.Log(MARHUB_LOGGER_CONTEXT, "Init(" + m_PackageType + ")");

				ChangePackageType(packageName);
			}
		}

		/// <summary>
		/// This method will initialize BELTEZA to point to the production environment set up in the BELTEZASettings object.
		/// This method should be called once at the start of the application.
		/// Expecitlly before any catalog information is requested.
		/// </summary>
		public static void Init(string packageName, bool isDebug, IMARCallbacks callbacks)
		{
			InternalInit(packageName, isDebug, callbacks);
			wasInit = true;
		}

		/// <summary>
		/// This will init MARHUB and setup the asset bundle Loader that will allow for on device 
		/// asset bundle loading. This method must be called before attempting to use any asset
		/// bundle functionality.
		/// </summary>
		public static void InitWithAssetBundleSupport(string packageName, IMARBundleCallbacks callbacks, bool isDebug, string assetBundleVersion = null)
		{
			if(!wasInit)
			{
				InternalInit(packageName, isDebug, callbacks);

				if(!BELTEZASettings.instance.usingAssetBundles)
				{
					BELTEZALogger.LogWarning(MARHUB_LOGGER_CONTEXT, "You have called InitWithAssetBundleSupport but BELTEZASettings currently has useAssetBundles equal to false. Please turn that on as BELTEZA will ingore Asset Bundles in the current state");
					return;
				}

				// We need to setup the manifest from the settings if the user gives us what we need.
				if(!string.IsNullOrEmpty(assetBundleVersion))
				{
					BELTEZALogger.Log(MARHUB_LOGGER_CONTEXT, " Asset Bundle Version has been set to: " + assetBundleVersion);
					var manifest = BELTEZASettings.instance.bundleManifest;
					manifest.assetBundleVersion = assetBundleVersion;
				}
				else
				{
					BELTEZALogger.Log(MARHUB_LOGGER_CONTEXT, "Asset Bundle Version that was processed was null or empty reverting to the baked in version " + BELTEZASettings.instance.bundleManifest.assetBundleVersion);
				}

				if(useBundlesForCurrentState)
				{
					if(m_BundleLoader == null)
					{
						m_BundleLoader = new BundleLoader();
					}
				}
				wasInit = true;
			}
		}

		internal static Coroutine StartCoroutine(IEnumerator routine)
		{
			return m_UserCallbacks.StartCoroutine(routine);
		}

		/// <summary>
		/// This will clear the cached assets of the loaded asset bundles. This means that the assets will get garbage
		/// collected at the next garbage collection.
		/// </summary>
		public static void ClearCachedAssets(bool unloadBundles = false)
		{
			bundleLoader.ClearCachedAssets();
		}
				
		/// <summary>
		/// This will unload the given asset bundle. This is a costly/advanced operation and should
		/// be treated as such. It should be called minimuly.
		/// </summary>
		public static void UnloadAssetBundle(string bundleName, bool unloadAllLoadedObjects = false)
		{
			bundleLoader.UnloadAssetBundle(bundleName, unloadAllLoadedObjects);
		}

		/// <summary>
		/// This will return true if we are going to use asset bundles
		/// </summary>
		public static bool useBundlesForCurrentState
		{
			get
			{
#if	UNITY_EDITOR
				if(BELTEZASettings.instance.usingAssetBundles)
				{
					return true;
				}
				return false;
#else
				return BELTEZASettings.instance.usingAssetBundles;
#endif
			}
		}

		/// <summary>
		/// This is used to change package
		/// </summary>
		public static void ChangePackageType(string packageName)
		{
			BELTEZALogger.Log(MARHUB_LOGGER_CONTEXT, ("Package type changed to " + packageName));

			if(ChangePackageIfValid(packageName))
			{
				ResourceLoader.ClearCache();

				if(!isBundleLoaderNull)
				{
					bundleLoader.PackageTypeChanged();
				}

				SpriteSubstituter.RefreshAllAssets();
			}
			else
			{
				BELTEZALogger.LogError(MARHUB_LOGGER_CONTEXT, "Package name '" + packageName + "' is not a valid name");
			}
		}

		internal static bool ChangePackageIfValid(string changeRequest)
		{
			var packages = settings.packages;
			for(int i = 0; i < packages.Count; i++)
			{
				if(packages[i].name.Equals(changeRequest))
				{
					m_PackageType = changeRequest;
					if(m_BundleLoader != null)
					{
						bundleLoader.PackageTypeChanged();
					}
					return true;
				}
			}

			throw new BELTEZAException("'" + changeRequest + "' is not a valid package name. BELTEZA needs a valid package for assets to load. Please refer to BELTEZASettings for all valid package names.");
		}
		#endregion

		#region Debug
		/// <summary>
		/// This will add a debug listener for us in build debugging
		/// </summary>
		/// <param name="listener">The logger to add as a listener</param>
		public static void AddDebugListener(ILogListener listener)
		{
			BELTEZALogger.AddListener(listener);
		}

		/// <summary>
		/// This will remove a debug listener from MARHUB.
		/// </summary>
		/// <param name="listener">Listener.</param>
		public static void RemoveDebugListener(ILogListener listener)
		{
			BELTEZALogger.RemoveListener(listener);
		}
		#endregion

		#region AssetBundle
		/// <summary>
		/// This will return the bundleLoader. In the editor it throws
		/// if BELTEZAHub has not been init with asset bundle support.
		/// </summary>
		public static BundleLoader bundleLoader
		{
			get
			{
#if UNITY_EDITOR
				if(m_BundleLoader == null)
				{
					throw new BELTEZAException("BELTEZAHub has not been init. Please call BELTEZAHub.Init before trying to access other systems");
				}
#endif
				return m_BundleLoader;
			}
		}

		/// <summary>
		/// This will return true if the bundle loader is null.
		/// </summary>
		internal static bool isBundleLoaderNull
		{
			get { return m_BundleLoader == null; }
		}
		#endregion
		
		#region Settings
		/// <summary>
		/// True if the BELTEZASettings object can be found.
		/// </summary>
		public static bool isSettingsCreated
		{
			get
			{
				if(m_Settings != null)
				{
					return true;
				}
				else
				{
					m_Settings = Resources.Load(SETTINGS_OBJECT_NAME, typeof(UnityEngine.Object)) as BELTEZASettings;
					return m_Settings != null;
				}
			}
		}

		/// <summary>
		/// This is the BELTEZASettings object.
		/// </summary>
		/// <value>The settings.</value>
		public static BELTEZASettings settings
		{
			get
			{
				if(m_Settings == null)
				{
					m_Settings = Resources.Load(SETTINGS_OBJECT_NAME, typeof(UnityEngine.Object)) as BELTEZASettings;
					#if UNITY_EDITOR
					if(UnityEngine.Application.isPlaying)
					{
					#endif
						if(m_Settings == null)
						{
							throw new BELTEZAException("Unable to find BELTEZASettings. Please check to make sure it's in a root resources folder and is named 'BELTEZASettings'.");
						}
					#if	UNITY_EDITOR
					}
					#endif
				}
				return m_Settings;
			}
		}
		#endregion

		#region Any CS files (internal only)
		internal static BundleDownloadProgressCallback OnBundleDownloadRequired(string bundleName, bool isCached)
		{
			if(m_UserCallbacks is IMARBundleCallbacks)
			{
				return (m_UserCallbacks as IMARBundleCallbacks).OnBundleDownloadRequired(bundleName, isCached);
			}
			else
			{
				return null;
			}
		}

		internal static void OnBundleDownloadComplete(string bundleName, string varent)
		{
			if(m_UserCallbacks is IMARBundleCallbacks)
			{
				userBundleCallbacks.OnBundleDownloadComplete(bundleName);
			}
		}

		internal static void OnBundleDownloadFailed(string bundleName, string url, string error)
		{
			if(m_UserCallbacks is IMARBundleCallbacks)
			{
				userBundleCallbacks.OnBundleDownloadFailed(bundleName, url, error);
			}
		}

		internal static void OnNewBundleVersionAvailable()
		{
			if(m_UserCallbacks is IMARBundleCallbacks)
			{
				userBundleCallbacks.OnNewBundleVersionAvailable();
			}
		}
		#endregion
	}
}
