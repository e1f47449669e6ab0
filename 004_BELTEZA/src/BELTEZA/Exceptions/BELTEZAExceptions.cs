/*
 * Defines a family of exceptions rooted at `BELTEZAException`, so one catch clause can handle them
 * all. Each subclass builds its complete message in the constructor from a single argument, or
 * from none. Some of the message texts point the user to `BELTEZASettings` or to `Init()`.
 */
using System;
using BELTEZA;
using System.IO;
using UnityEngine;

namespace BELTEZA.Exceptions
{
  public class BELTEZAException : Exception
  {
    public BELTEZAException() { }

    public BELTEZAException(string message) : base(message) { }
  }

  public class BELTEZAPackageNameException : BELTEZAException
  {
    public BELTEZAPackageNameException(string packageType) : base("'" + packageType + "' is not a valid package name. BELTEZA needs a valid package for assets to load. Please refer to BELTEZASettings for all valid package names.") { }
  }

  public class BELTEZAConfigFileDownloadException : BELTEZAException
  {
    public BELTEZAConfigFileDownloadException(string url) : base(FormatExeption(url)) { }

    /// <summary>
    /// The URL comes from the caller, but the platform is read from `Application.platform` when the
    /// message is built, so it names the platform the code is running on.
    /// </summary>
    public static string FormatExeption(string url) {
      return "failed to download config file for " + Application.platform.ToString() + " platform. URL: " + url;
    }
  }

  public class BELTEZAUnsupportPlatformException : BELTEZAException
  {
    public BELTEZAUnsupportPlatformException(string platform) : base(FormatException(platform)) { }

    public static string FormatException(string platform) {
      return "'" + platform + "' is an unsupported platform. Please go to BELTEZASettings and include this platform if you would like to use it.";
    }
  }

  public class BELTEZAInvalidAssetNameException : BELTEZAException
  {
    public BELTEZAInvalidAssetNameException(string assetname) : base(FormatException(assetname)) { }

    /// <summary>
    /// Only the file name without extension is quoted. For example, "Weapon_p1/StickSword_p1" is
    /// reported as 'StickSword_p1', because '/' is treated as a directory separator.
    /// </summary>
    static string FormatException(string assetname) {
      return "'" + Path.GetFileNameWithoutExtension(assetname) + "' is not a valid sprite name. All assets must start with '[Catalog Name]_' and end with '_[Package Name]'. You can find your package names in BELTEZASettings and your catalog name is what ever you choose.";
    }
  }

  public class BELTEZAHubNotInitException : BELTEZAException
  {
    public BELTEZAHubNotInitException() : base("BELTEZAHub was not Init(). Assets will not load correctly at runtime. Please make sure you called Init()") { }
  }
}
