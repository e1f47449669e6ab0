namespace Jalnodor.Squash.Game
{
	/// <summary>
	/// OFF is 0, so a default button state shows nothing.
	/// </summary>
	public enum TopBarButtonState
	{
	    OFF,          //Nothing is shown
	    OPTIONS,      //The button used for options.
	    BACK,         //Button is left arrow.
	    FORWARD,      //Button is right arrow.
		HAMBURGER,    //Button is hamburger icon.
		CLOSE,        //Button is an X Icon
		OFF_SCREEN = OFF,
		HIDDEN = OFF,
	}
}
