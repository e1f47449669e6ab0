/*
 * Asks the game server for the details of one match and answers on REQUEST_MATCH_DETAILS_COMPLETE
 * with either the details model stamped with the match index, or a MatchMakingCommandError for an
 * empty success or an HTTP failure. Listeners tell these outcomes apart by the parameter's type.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;
using Jalnodor.GameServer.Services;

namespace Jalnodor.Squash.Services.GameServer
{
	public class RequestMatchDetailsCommand : Command
	{
		private int _matchIndex;
		
		public RequestMatchDetailsCommand() : base()
		{
		}
		
		public override void Execute( object param )
		{
			Delay();
			
			// The parameter must be a MatchShell; anything else makes the as-cast yield null and
			// the next line throw.
			MatchShell				matchShell			=	param as MatchShell;
			_matchIndex										=	matchShell.matchIndex;
			
			GameServerService.SendRequest<GetMatchDetailsResponse>( new GetMatchDetailsRequest( matchShell ), GetMatchDetailsComplete );
		}
		
		private void GetMatchDetailsComplete( GetMatchDetailsResponse response )
		{
			if ( response.success )
			{
                if ( response.matchDetailsModel != null )
				{
                    response.matchDetailsModel.matchIndex       =   _matchIndex;
					AppHub.eventDispatcher.Dispatch( GameEvents.REQUEST_MATCH_DETAILS_COMPLETE, response.matchDetailsModel );
				}
				else
				{
					AppHub.eventDispatcher.Dispatch( GameEvents.REQUEST_MATCH_DETAILS_COMPLETE, new MatchMakingCommandError( true, _matchIndex ) );
				}
			}
			else
			{
				AppHub.eventDispatcher.Dispatch( GameEvents.REQUEST_MATCH_DETAILS_COMPLETE, new MatchMakingCommandError( (int)response.httpErrorCode, _matchIndex ) );
			}
			
			Complete();
		}
	}
}
