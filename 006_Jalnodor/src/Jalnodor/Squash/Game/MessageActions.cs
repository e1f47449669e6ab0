/*
 * Names the message action strings the client acts on and counts how many messages in a list carry
 * one of them; any other action is ignored.
 */
using Jalnodor.GameServer.Responses;
using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
    //--------------------------------------------------------------------------------
    public class MessageActions
    {
        public static string Test = "test";
        public static string Challenge = "challenge";
        public static string TournamentComplete = "tournament_end";
        public static string ChallengeComplete = "challenge_complete";
        public static string DisputeDenied = "dispute_denied";
        public static string DisputeApproved = "dispute_approved";

        //--------------------------------------------------------------------------------
        static public int ComputeNumValidMessages(List<GetMessagesResponse.MessageData> messages)
        {
            // Each action is compared with ==, an ordinal, case-sensitive match; e.g. actions
            // challenge, other and dispute_denied give 2, and an empty list gives 0.
            int actionableMessages = 0;
            for (int i = 0; i < messages.Count; i++)
            {
                // A message with a null action matches none of these and is not counted.
                if (messages[i].action == Test ||
                    messages[i].action == Challenge ||
                    messages[i].action == ChallengeComplete ||
                    messages[i].action == TournamentComplete ||
                    messages[i].action == DisputeApproved ||
                    messages[i].action == DisputeDenied
                    )
                {
                    actionableMessages++;
                }
            }

            return actionableMessages;
        }
    }
}
