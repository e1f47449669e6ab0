/*
 * POST request that sends a score as "user_score" to a tournament leaderboard path ending in a
 * literal {user_id} placeholder.
 */
using Jalnodor.GameServer.Enums;
using Jalnodor.GameServer.Requests;

public class PostTournamentScoreRequest : AbstractGameServerRequest
{
	public PostTournamentScoreRequest(string tournament_id, string leaderboard_id, long score) : base("/leaders/" + tournament_id + "/" + leaderboard_id + "/{user_id}", RequestType.POST)
	{
		AddPostData("user_score", score);
	}
}
