/*
 * Reads the Android version name and version code through Unity's Java bridge and caches both as
 * strings. Either property calls Init on first read, and Init fetches the PackageInfo of the
 * current activity's package.
 */
using UnityEngine;

namespace Jalnodor.Squash.Configurations
{	
	public static class VersionInfo 
	{
		private static string s_buildNumber;
		private static string s_versionString;
		private static bool s_initComplete;
		
		private static AndroidJavaObject GetPackageInfo()
		{
			AndroidJavaClass cls_UnityPlayer = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
			AndroidJavaObject obj_Activity = cls_UnityPlayer.GetStatic<AndroidJavaObject>("currentActivity");
			string packageName = obj_Activity.Call<string>("getPackageName");
			AndroidJavaObject packageManager = obj_Activity.Call<AndroidJavaObject>("getPackageManager");
			return packageManager.Call<AndroidJavaObject>("getPackageInfo", packageName, 0);
		}
		
		public static string VersionString
		{
			get
			{
				if (!s_initComplete)
				{
					Init();
				}
				return s_versionString;
			}
		}
		
		public static string BuildNumber
		{
			get
			{
				if (!s_initComplete)
				{
					Init();
				}
				return s_buildNumber;
			}
		}
		
		/// <summary>
		/// GetPackageInfo runs once per field, and s_initComplete is set only after both reads
		/// succeed, so a thrown exception makes the next property read try again.
		/// </summary>
		private static void Init()
		{
			s_versionString = GetPackageInfo().Get<string>("versionName");
			s_buildNumber = GetPackageInfo().Get<int>("versionCode").ToString();
			Debug.Log(string.Format("Version code is {0}, Version string is {1}", s_buildNumber, s_versionString));
			s_initComplete = true;
		}
	}
}
