/*
 * Starts a game-server login by dispatching LOGIN_GAMESERVER with true; it never calls Delay or
 * Complete itself.
 */
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{    
    public class FacebookLoginCommand : Command
    {
        public FacebookLoginCommand()
        {

        }

        public override void Execute(object param)
        {
            AppHub.eventDispatcher.Dispatch(LoginEvents.LOGIN_GAMESERVER, true);
        }
    }
}
