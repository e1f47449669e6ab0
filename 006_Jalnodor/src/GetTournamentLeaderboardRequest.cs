/*
 * GET request for a tournament's scores, with a path that ends in a literal {user_id} placeholder.
 */
using Jalnodor.GameServer.Requests;

public class GetTournamentLeaderboardRequest : AbstractGameServerRequest
{
	public GetTournamentLeaderboardRequest( string tournamentId ) : base( "/leaders/tournaments/"+ tournamentId +"/scores/{user_id}", Jalnodor.GameServer.Enums.RequestType.GET)
	{
	}
}
