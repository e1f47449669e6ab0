/*
 * Top bar events: button presses and entry, state change, title text, show, hide, reset.
 */
namespace Jalnodor.Squash.Game
{
	public enum TopBarEvents
	{
		BUTTON_PRESSED,
		CHANGE_TOP_BAR_STATE,
		BUTTON_ENTRY_DONE,
		SHOW_TITLE_TEXT,
		MOVE_TITLE_TEXT_TO_TOP,
		HIDE,
		SHOW,
		RESET_INTRO_STATE,
	}
}
