/*
 * Requests the "playerProfile" bulk storage of the user whose id is passed as a string parameter,
 * then dispatches the server response, successful or not, as GET_PLAYER_PROFILE_COMPLETE and
 * completes.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;
using Jalnodor.GameServer.Services;


namespace Jalnodor.Squash.Services.GameServer
{
	public class GetPlayerProfileCommand : Command
	{
		public GetPlayerProfileCommand() : base()
		{
		}
		
		public override void Execute( object param )
		{
			Delay();

			string userID = (string)param;
			GameServerService.GetFriendBulkStorage("playerProfile", userID, getProfileCompleted);
		}
		
		private void getProfileCompleted( Jalnodor.GameServer.Responses.BulkStorageResponse response )
		{
			AppHub.eventDispatcher.Dispatch( GameServerEvents.GET_PLAYER_PROFILE_COMPLETE , response );
			Complete();
		}

	}

}
