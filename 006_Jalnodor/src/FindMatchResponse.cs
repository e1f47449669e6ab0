/*
 * Parses a find-match reply. After the base handler runs, a successful reply's jsonData is turned
 * into a FindMatchModel. A failed call or a parse exception sets success to false and leaves
 * responseData unassigned.
 */
using Jalnodor.GameServer.Responses;
using Jalnodor.Squash.Game;
using System.Collections.Generic;

public class FindMatchResponse : AbstractGameServerResponse
{
	public FindMatchModel responseData;
	public FindMatchResponse() : base()
	{
		
	}

	public override void OnResponse(bool succ, string json, short httpErrCode, string errMessage, System.Collections.Generic.IDictionary<string, string> heads)
	{
		base.OnResponse(succ, json, httpErrCode, errMessage, heads);

		if (succ)
		{
			try
			{
				responseData = jsonData.Make<FindMatchModel>();
				success = true;
			}
			catch
			{
				success = false;
			}
		}
		else
		{
			success = false;		
		}
	}
}
