/*
 * Console command that tags one inbox message for deletion; the single argument is a position in
 * the local message list, and the id stored there is tagged.
 */
using System;

using Jalnodor.GameServer.Services;
using Jalnodor.GameServer.Responses;
using Jalnodor.Player;
using Jalnodor.Squash.Game;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class DelMsgRefCommand : UnfuddleCommand
    {
        public DelMsgRefCommand() : base() { }
        public override void Execute(string[] args)
        {
            if (args.Length != 1)
            {
                return;
            }
            // A non-numeric argument throws FormatException, and a position outside the list
            // throws when indexed.
            int msgIndex = Convert.ToInt32(args[0]);
            GetMessagesResponse.MessageData messageData = InboxModel.instance.messages[msgIndex];
            InboxModel.instance.TagForDeletion(messageData.id);
        }

        public override string HelpInfo()
        {
            return "Deletes the message with the give in id on the next inbox refresh.";
        }
    }
}
