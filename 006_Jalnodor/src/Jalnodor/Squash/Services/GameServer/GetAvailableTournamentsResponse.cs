/*
 * Reads the list of tournaments open to the player from a game server reply into responseModel.
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Responses;
using TinyJSON;

namespace Jalnodor.Squash.Services.GameServer
{
    public class GetAvailableTournamentsResponse : AbstractGameServerResponse
    {
		public class AvailableTournamentData
		{
			public string tournament_id = string.Empty;
		}
		
		public class ResponseModel
		{
			public List<AvailableTournamentData> tournaments = new List<AvailableTournamentData>();
		}
		
		/// <summary>
		/// Starts empty, so it still holds an empty list when the reply fails.
		/// </summary>
		public ResponseModel responseModel = new ResponseModel();
		
		public GetAvailableTournamentsResponse() : base()
		{
			
		}
		
		public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
		{
			base.OnResponse(succ, json, httpErrCode, errMessage, heads);
			
			if (succ)
			{			
				success = true;
				// TinyJSON maps fields by name, so each entry needs a tournament_id key.
				responseModel = jsonData.Make<ResponseModel>();
			}
			else
			{
			}
		}
	}
}
