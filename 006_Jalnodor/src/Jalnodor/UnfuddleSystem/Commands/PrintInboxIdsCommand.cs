using Jalnodor.GameServer.Services;
using Jalnodor.GameServer.Responses;
using Jalnodor.Player;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Console command that logs the local inbox messages' ids in order, one by one.
    /// </summary>
    class PrintInboxIdsCommand : UnfuddleCommand
    {
        public PrintInboxIdsCommand() : base() { }
        public override void Execute(string[] args)
        {
            // Walks the model's current list, which may be out of date with the server.
            for (int i = 0; i < InboxModel.instance.messages.Count; i++)
            {
                GetMessagesResponse.MessageData messageData = InboxModel.instance.messages[i];
                Unfuddle.LogNote(messageData.id);
            }
        }

        public override string HelpInfo()
        {
            return "prints the message IDs in the Inbox.";
        }
    }
}
