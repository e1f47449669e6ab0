using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using BELTEZA.Catalogs;

namespace BELTEZA
{
	public class ResourceLoader
	{
		private static Dictionary<int, Hashtable> m_CachedAssets = new Dictionary<int, Hashtable>();

		/// <summary>
		/// This method will attempt to load a resource at the given path in the resources folder.
		/// </summary>
		/// <returns>The sprite object for the requested image at the given path. It will return null
		/// if the asset is not there or the asset at that path is not a sprite.</returns>
		/// <param name="element">The catalog element that holds the asset path.</param>
		/// <param name="shouldLoadSubAssets">If set to <c>true</c> it will laod any subsassets at that path</param>
		/// <param name="cacheAsset">If set to <c>true</c> it will cache that asset with the other assets that were loaded with it.</param>
		private static object LoadAsset(CatalogElement element, bool shouldLoadSubAssets, bool cacheAsset)
		{
			// Outside play mode, or when caching is off, a fresh load is returned and the cache is
			// left alone.
			if(!Application.isPlaying || !cacheAsset)
			{
				if(shouldLoadSubAssets)
				{
					return Resources.LoadAll<Sprite>(element.assetPath);
				}
				else
				{
					return Resources.Load<Sprite>(element.assetPath);
				}
			}
			else
			{
				// Cache entries are keyed by the hash of the catalog name, then by the element
				// hash, so equal hashes share an entry.
				int catalogHash = element.catalogName.GetHashCode();
				int assetHash = element.hash;

				if(!m_CachedAssets.ContainsKey(catalogHash))
				{
					m_CachedAssets.Add(catalogHash, new Hashtable());
				}

				if(m_CachedAssets[catalogHash].ContainsKey(assetHash))
				{
					return m_CachedAssets[catalogHash][assetHash];
				}
				else
				{
					object loadedAsset;
					if(shouldLoadSubAssets)
					{
						loadedAsset = Resources.LoadAll<Sprite>(element.assetPath);
					}
					else
					{
						loadedAsset = Resources.Load<Sprite>(element.assetPath);
					}

					// A failed load stores null and later calls return that cached null until the
					// cache is cleared.
					m_CachedAssets[catalogHash][assetHash] = loadedAsset;

					return loadedAsset;
				}
			}
		}

		/// <summary>
		/// Attempts to load the requested resource.
		/// </summary>
		/// <param name="element">Element.</param>
		/// <param name="cacheAsset">If set to <c>true</c> it will cache that asset with the other assets that were loaded with it.</param>
		internal static Sprite LoadSprite(CatalogElement element, bool cacheAsset = true)
		{
			object loadedAsset = LoadAsset(element, false, cacheAsset);

			if(loadedAsset is Sprite)
			{
				return loadedAsset as Sprite;
			}
			else if(loadedAsset is Sprite[])
			{
				BELTEZA.Logging.BELTEZALogger.LogWarning("Resource Loader", element.name + " was cached as a Sprite Sheet but was requested as a Sprite. It's not a good idea to cross load types.");
				Sprite[] sprites = loadedAsset as Sprite[];
				// Only the first sprite of the sheet is returned; an empty array would throw here.
				return sprites[0];
			}

			return null;
		}

		/// <summary>
		/// Attempts to load the requested resource and all the sprites that are children of it. That is the sprite and all sub-assets of the sprite.
		/// </summary>
		/// <returns>The sprite and sub assets.</returns>
		/// <param name="element">Element.</param>
		/// <param name="cacheAsset">If set to <c>true</c> it will cache that asset with the other assets that were loaded with it.</param>
		internal static Sprite[] LoadSpriteAndSubAssets(CatalogElement element, bool cacheAsset = true)
		{
			object loadedAsset = LoadAsset(element, true, cacheAsset);

			if(loadedAsset is Sprite[])
			{
				return loadedAsset as Sprite[];
			}
			else if(loadedAsset is Sprite)
			{
				BELTEZA.Logging.BELTEZALogger.LogWarning("Resource Loader", element.name + " was cached as a Sprite but was requested as a Sprite Sheet. It's not a good idea to cross load types.");
				// A lone sprite is wrapped in a one element array so callers always get an array.
				return new Sprite[] { loadedAsset as Sprite };
			}

			return null;
		}

		/// <summary>
		/// This will clear out all cached assets. This reduces memory footprint but does mean that you will have to load the assets again
		/// and that resources that are currently being retrieved will be back to ugly placeholder state.
		/// </summary>
		public static void ClearCache()
		{
			// The cache is emptied first so the dictionary no longer holds references when unused
			// assets are unloaded.
			m_CachedAssets.Clear();
			Resources.UnloadUnusedAssets();
		}

		/// <summary>
		/// This will clear out all of the cached assets for a given catalog. This reduces memory footprint but does mean that you will need to load the assets again
		/// and that resources that are currently being retrieved will be back to ugly placeholder state.
		/// </summary>
		/// <param name="catalogname"> The name of the CatalogObject that you want to clear. Should only contain the resolved naming.</param>
		public static void UnloadAssetsForCatalog(string catalogname)
		{
			// This must use the same name hash as LoadAsset, or the catalog is not found and
			// nothing is unloaded.
			int catalogHash = catalogname.GetHashCode();

			if(m_CachedAssets.ContainsKey(catalogHash))
			{
				foreach(object asset in m_CachedAssets[catalogHash].Values)
				{
					if(asset is Sprite)
					{
						Resources.UnloadAsset(asset as Sprite);
					}
					else if(asset is Sprite[])
					{
						foreach(Sprite sprite in (Sprite[])asset)
						{
							Resources.UnloadAsset(sprite);
						}
					}
				}
				// The entry is removed whether or not every value was a sprite or sprite array.
				m_CachedAssets.Remove(catalogHash);
				System.GC.Collect();
			}
		}
    }
}
