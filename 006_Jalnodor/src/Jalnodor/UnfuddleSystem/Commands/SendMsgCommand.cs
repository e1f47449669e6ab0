/*
 * Sends one or more "test" messages through the game server from the current user to the same
 * user.
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Player;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class SendMsgCommand : UnfuddleCommand
    {
        /// <summary>
        /// Kept between runs, so a call with no argument reuses the previous count.
        /// </summary>
        private int _numMessages = 1;

        #region Public Functions

        public SendMsgCommand()
        {
        }

        public override void Execute(string[] args)
        {
            if (args.Length > 0)
            {
                // A non-numeric argument stores 0, and then no message is sent.
                int.TryParse(args[0], out _numMessages);
            }

            var recipient = UserDataModel.instance.userId;
            var list = new List<string>();
            list.Add(recipient);

            // Sends requests back to back without waiting; the completion callback ignores the
            // response.
            for (var i = 0; i < _numMessages; i++)
            {
                // The recipient id is also passed as the message body.
                GameServerService.SendMessage("default", list, recipient, "test", SendMessageComplete);
            }
        }

        private void SendMessageComplete(SendMessageResponse response)
        {
        }

        public override string HelpInfo()
        {
            const string help = "Sends a test message for testing of Inbox";

            return help;
        }

        #endregion
    }
}
