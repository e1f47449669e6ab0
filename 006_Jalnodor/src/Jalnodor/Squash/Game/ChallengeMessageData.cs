/*
 * Plain field holders for message payloads; ChallengeMessageModel is the payload
 * SendChallengeQueueItem sends under the challenge action, and its matchID also goes into the
 * sent-challenge analytics event.
 */
using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
    //-------------------------------------------------------------
    public class ChallengeMessageModel
    {
        public string matchID;
        /// <summary>
        /// Starts empty rather than null, so callers can add ids directly.
        /// </summary>
        public List<string> usersInChallenge = new List<string>();
    }

    //-------------------------------------------------------------
    public class TournamentResultsMessageModel
    {
        public string id;
        public string name;
        public string icon;
        public long rank;
    }

    //-------------------------------------------------------------
    public class DisputeApprovedMessageModel
    {
        public string word;
    }

    //-------------------------------------------------------------
    public class DisputeDeniedMessageModel
    {
        public string word;
        public string reason;
    }
}
