/*
 * GET request for the list of tournaments at /leaders/tournaments.
 */
using Jalnodor.GameServer.Requests;

public class GetAvailableTournamentsRequest : AbstractGameServerRequest
{
	public GetAvailableTournamentsRequest() : base( "/leaders/tournaments", Jalnodor.GameServer.Enums.RequestType.GET)
	{
	}
}
