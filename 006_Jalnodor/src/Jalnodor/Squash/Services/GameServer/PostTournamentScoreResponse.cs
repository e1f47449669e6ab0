/*
 * Reads the score fields of a posted tournament score reply into a new ScoreModel.
 */
using System;
using Jalnodor.GameServer.Responses;
using System.Collections.Generic;
using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Services.GameServer
{
	public class PostTournamentScoreResponse : AbstractGameServerResponse
	{
        public ScoreModel responseModel = null;

		public PostTournamentScoreResponse() : base()
		{
			
		}
		
		public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
		{
			base.OnResponse(succ, json, httpErrCode, errMessage, heads);

			if (succ)
			{
                responseModel = new ScoreModel();
                // Here the score is cast straight to long, so it must arrive as a JSON number,
                // unlike the string read by the leaderboard score response.
                responseModel.score = (long)jsonData["score"];
                responseModel.user_id = (System.String)jsonData["user_id"];
                // subgame_id fills tournament_id.
                responseModel.tournament_id = (System.String)jsonData["subgame_id"];
                responseModel.leaderboard_id = (System.String)jsonData["leaderboard_id"];
			}
			else
			{
			}
		}
	}
}
