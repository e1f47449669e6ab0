/*
 * Looks up sprites and sprite sheets by name in a catalog asset. A concrete subclass supplies the
 * `catalogs` array and `catalogName`. A lookup turns a name into the first `CatalogElement` whose
 * name and package both match the active package. It then loads that element either through
 * `ResourceLoader` or, in play mode, through the hub's bundle loader. Every miss ends as a null
 * sprite, because `missingSprite` here returns null, so callers must handle null.
 */
using System;
using UnityEngine;
using GalviRix.Components;
using BELTEZA.Logging;
using BELTEZA.AssetBundles;

namespace BELTEZA.Catalogs
{
  public abstract class ResourceCatalog : ScriptableObject
  {
    /// <summary>
    /// The value follows `BELTEZAHub.activePackageName`, so it changes whenever the active package
    /// changes.
    /// </summary>
    public static int activePackageHash {
      get { return BELTEZAHub.activePackageName.GetHashCode(); }
    }

    protected static Sprite missingSprite {
      get { return null; }
    }

    /// <summary>
    /// Entry point used by `SpriteSubstituter`. After filtering, it goes through the virtual
    /// `GetResource`, so subclass overrides also apply to component lookups.
    /// </summary>
    internal Sprite InternalGetResource(string assetName, SpriteSubstituter requester) {
      // SpriteSubstituter.LOAD_NO_ASSET, the value unassigned slots default to, means "load
      // nothing" rather than a failed lookup.
      if(string.IsNullOrEmpty(assetName) || assetName.Equals(SpriteSubstituter.LOAD_NO_ASSET, StringComparison.Ordinal))
        return null;

      return GetResource(assetName, requester);
    }

    /// <summary>
    /// An element counts as missing when it is null or has an empty `assetPath`. A non-null element
    /// is routed by its `isAssetBundleAsset` flag.
    /// </summary>
    internal static Sprite GetResourceByElement(CatalogElement element, SpriteSubstituter requester) {
      if(element == null || string.IsNullOrEmpty(element.assetPath))
        return missingSprite;

      if(!element.isAssetBundleAsset)
        return ResourceLoader.LoadSprite(element, true);
      else
        return GetSpriteFromAssetBundle(element, requester);
    }

    /// <summary>
    /// Only empty names are rejected here. A name of "NONE" still reaches `ParseCatalogItem`, which
    /// returns null for it, so the result is null either way.
    /// </summary>
    public virtual Sprite GetResource(string assetName, SpriteSubstituter requester = null) {
      if(string.IsNullOrEmpty(assetName))
        return missingSprite;

      var catalogItem = ParseCatalogItem(assetName);
      return GetResourceByElement(catalogItem, requester);
    }

    /// <summary>
    /// The scan is linear with ordinal comparisons, and the first match wins. For example, with
    /// active package "p1" and entries ("Sword", "p2") and ("Sword", "p1"), the second entry is
    /// returned. It returns null until `BELTEZAHub.wasInit` is set.
    /// </summary>
    private CatalogElement ParseCatalogItem(string assetName) {
      if(string.IsNullOrEmpty(assetName) || assetName.Equals(SpriteSubstituter.LOAD_NO_ASSET, StringComparison.Ordinal))
        return null;

      CatalogElement catalogItem = null;
      if(BELTEZAHub.wasInit) {
        for(int i = 0; i < catalogs.Length; i++) {
          if(string.CompareOrdinal(catalogs[i].name, assetName) == 0 && string.CompareOrdinal(catalogs[i].packageName, BELTEZAHub.activePackageName) == 0) {
            catalogItem = catalogs[i];
            break;
          }
        }
      }
      return catalogItem;
    }

    /// <summary>
    /// Works like `GetResource`, but returns the sprite together with its sub-assets. It returns
    /// null when the hub is not initialised or no element matches.
    /// </summary>
    internal Sprite[] InternalGetSpriteSheet(string assetName, SpriteSubstituter requester) {
      if(BELTEZAHub.wasInit) {
        var catalogItem = ParseCatalogItem(assetName);

        if(catalogItem == null)
          return null;

        if(!catalogItem.isAssetBundleAsset)
          return ResourceLoader.LoadSpriteAndSubAssets(catalogItem, true);
        else
          return GetSpriteSheetFromAssetBundle(catalogItem, requester);
      }
      return null;
    }

    #region Asset Bundles
    /// <summary>
    /// Bundle sprites are fetched only while the application is playing, so in edit mode a
    /// bundle-backed element yields null. The requester is handed to the bundle loader with the
    /// request.
    /// </summary>
    private static Sprite GetSpriteFromAssetBundle(CatalogElement element, SpriteSubstituter requester) {
      if(BELTEZAHub.wasInit) {
        if(element != null && Application.isPlaying) {
          return BELTEZAHub.bundleLoader.GetSpriteFromBundle(element, requester);
        }
      }
      return null;
    }

    private Sprite[] GetSpriteSheetFromAssetBundle(CatalogElement element, SpriteSubstituter requester) {
      if(BELTEZAHub.wasInit) {
        if(element != null && Application.isPlaying) {
          return BELTEZAHub.bundleLoader.GetSpriteAndSubAssetsFromBundle(element, requester);
        }
      }
      return null;
    }

    public virtual bool hasDownloadedContent { get { return false; } }

    public abstract string           catalogName { get; }

    /// <summary>
    /// The default text is non-empty, so `SpriteSubstituter.PollAssets` counts it as a bundle key
    /// unless a subclass overrides it.
    /// </summary>
    public virtual string            bundleName { get { return "[Not Overridden]"; } }

    protected           string       m_BundleName     = null;

    public abstract     CatalogElement[] catalogs     { get; }
    #endregion
  }
}
