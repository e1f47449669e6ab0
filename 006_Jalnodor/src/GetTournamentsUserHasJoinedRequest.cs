/*
 * GET request for the tournaments the user has joined, using a literal {user_id} path placeholder.
 */
using Jalnodor.GameServer.Requests;

public class GetTournamentsUserHasJoinedRequest : AbstractGameServerRequest
{
	public GetTournamentsUserHasJoinedRequest() : base( "/leaders/tournaments/user/{user_id}", Jalnodor.GameServer.Enums.RequestType.GET)
	{

	}
}
