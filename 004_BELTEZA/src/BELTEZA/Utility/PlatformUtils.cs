using UnityEngine;

namespace BELTEZA.Utility
{
	public static class PlatformUtils
	{	
		/// <summary>
		/// This will return the name of the platform in the format that Unity expects the folders for asset bundles to be named in.
		/// </summary>
		/// <param name="platform"> Unity Platform Enum.</param>
		public static string GetPlatformName(RuntimePlatform platform)
		{
			switch(platform)
			{
			case RuntimePlatform.Android:
				return "Android";
			case RuntimePlatform.IPhonePlayer:
				return "iOS";
			case RuntimePlatform.TizenPlayer:
				return "Tizen";
			// Any platform not listed here gives an empty folder name.
			default:
				return "";
			}
		}
	}
}
