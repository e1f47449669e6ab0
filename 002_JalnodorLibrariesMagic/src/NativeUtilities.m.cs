/*
 * Wraps native functions linked into the iOS player. Each wrapper calls its native function only
 * when running as the iPhone player and otherwise returns a fixed fallback, so the editor and
 * other platforms never reach the native entry points.
 */
using UnityEngine;
using System.Runtime.InteropServices;

namespace Jalnodor.Libraries.Magic {
public class NativeUtilities
{
	#pragma warning disable
	[DllImport ("__Internal")] private static extern string _Magic_GetJalnodorID();
	[DllImport ("__Internal")] private static extern void _Magic_SaveJalnodorID(string mid);
	[DllImport ("__Internal")] private static extern string _Magic_GetDeviceID();
	[DllImport ("__Internal")] private static extern string _Magic_GetCountryCode();
	[DllImport ("__Internal")] private static extern bool _Magic_IsSimulator();
	#pragma warning restore

	public static string GetJalnodorID()
	{
		string mid = null;

		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			mid = _Magic_GetJalnodorID();
			
			// An empty native ID becomes null, which Magic.jalnodorID keeps as its one-time lookup
			// result.
			if(string.IsNullOrEmpty(mid))
				mid = null;
		}

		return mid;
	}

	public static void SaveJalnodorID(string mid)
	{
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			_Magic_SaveJalnodorID(mid);
		}
	}

	public static string GetDeviceID()
	{
		// Off iOS, the device ID is "Unity " followed by the engine version.
		string deviceID = "Unity " + Application.unityVersion;

		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			deviceID = _Magic_GetDeviceID();
		}

		return deviceID;
	}

	public static string GetCounrtyCode()
	{
		// Off iOS, the country code is this fixed text rather than a real code.
		string countryCode = "Jalnodor";

		if(Application.platform == RuntimePlatform.IPhonePlayer) {
			countryCode = _Magic_GetCountryCode();
		}

		return countryCode;
	}

	public static bool IsSimulator()
	{
		bool isSimulator = false;

		if(Application.platform == RuntimePlatform.IPhonePlayer) {
			isSimulator = _Magic_IsSimulator();
		}

		return isSimulator;
	}
}

}
