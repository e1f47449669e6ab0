/*
 * Clears ErrorView's retry count when executed; the parameter is not used.
 */
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
    public class ResetErrorRetryCountCommand : Command
    {
        #region Command Methods
        public override void Execute(object param)
        {
            ErrorView.ResetRetryCount();
        }
        #endregion
    }
}
