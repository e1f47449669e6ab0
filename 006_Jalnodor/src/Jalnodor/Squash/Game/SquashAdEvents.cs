/*
 * Internal ad events for main menu arrival, interstitials, blocking, reset and responses.
 */
namespace Jalnodor.Squash.Game
{
	internal enum SquashAdEvents 
	{
		MAIN_MENU_ARRIVE,
		MAIN_MENU_INTERSTITIAL,
		MAIN_MENU_BLOCK,
		MAIN_MENU_RESET,
		MAIN_MENU_AD_RESPONSE
	}
}
