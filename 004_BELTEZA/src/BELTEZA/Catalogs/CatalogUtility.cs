using System;
using UnityEngine;
using BELTEZA.Exceptions;
using BELTEZA.Logging;
using BELTEZA.AssetBundles;

namespace BELTEZA.Catalogs
{
  public class CatalogUtility
  {
    private static Sprite m_MissingSprite;
    public  static Sprite missingSprite {//temporary sprite, only created if the library is in debug mode
      get {
        if(BELTEZAHub.isDebug) {
          if(m_MissingSprite == null) {
            Texture2D temp = new Texture2D(100, 100);
            for(float y = 0; y < 100; y++) {
              for(float x = 0; x < 100; x++) {
                // Red ramps from 0 to about 2 across the 100 columns and green likewise up the
                // rows, so the pattern differs from any real art; blue is random per pixel.
                temp.SetPixel((int)x, (int)y, new Color(x / 50f, y / 50f, UnityEngine.Random.value, 1));
              }
            }
            temp.Apply();
            // Built once and cached in m_MissingSprite, so every later call while in debug mode
            // returns the same sprite.
            m_MissingSprite = Sprite.Create(temp, new Rect(0, 0, 1, 1), new Vector2(50, 50));
          }
        }
        // Outside debug mode this returns whatever is cached, which is null unless it was built
        // during an earlier debug-mode call.
        return m_MissingSprite;
      }
    }

    /// <summary>
    /// A name is valid only when it has at least two underscores, so that catalog and package can
    /// be split off. "Weapon_Sword_p1" has its first '_' at 6 and its last at 12, so it passes.
    /// "Weapon_p1" has one '_', so the first and last positions match and it fails.
    /// </summary>
    public static bool IsValidNamingConvention(string resourceName) {
      var startPos = resourceName.IndexOf('_');
      var endPos   = resourceName.LastIndexOf('_');

      if(startPos == endPos)
        return false;
      else
        return true;
    }

    /// <summary>
    /// Gets the catalog name, i.e. TextureCatalog_Main_Package should return TextureCatalog
    /// for GetCatalogName("TextureCatalog_Main_Package");
    /// </summary>
    /// <param name="resourceName"></param>
    /// <returns></returns>
    public static string GetCatalogName(string resourceName) {
      // With no underscore IndexOf returns -1 and Substring(0, -1) throws, so callers must pass a
      // name containing '_'.
      var endPos = resourceName.IndexOf('_');
      return resourceName.Substring(0, endPos);
    }

    /// <summary>
    /// Gets the package name, i.e. TextureCatalog_Main_Package should return Package
    /// for GetPackageName("TextureCatalog_Main_Package");
    /// </summary>
    /// <param name="resourceName"></param>
    /// <returns></returns>
    public static string GetPackageName(string resourceName) {
      if(!IsValidNamingConvention(resourceName))
        throw new BELTEZAInvalidAssetNameException(resourceName);

      // The package starts after the last '_' and runs up to any '@' trait. "Weapon_Sword_p1@Fire"
      // gives start 13 and end 15, which is "p1".
      var startPos = resourceName.LastIndexOf('_') + 1;
      var endPos   = resourceName.IndexOf('@');

      // When there is no '@', IndexOf returns -1 and the rest of the name is the package.
      if(endPos > 0)
        return resourceName.Substring(startPos, endPos - startPos);
      else
        return resourceName.Substring(startPos);
    }

    /// <summary>
    /// Gets the trait of an asset sprite if it has one. For instance, Example_Core@Color would return Color
    /// </summary>
    /// <param name="resourceName"></param>
    /// <param name="trait">Outputs the trait of the string if it has one</param>
    /// <returns></returns>
    public static bool GetTrait(string resourceName, out string trait) {
      if(resourceName.Contains("@")) {
        // The trait is taken after the last '@', so in "A_B_p1@x@y" only "y" is returned.
        var startPos = resourceName.LastIndexOf('@') + 1;
        trait        = resourceName.Substring(startPos);

        // The underscore check runs before the empty check, and both throw ArgumentException
        // rather than returning false. A name ending in '@' reaches the empty check.
        if(trait.Contains("_"))
          throw new ArgumentException("A resources trait can't contain any underscores and must be at the end of the asset name");

        if(string.IsNullOrEmpty(trait))
          throw new ArgumentException("A resources trait was set but it did not have a value.");

        return true;
      }
      else {
        trait = string.Empty;
        return false;
      }
    }

    public static string GetCatalogAndSpriteName(string resourceName) {
      if(!IsValidNamingConvention(resourceName))
        throw new BELTEZAInvalidAssetNameException(resourceName);

      // Drops the trailing package suffix, so "Weapon_Sword_p1" becomes "Weapon_Sword".
      var endPos = resourceName.LastIndexOf('_');
      return resourceName.Substring(0, endPos);
    }

    public static Sprite GetResourceByName(string resourceName) {
      //first we search the resource catalog, which is assumed to be in the resource folder.
      //If it is not in the resource folder then we search the asset bundles for that sprite
      var result = GetResourceByName(resourceName, false);
      // The bundle lookup runs only when the resource folder yields nothing, so a Resources asset
      // always wins over a bundle asset with the same name.
      if(result == null)
        result = GetResourceByName(resourceName, true);
      return result;
    }

