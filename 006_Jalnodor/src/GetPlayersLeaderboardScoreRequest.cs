/*
 * GET request for the user's score on one tournament leaderboard; the path keeps a literal
 * {user_id} placeholder.
 */
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Requests;

public class GetPlayersLeaderboardScoreRequest : AbstractGameServerRequest
{
	public GetPlayersLeaderboardScoreRequest(string tournament_id, string leaderboard_id) : base("/leaders/" + tournament_id + "/" + leaderboard_id + "/{user_id}", RequestType.GET)
	{
	}
}
