/*
 * Menu event names: background characters and background change, force update, loading errors,
 * freemium button.
 */
namespace Jalnodor.Squash.Game
{
	public enum MenuEvents
	{
		ENABLE_BACKGROUND_CHARACTERS,
		FORCE_UPDATE_SHOW,
		LOADING_SCREEN_ERROR,
		FREEMIUM_BUTTON_ENABLED,

		CHANGE_BACKGROUND
	}
}