    /// <summary>
    /// Gets sprite in resource folder by name. If isAssetBundleAsest is true then the asset will be returned from a downloaded asset bundle. CatalogUtility.GetResourceByName
    /// calculates the asset path and requests the asset from their respective locations
    /// </summary>
    /// <param name="resourceName">
    /// The naming convention is <Catalog name>+"_"+<Package name>/<Sprite name>+"_"+<Package name>+"@"<Asset trait>
    /// Example usage: CatalogUtility.GetResourceByName("Weapon_p1/StickSword_p1")
    /// The full usage is CatalogUtility.GetResourceByName("Weapon_p1/StickSword_p1@DamageType");
    /// returns null if a Catalog and asset does not exist with the given name
    /// </param>
    /// <param name="isAssetBundleAsest">If this is set to true then the asset will be returned from a downloaded asset bundle.</param>
    /// <returns>sprite that matches the given parameters. Can be null </returns>
    public static Sprite GetResourceByName(string resourceName, bool isAssetBundleAsest) {
      // The catalog is everything before the first '_', so the name must contain an underscore on
      // both paths.
      var catalogName = GetCatalogName(resourceName);

      if(isAssetBundleAsest) {
        var bundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
        // A catalog that was never registered through RegisterCatalogToBundle gives an empty
        // bundle name here, which is logged and answered with null.
        if(string.IsNullOrEmpty(bundleName)) {
          BELTEZALogger.LogError("CatalogUtility", "Unable to find '" + resourceName + "'s Asset Bundle. Please make sure you registered it or the name is correct", false);
          return null;
        }

        var element      = new CatalogElement(isAssetBundleAsest, resourceName);
        element.bundleName = bundleName;

        // This never starts a download. A bundle that is not complete yields null plus a warning,
        // and VerifyAvailability has to be called first.
        if(GetBundleStatus(element.bundleName) == DownloadStatus.Complete)
          return BELTEZAHub.bundleLoader.GetSpriteFromBundle(element, null);
        else {
          BELTEZALogger.LogWarning("CatalogUtility.GetResourceByName(\"" + resourceName + "\", true)", element.name + "'s bundle '" + element.bundleName + "' has not been downloaded yet. Please call VerifyAvailability(\"" + element.catalogName
          + "\") before requesting assets with this function", false);
        }
        return null;
      }
      else {
        // The path uses the active package twice, as folder and as suffix. Catalog "Weapon", name
        // "Weapon_Sword" and package "p1" give "Weapon/p1/Weapon_Sword_p1".
        string realResourceName = catalogName + "/" + BELTEZAHub.activePackageName + "/" + resourceName + "_" + BELTEZAHub.activePackageName;
        return Resources.Load<Sprite>(realResourceName);
      }
    }

    public static void RegisterCatalogToBundle(string catalog, string bundle, bool overrideExisting = false) {
      BELTEZASettings.instance.bundleManifest.RegisterCatalogToBundle(catalog, bundle, overrideExisting);
    }

    public static Sprite GetResourceByElement(CatalogElement element, SpriteSubstituter requester) {
      return ResourceCatalog.GetResourceByElement(element, requester);
    }

    public static bool VerifyAvailability(string catalogName) {
      var bundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
      return VerifyBundleAvailability(bundleName);
    }

    /// <summary>
    /// Returns true only once the bundle is complete. Otherwise it starts a download, unless the
    /// bundle or its manifest is already downloading, and returns false. Callers are expected to
    /// poll again later.
    /// </summary>
    public static bool VerifyBundleAvailability(string bundleName, SpriteSubstituter requester = null) {
      var theStatus = BELTEZAHub.bundleLoader.GetBundleStatus(bundleName);

      if(theStatus == DownloadStatus.Complete)
        return true;

      // Skipping the call while a download is running keeps repeated polls from queuing duplicate
      // downloads.
      if(theStatus != DownloadStatus.Downloading_Bundle && theStatus != DownloadStatus.Downloading_Manifest)
        BELTEZAHub.bundleLoader.DownloadBundle(bundleName, requester);
      return false;
    }

    public static bool IsAvailable(string catalogName) {
      var bundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);

      return GetBundleStatus(bundleName) == DownloadStatus.Complete;
    }

    /// <summary>
    /// The argument is looked up as a catalog and mapped to its bundle before the status check.
    /// </summary>
    public static bool IsBundleAvailable(string catalogName) {
      var bundleName = BELTEZASettings.instance.bundleManifest.GetBundleNameForCatalog(catalogName);
      var theStatus  = BELTEZAHub.bundleLoader.GetBundleStatus(bundleName);

      return theStatus == DownloadStatus.Complete;
    }

    private static DownloadStatus GetBundleStatus(string bundleName) {
      return BELTEZAHub.bundleLoader.GetBundleStatus(bundleName);
    }

    /// <summary>
    /// The error flag turns any remaining call into a compile error, so the body never runs.
    /// </summary>
    [System.Obsolete("CatalogUtility.TryToGetResourceByName has been renamed to CatalogUtility.GetResourceByName", true)]
    public static Sprite TryToGetResourceByName(string resourceName) {
      return null;
    }
  }
}
