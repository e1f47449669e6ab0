/*
 * GET request to the custom "match" endpoint with a query holding the match ID and a
 * comma-separated list of opponent user IDs.
 */
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer.Requests;
using Nucleus;

public class GetMatchDetailsRequest : AbstractCustomSquashRequest
{
	#region Constructors

	public GetMatchDetailsRequest(MatchShell shell) : base("match", Jalnodor.GameServer.Enums.RequestType.GET)
	{
		string parameters = "?";
		parameters += "id=" + shell.matchID + "&";
		parameters += "opponentIds=";

		if (shell.opponents.Count > 0)
		{
			for (int i = 0; i < shell.opponents.Count; i++)
			{
				parameters += shell.opponents[i].userID + ",";
			}
		}
		// Drops the last character, the trailing comma; e.g. opponents 7 and 9 give
		// "?id=M&opponentIds=7,9".
		parameters = parameters.Remove(parameters.Length - 1, 1);
		serverEndpoint += parameters;
	}

	#endregion
}
