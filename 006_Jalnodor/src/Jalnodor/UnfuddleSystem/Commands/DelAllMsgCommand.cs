/*
 * Console command that asks the inbox model to delete all messages and hands it OnDeleteAll as the
 * completion callback; arguments are ignored.
 */
using Jalnodor.GameServer.Services;
using Jalnodor.GameServer.Responses;
using Jalnodor.Player;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class DelAllMsgCommand : UnfuddleCommand
    {
        public DelAllMsgCommand() : base() { }
        private int _numMessages = 1;
        public override void Execute(string[] args)
        {
            InboxModel.instance.DeleteAll(OnDeleteAll);
        }

        /// <summary>
        /// The status is compared against SUCCESS, but nothing happens on either outcome.
        /// </summary>
        private void OnDeleteAll(InboxModel.Status status)
        {
            if (status == Jalnodor.Squash.Game.InboxModel.Status.SUCCESS)
            {
            }
        }

        public override string HelpInfo()
        {
            return "Deletes all Inbox messages on the server.";
        }
    }
}
