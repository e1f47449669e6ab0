/*
 * Fetches the player's Facebook friends from the game server, loads each friend's profile, and
 * rebuilds the user info manager's friend list from the profiles that loaded. Once every profile
 * has come back, it completes the command, sends a social network analytics event comparing friend
 * levels with the player's level if every profile loaded, and then dispatches
 * ANALYZE_FRIENDS_COMPLETE. When the player is not logged in, nothing is requested and the command
 * finishes at once.
 */
using System.Collections.Generic;

using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer;

namespace Jalnodor.Squash.Services.GameServer
{
	public class CollectAndSendFriendAnalytics : Command
	{
		public int 											_numberOfFriendsToCollect;
		public int 											_numberOfFriendsChecked;
		public int 											_numberOfFriendsCollected;

		List<UserProfileInfo> 								friends							=	new List<UserProfileInfo>();
		
		public CollectAndSendFriendAnalytics() : base()
		{
		}
	
		public override void Execute( object param )
		{
			if ( AppHub.facebookService.isLoggedIn )
			{
				Delay();

				GameServerService.GetFacebookFriends( GetFriendsCallback );
			}
		}

		public void GetFriendsCallback( GetFriendsResponse response)
		{
			if ( response.success )
			{
				AppHub.userInfoManager.friends.Clear();

				_numberOfFriendsToCollect	=	response.friends.Count;

				for ( int i = 0; i < response.friends.Count; i++ )
				{
					AppHub.userInfoManager.GetUserInfo( response.friends[i].user_id, UserLoaded );
				}

				// An empty friend list gets no UserLoaded callbacks, so the zero case must finish
				// here.
				if ( _numberOfFriendsToCollect == 0 )
				{
					AppHub.eventDispatcher.Dispatch( FacebookEvents.ANALYZE_FRIENDS_COMPLETE );
					Complete();
				}
			}
			else
			{
				AppHub.eventDispatcher.Dispatch( FacebookEvents.ANALYZE_FRIENDS_COMPLETE );
				Complete();
			}
		}
		
		public void UserLoaded( UserProfileInfo user )
		{
			_numberOfFriendsChecked++;

			if ( user.isLoaded )
			{
				_numberOfFriendsCollected++;
                friends.Add( user );
				AppHub.userInfoManager.AddFriend( user.userId );
			}

			// Example: three friends with two loaded gives checked 3 and collected 2, so the
			// command finishes and dispatches but sends no analytics.
			if ( _numberOfFriendsChecked == _numberOfFriendsToCollect )
			{
				Complete();

                if ( _numberOfFriendsCollected == _numberOfFriendsToCollect )
				{
					int level			=	(int)AppHub.playerStorage.Experience.GetItemAmount( ExperienceType.LEVEL );
                    int higherFriends   =   0;
					int lowerFriends	=	0;
					int sameFriends		=	0;
					
					// Example: at player level 5, friends at levels 3, 5 and 7 give one higher,
					// one lower and one same.
					for ( int i = 0; i < friends.Count; i++ )
					{
						if ( friends[i].userLevel > level )
						{
							higherFriends++;
						}

						if ( friends[i].userLevel < level )
						{
							lowerFriends++;
						}
						
						if ( friends[i].userLevel == level )
						{
							sameFriends++;
						}
					}
					
					string type			=	"login";
					
					if ( !AppHub.facebookService.isLoggedIn )
					{
						type			=	"logout";
					}

					AppHub.analyticsManager.SocialNetworkConnectionUpdate( "facebook", _numberOfFriendsToCollect, type, higherFriends, lowerFriends, sameFriends );
				}
				
				AppHub.eventDispatcher.Dispatch( FacebookEvents.ANALYZE_FRIENDS_COMPLETE );
			}
		}
	}

}
