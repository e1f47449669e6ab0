/*
 * View layers listed from Background to Spinner, numbered 0 through 6.
 */
namespace Jalnodor.Squash.Services.ViewManager
{
	public enum Layer
	{
		Background,
		Main,
		UI,
		FreemiumBar,
		TopBar,
		Modal,
		Spinner
	}
}
