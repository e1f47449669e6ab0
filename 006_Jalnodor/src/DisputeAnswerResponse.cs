/*
 * Response type for the dispute call; it adds no parsing of its own, so OnResponse only passes
 * everything on to the base response handling.
 */
using Jalnodor.GameServer.Responses;
using Jalnodor.Squash.Game;
using Nucleus;
using System.Collections.Generic;


public class DisputeAnswerResponse : AbstractGameServerResponse
{
	public DisputeAnswerResponse() : base()
	{
        
	}

	public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, System.Collections.Generic.IDictionary<string, string> heads)
	{
		base.OnResponse(succ, json, httpErrCode, errMessage, heads);
	}
}
