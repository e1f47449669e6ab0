/*
 * After initial setup, shows the main menu and initializes the freemium model. It then binds the
 * resume and minimize events, but only when no binding exists yet, so running it again adds no
 * duplicates.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;

namespace Jalnodor.Squash.Game
{
    public class InitialSetupCompleteCommand : Command
    {
        public override void Execute(object param)
        {
            //call Manager, bind the commands
            AppHub.viewManager.AddView(View.MainMenu);
            AppHub.freemiumModel.Initialize();
            if (AppHub.commandBinder.GetBinding(BaseEvents.ON_RESUME) == null)
            {
                // On resume, the server time, session and popup commands run in that order, and
                // ON_RESUME_COMPLETE is raised when they finish.
                AppHub.commandBinder.Bind(BaseEvents.ON_RESUME).To<GetServerTimeCommand>().Then<OnResumeSessionCommand>().Then<OnResumePopupCommand>().WhenCompleted(BaseEvents.ON_RESUME_COMPLETE);
            }
            if (AppHub.commandBinder.GetBinding(BaseEvents.ON_MINIMIZE) == null)
            {
                AppHub.commandBinder.Bind(BaseEvents.ON_MINIMIZE).To<OnMinimizeSessionCommand>();
            }
        }
    }
}
