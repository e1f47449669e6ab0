/*
 * Parses a score reply from the game server into scoreModel.
 */
using System;
using Jalnodor.GameServer.Responses;
using System.Collections.Generic;
using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Services.GameServer
{
	public class GetScoreResponse : AbstractGameServerResponse
	{
		public GetScoresModel scoreModel;
		
		public GetScoreResponse() : base()
		{
			
		}
		
		public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
		{
			base.OnResponse(succ, json, httpErrCode, errMessage, heads);
			
			if (succ)
			{			
				try 
				{				
					// Success needs both a clean parse and at least one answer. An empty answers
					// list counts as failure, though the parsed model is kept.
					scoreModel = jsonData.Make<GetScoresModel>();
					success = true;
					if(scoreModel.answers.Count == 0) success = false;
				}
				catch(Exception ex)
				{
					success = false;
					return;
				}
			}
			else
			{
			}
		}
	}
}
