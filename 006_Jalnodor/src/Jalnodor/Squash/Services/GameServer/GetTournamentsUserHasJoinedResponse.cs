/*
 * Turns a game server reply into the list of tournaments the user is registered for, taken from
 * the keys of user_tournament_scores.
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Responses;
using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Services.GameServer
{
	public class GetTournamentsUserHasJoinedResponse : AbstractGameServerResponse
	{
		/// <summary>
		/// Null until a successful reply arrives, then rebuilt from scratch on each one.
		/// </summary>
		public List<string> registeredTournaments;

		#region ResponseModel
		public class ResponseModel
		{
			public Dictionary<string, InnerResponse> user_tournament_scores = new Dictionary<string,InnerResponse>();
		}
		
		public class InnerResponse
		{
			private string scores = string.Empty;
	        private string streaks = string.Empty;
	        private string personalgoaltiers = string.Empty;
		}
		#endregion

		public GetTournamentsUserHasJoinedResponse()
		{
			
		}

		public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
		{
			base.OnResponse(succ, json, httpErrCode, errMessage, heads);

			if (succ)
			{
				success = true;
				registeredTournaments = new List<string>();
				ResponseModel model = jsonData.Make<ResponseModel>();
				// Only the keys are kept and the score data under each key is dropped. An empty
				// object gives an empty list.
				foreach(string s in model.user_tournament_scores.Keys)
				{
					registeredTournaments.Add(s);
				}
			}
			else
			{
				
			}
		}
	}
}
