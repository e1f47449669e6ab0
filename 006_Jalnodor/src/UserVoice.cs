using UnityEngine;
using TinyJSON;
using System.Runtime.InteropServices;

/// <summary>
/// Every call is a no-op unless running on an iPhone player, so editor and other platforms never
/// touch the native symbols.
/// </summary>
public class UserVoice {

	// Initialize UserVoice
	// Call this first before calling any other methods.
	// Parameter: configuration for UserVoice, UVConfig data object
	[DllImport ("__Internal")]
	private static extern void _UserVoice_Initialize(string uvconfigjson);
	
	/// <summary>
	/// The config is serialized at call time, so later changes to the same UVConfig object are not
	/// seen by the native side.
	/// </summary>
	public static void Initialize(UVConfig config) {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			// JSON.Dump emits the public fields of UVConfig, including Key and Secret.
			string uvconfigjson = JSON.Dump(config);						
			_UserVoice_Initialize(uvconfigjson);
		}
	}

	// PresentInterface
	// Present the UserVoice interface wtih the default view -- the Welcome screen.
	//
	[DllImport ("__Internal")]
	private static extern void _UserVoice_PresentInterface();

	/// <summary>
	/// Without a prior Initialize call the native side has no configuration to present.
	/// </summary>
	public static void PresentInterface() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			_UserVoice_PresentInterface();
		}
	}

	// PresentForum
	// Present the UserVoice interface with the forum as the default view.
	//
	[DllImport ("__Internal")]
	private static extern void _UserVoice_PresentForum();
	
	public static void PresentForum() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			_UserVoice_PresentForum();
		}
	}

	// PresentContactUsForm
	// Present the ContactUs ticket form
	//
	[DllImport ("__Internal")]
	private static extern void _UserVoice_PresentContactUsForm();
	
	public static void PresentContactUsForm() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			_UserVoice_PresentContactUsForm();
		}
	}

	// PresentNewIdeaForm
	// Present the New Idea form
	//
	[DllImport ("__Internal")]
	private static extern void _UserVoice_PresentNewIdeaForm();
	
	public static void PresentNewIdeaForm() {
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			_UserVoice_PresentNewIdeaForm();
		}
	}

}
