/*
 * Response to a tournament registration request. The override only passes the reply to the base
 * class, and neither branch adds anything.
 */
using System.Collections.Generic;
using Jalnodor.GameServer.Responses;

namespace Jalnodor.Squash.Services.GameServer
{
    public class RegisterForTournamentResponse : AbstractGameServerResponse
    {
       
        public RegisterForTournamentResponse()
            : base()
        {
			
        }

        public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
        {
            base.OnResponse(succ, json, httpErrCode, errMessage, heads);

			if(succ)
			{
			}
			else
			{
				
			}
		}
    }
}
