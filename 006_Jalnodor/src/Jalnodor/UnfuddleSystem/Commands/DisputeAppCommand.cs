/*
 * Console command that sends test messages tagged "dispute_approved" to the current user alone,
 * each with the same fixed word payload, one send per requested message.
 */
using System;
using System.Collections.Generic;

using Jalnodor.GameServer.Services;
using Jalnodor.GameServer.Responses;
using Jalnodor.Player;

namespace Jalnodor.UnfuddleSystem.Commands
{
    class DisputeAppCommand : UnfuddleCommand
    {
        public DisputeAppCommand() : base() { }
        /// <summary>
        /// The count is kept between runs: with no argument the last count is reused, starting at
        /// 1.
        /// </summary>
        private int _numMessages = 1;
        public override void Execute(string[] args)
        {
            if (args.Length > 0)
            {
                // A failed parse sets the count to 0, so a non-numeric argument sends nothing.
                Int32.TryParse(args[0], out _numMessages);
            }

            string mySelf = UserDataModel.instance.userId;
            List<string> recepients = new List<string>();
            recepients.Add(mySelf);

            Dictionary<string, object> data = new Dictionary<string, object>();

            data.Add("word", "TEST WORD");

            for (int i = 0; i < _numMessages; i++)
            {
                GameServerService.SendMessage("default", recepients, data, "dispute_approved", SendMessageComplete);
            }
        }

        private void SendMessageComplete(SendMessageResponse response)
        {
            if (response.success)
            {

            }
        }

        public override string HelpInfo()
        {
            return "Sends a test dispute approved message for testing of Inbox";
        }
    }
}
