/*
 * POST request registering the user for a tournament; it adds no post data and uses a literal
 * {user_id} path placeholder.
 */
using Jalnodor.GameServer.Requests;

public class RegisterForTournamentRequest : AbstractGameServerRequest
{
	public RegisterForTournamentRequest( string tournament_id ) : base( "/leaders/tournaments/" + tournament_id + "/register_user/{user_id}", Jalnodor.GameServer.Enums.RequestType.POST)
	{

	}
}
