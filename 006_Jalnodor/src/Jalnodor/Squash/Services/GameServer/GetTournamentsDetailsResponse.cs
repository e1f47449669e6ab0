/*
 * Reads tournament details from a game server reply into a dictionary keyed by the reply's object
 * keys.
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Responses;
using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Services.GameServer
{
	public class GetTournamentsDetailsResponse : AbstractGameServerResponse
	{
		public ResponseModel responseModel = new ResponseModel();

		public class ResponseModel
		{
			public Dictionary<string, TournamentModel> tournaments = new Dictionary<string, TournamentModel>();
		}
		
		public GetTournamentsDetailsResponse()
		{
			
		}

		public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
		{
			base.OnResponse(succ, json, httpErrCode, errMessage, heads);

			if (succ)
			{
				// Replaces the empty starting model only on success, so a failed reply leaves an
				// empty dictionary.
				responseModel = jsonData.Make<ResponseModel>();
			}
			else
			{
				
			}
		}
	}
}
