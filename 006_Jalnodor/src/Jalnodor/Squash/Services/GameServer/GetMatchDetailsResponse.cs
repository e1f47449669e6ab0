/*
 * Builds a match details model from a game server reply.
 */
using System;
using Jalnodor.GameServer.Responses;
using System.Collections.Generic;
using Jalnodor.Squash.Game;
using TinyJSON;

namespace Jalnodor.Squash.Services.GameServer
{
	public class GetMatchDetailsResponse : AbstractGameServerResponse
	{
		public MatchDetailsModel matchDetailsModel;
		
		public GetMatchDetailsResponse() : base()
		{
			
		}
		
		public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
		{
			base.OnResponse(succ, json, httpErrCode, errMessage, heads);
			
			if (succ)
			{			
				// If the JSON is not an object or the model constructor throws, success becomes
				// false and matchDetailsModel keeps its earlier value, which is null on a new
				// response.
				try 
				{				
					matchDetailsModel = new MatchDetailsModel((ProxyObject)jsonData);
					success = true;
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
