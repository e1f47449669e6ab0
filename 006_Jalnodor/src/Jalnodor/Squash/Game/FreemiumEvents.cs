/*
 * Freemium bar event names: state changes, refills and countdown, store and ad buttons, button
 * activation, and return view.
 */
namespace Jalnodor.Squash.Game
{
	public enum FreemiumEvents
	{
		SET_STATE,
		REFILL_AWARD,
		REFILL_SETCOUNTDOWN_TIMER,
		STORE_BUTTON_CLICKED,
		REWARD_WATCH_AD_BUTTON,

		ACTIVATE_PROFILE_BUTTON,
		ACTIVATE_MESSAGE_BUTTON,
		ACTIVATE_STORE_BUTTON,

		SET_RETURN_VIEW_WITH_DATA
	}
}
