/*
 * Fetches the server time and, on success, stores it through GameServerService. The outcome is
 * reported by events: LOADING_PART_COMPLETED with this command as its parameter plus
 * GET_SERVER_TIME_SUCCESS on success, or GET_SERVER_TIME_FAILED plus ERROR on failure. The command
 * completes in both cases.
 */
using System;

using Jalnodor.EventSystem;

using Jalnodor.GameServer.Services;


namespace Jalnodor.Squash.Services.GameServer
{
	public class GetServerTimeCommand : Command
	{
		public GetServerTimeCommand() : base()
		{
		}
		
		public override void Execute( object param )
		{
			Delay();
			
			GameServerService.GetServerTime( GetServerTimeComplete );
		}
		
		private void GetServerTimeComplete( Jalnodor.GameServer.Responses.ServerTimeResponse response )
		{
			if ( response.success )
			{
				GameServerService.SetServerTime( Convert.ToInt64( response.serverTimeUTC ) );
				
				AppHub.eventDispatcher.Dispatch( Squash.Game.LoadingEvents.LOADING_PART_COMPLETED, this);
				AppHub.eventDispatcher.Dispatch( GameServerEvents.GET_SERVER_TIME_SUCCESS, response);
			}
			else
			{
				AppHub.eventDispatcher.Dispatch( GameServerEvents.GET_SERVER_TIME_FAILED, response);
				AppHub.eventDispatcher.Dispatch( GameServerEvents.ERROR, response);
			}
			
			Complete();
		}
	}
}
