/*
 * Numeric platform codes; EventProperties sends their integer values as strings.
 */
namespace Jalnodor.Libraries.Magic.Analytics {
	public enum PlatformID {
		IOS = 0,
		GOOGLE_PLAY = 1,
		AMAZON = 2,
		FACEBOOK = 3,
		UNITY_EDITOR = 99,
		IOS_SIMULATOR = 100,
		ANDROID_EMULATOR = 101
	}
}
