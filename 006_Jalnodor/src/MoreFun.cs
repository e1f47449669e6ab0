using System;
using UnityEngine;
using System.Runtime.InteropServices;

public class MoreFun
{
	[Flags]
	private enum MFOrientation : short {
		Portrait = 1 << 0,
		PortraitUpsideDown = 1 << 1,
		LandscapeLeft = 1 << 2,
		LandscapeRight = 1 << 3
	}

#if UNITY_IPHONE
	
	[DllImport ("__Internal")]
	private static extern void _MoreFun_Init(string listenerName, string bgIPadPort, string bgIPhonePort, string playDownIPad, string playDownIPhone, string playUpIPad, string playUpIPhone, 
			String bgIPadLand, string bgIPhoneLand, string port, string portDown, string landLeft, string landRight, string debugString);
	[DllImport ("__Internal")]
	private static extern void _MoreFun_ShowOnLaunch();
	[DllImport ("__Internal")]
	private static extern void _MoreFun_ShowOnResume();
	[DllImport ("__Internal")]
	private static extern void _MoreFun_ShowUserInvoked();

#endif
	
	public static void Init(MoreFunListener listener)
	{
#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer) {

			MFOrientation orientation = 0;
			if (listener.autoRotation) {
				if (Screen.autorotateToPortrait) {
					orientation |= MFOrientation.Portrait;
				}
				if (Screen.autorotateToPortraitUpsideDown) {
					orientation |= MFOrientation.PortraitUpsideDown;
				}
				if (Screen.autorotateToLandscapeLeft) {
					orientation |= MFOrientation.LandscapeRight;
				}
				if (Screen.autorotateToLandscapeRight) {
					orientation |= MFOrientation.LandscapeLeft;
				}
				if (orientation == 0) {
					orientation = GetCurrentMFOrientation();
				}
			} else {
				orientation = GetCurrentMFOrientation();
			}
			
			bool port = false;
			bool portDown = false;
			bool landLeft = false;
			bool landRight = false;
			if ((orientation & MFOrientation.Portrait) != 0) {
				port = true;
			}
			if ((orientation & MFOrientation.PortraitUpsideDown) != 0) {
				portDown = true;
			}
			if ((orientation & MFOrientation.LandscapeLeft) != 0) {
				landLeft = true;
			}
			if ((orientation & MFOrientation.LandscapeRight) != 0) {
				landRight = true;
			}

			_MoreFun_Init(
				listener.name, 
				listener.backgroundIPadPortrait ? 
					listener.backgroundIPadPortrait.name : listener.backgroundIPadLandscape ? 
					listener.backgroundIPadLandscape.name : string.Empty, 
				listener.backgroundIPhonePortrait ? 
					listener.backgroundIPhonePortrait.name : listener.backgroundIPhoneLandscape ? 
					listener.backgroundIPhoneLandscape.name : string.Empty, 
				listener.playButtonDownIPad ? 
					listener.playButtonDownIPad.name : string.Empty, 
				listener.playButtonDownIPhone ? 
					listener.playButtonDownIPhone.name : string.Empty, 
				listener.playButtonUpIPad ? 
					listener.playButtonUpIPad.name : string.Empty, 
				listener.playButtonUpIPhone ? 
					listener.playButtonUpIPhone.name : string.Empty, 
				listener.backgroundIPadLandscape ? 
					listener.backgroundIPadLandscape.name : listener.backgroundIPadPortrait ? 
					listener.backgroundIPadPortrait.name : string.Empty, 
				listener.backgroundIPhoneLandscape ? 
					listener.backgroundIPhoneLandscape.name : listener.backgroundIPhonePortrait ? 
					listener.backgroundIPhonePortrait.name : string.Empty,
				port.ToString(), 
				portDown.ToString(), 
				landLeft.ToString(), 
				landRight.ToString(),
				Debug.isDebugBuild.ToString());
		}
#endif
	}
	
	private static MFOrientation GetCurrentMFOrientation()
	{
		switch (Screen.orientation) {
		case ScreenOrientation.Portrait:
			return MFOrientation.Portrait;
		case ScreenOrientation.PortraitUpsideDown:
			return MFOrientation.PortraitUpsideDown;
		case ScreenOrientation.LandscapeLeft:
			return MFOrientation.LandscapeRight;
		case ScreenOrientation.LandscapeRight:
			return MFOrientation.LandscapeLeft;
		default:
			return MFOrientation.Portrait;
		}
	}
	
	public static void ShowOnLaunch()
	{
#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			_MoreFun_ShowOnLaunch();
		}
#endif
	}
	
	public static void ShowOnResume()
	{
#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			_MoreFun_ShowOnResume();
		}
#endif
	}

	public static void ShowUserInvoked ()
	{
#if UNITY_IPHONE
		if (Application.platform == RuntimePlatform.IPhonePlayer) {
			_MoreFun_ShowUserInvoked();
		}
#endif
	}
}
