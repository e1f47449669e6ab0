/*
 * Maps a tournament leaderboard reply onto responseModel.
 */
using Jalnodor.GameServer.Responses;
using System.Collections.Generic;
using Jalnodor.Squash.Game;

namespace Jalnodor.Squash.Services.GameServer
{
    public class GetTournamentLeaderboardResponse : AbstractGameServerResponse
    {
		public class ResponseModel
		{
			/// <summary>
			/// Each leaderboard row is read as a dictionary of string keys and string values.
			/// </summary>
			public List<Dictionary<string,string>> leaderboard = new List<Dictionary<string, string>>();
			public string tournament_id = string.Empty;
			public string subgame_id = string.Empty;
		}
		
		/// <summary>
		/// Unlike the other responses, this starts null and stays null when the reply fails. This
		/// override does not set success itself.
		/// </summary>
		public ResponseModel responseModel;
		
		public GetTournamentLeaderboardResponse() : base()
        {
            
        }
        
        public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
        {
            base.OnResponse(succ, json, httpErrCode, errMessage, heads);
            
            if (succ)
            {
				responseModel = jsonData.Make<ResponseModel>();
			}
            else
            {
            }
        }
    }
}
