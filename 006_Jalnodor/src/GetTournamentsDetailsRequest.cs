/*
 * GET request to the custom "tournament" endpoint with the given IDs joined by commas in an ids
 * query. For example, ["a","b"] gives "?ids=a,b", and an empty list gives just "?ids=".
 */
using Jalnodor.GameServer.Enums;
using Jalnodor.Squash.Services.GameServer.Requests;
using System.Collections.Generic;

public class GetTournamentsDetailsRequest : AbstractCustomSquashRequest
{
    public GetTournamentsDetailsRequest(List<string> tournamentIds) : base("tournament", RequestType.GET)
	{
		string parameters = "?ids=";
		for (int i = 0; i < tournamentIds.Count; i++)
		{			
			if (i < tournamentIds.Count - 1)
			{
				parameters += tournamentIds[i] + ",";
			}
			else
			{
				parameters += tournamentIds[i];
			}
		}
		serverEndpoint += parameters;
	}
}
