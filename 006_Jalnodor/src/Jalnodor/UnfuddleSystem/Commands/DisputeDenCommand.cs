/*
 * Sends one or more dispute-denied messages through the game server to the current user, each with
 * a fixed test word and an empty reason.
 */
using System;
using System.Collections.Generic;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Player;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class DisputeDenCommand : UnfuddleCommand
    {
        /// <summary>
        /// Kept between runs, so a call with no argument reuses the count from the previous call.
        /// </summary>
        private int _numMessages = 1;

        #region Public Functions

        public DisputeDenCommand()
        {
        }

        public override void Execute(string[] args)
        {
            if (args.Length > 0)
            {
                // A non-numeric argument makes TryParse store 0, so the loop sends nothing.
                Int32.TryParse(args[0], out _numMessages);
            }

            // The user's own id is the only recipient.
            var recipient = UserDataModel.instance.userId;
            var list = new List<string>();
            list.Add(recipient);

            var body = new Dictionary<string, object>();
            body.Add("word", "TEST WORD");
            body.Add("reason", string.Empty);

            // Sends each request right after the previous one without waiting; the completion
            // callback ignores the response.
            for (var i = 0; i < _numMessages; i++)
            {
                GameServerService.SendMessage("default", list, body, "dispute_denied", SendMessageComplete);
            }
        }

        private void SendMessageComplete(SendMessageResponse response)
        {
        }

        public override string HelpInfo()
        {
            const string help = "Sends a test dispute denied message for testing of Inbox";

            return help;
        }

        #endregion
    }
}
