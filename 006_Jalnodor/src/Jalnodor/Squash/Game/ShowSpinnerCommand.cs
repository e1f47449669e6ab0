/*
 * Command that adds the spinner view through the view manager, ignoring its parameter.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
	public class ShowSpinnerCommand : Command
	{
		public ShowSpinnerCommand()
		{
		}

		public override void Execute(object param)
        {
			AppHub.viewManager.AddView(View.Spinner);
		}
	}
}
