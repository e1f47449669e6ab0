/*
 * Copies the player's leaderboard score from a game server reply into a new ScoreModel.
 */
using System;
using System.Collections.Generic;
using Jalnodor.GameServer.Responses;
using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Services.GameServer
{
    public class GetPlayersLeaderboardScoreResponse : AbstractGameServerResponse
    {
        /// <summary>
        /// Stays null until a successful reply arrives.
        /// </summary>
        public ScoreModel responseModel = null;

        public GetPlayersLeaderboardScoreResponse()
            : base()
        {
        }

        public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
        {
            base.OnResponse(succ, json, httpErrCode, errMessage, heads);

            if (succ)
            {
                responseModel = new ScoreModel();
                // The score arrives as a string, so "1200" becomes 1200. A non-numeric string
                // throws, and nothing here catches it.
                responseModel.score = System.Convert.ToInt64((string)jsonData["score"]); 
                responseModel.user_id = (System.String)jsonData["user_id"];
                // The server's subgame_id is stored as the model's tournament_id.
                responseModel.tournament_id = (System.String)jsonData["subgame_id"];
                responseModel.leaderboard_id = (System.String)jsonData["leaderboard_id"];
            }
            else
            {
            }
        }
    }
}
