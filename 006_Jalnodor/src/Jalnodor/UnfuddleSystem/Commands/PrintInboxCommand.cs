using Jalnodor.GameServer.Services;
using Jalnodor.GameServer.Responses;
using Jalnodor.Player;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    /// <summary>
    /// Console command that logs the local inbox model's messages; it makes no server call.
    /// </summary>
    class PrintInboxCommand : UnfuddleCommand
    {
        public PrintInboxCommand() : base() { }
        public override void Execute(string[] args)
        {
            // With an empty inbox the loop does nothing.
            for (int i = 0; i < InboxModel.instance.messages.Count; i++)
            {
                GetMessagesResponse.MessageData messageData = InboxModel.instance.messages[i];
                Unfuddle.LogNote(TinyJSON.JSON.Dump(messageData));
            }
        }

        public override string HelpInfo()
        {
            return "prints the contents of the inbox model.";
        }
    }
}
