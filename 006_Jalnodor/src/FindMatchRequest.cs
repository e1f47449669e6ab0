/*
 * POST request to the custom "matches" endpoint; it puts the match filter list into the post data,
 * and the whole user info object under "userID".
 */
using Jalnodor;
using Jalnodor.GameServer.Enums;
using Jalnodor.Squash.Services.GameServer.Requests;
using Nucleus;
using Jalnodor.Squash.Game;
using System.Collections.Generic;

public class FindMatchRequest : AbstractCustomSquashRequest
{
	public FindMatchRequest( List<MatchFilters> matchFilterList, FindMatchModel.UserInfo userInfo ) : base( "matches", RequestType.POST )
	{
		postData.Add( "matchFilters", matchFilterList  );
		postData.Add( "userID", userInfo );
	}
}
