/*
 * Third step of the resume chain; it calls MoreFun.ShowOnResume.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Extensions;

namespace Jalnodor.Squash.Game
{
    public class OnResumePopupCommand : Command
    {
        public override void Execute(object param)
        {
            MoreFun.ShowOnResume();
        }
    }
}
