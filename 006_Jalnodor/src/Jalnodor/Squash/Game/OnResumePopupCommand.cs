using Jalnodor.EventSystem;
using Jalnodor.Squash.Extensions;
using Jalnodor.Squash.Notification;
using MoreFun.AdAPI;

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
