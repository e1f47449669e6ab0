/*
 * Holds one user's profile and level, loaded in two server steps: profile bulk storage first, then
 * experience. The userInfoLoaded delegate fires exactly once per load whatever the outcome, and
 * isLoaded tells callers whether it succeeded. Ids in the configured AI list skip the experience
 * step and finish with level -1 and isGuest false. A failed request, or a success with no storage
 * data, fires the delegate with isLoaded still false.
 */
using UnityEngine;
using System;
using Jalnodor.GameServer.Services;
using Jalnodor.GameServer.Responses;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
	public class UserProfileInfo
	{
		public delegate void UserInfoLoadedDelegate( UserProfileInfo userInfo );
		public PlayerProfileData playerProfileData;
		public string userId = string.Empty;
		/// <summary>
		/// -1 marks an unknown level; it stays -1 when no experience item maps to LEVEL.
		/// </summary>
		public int userLevel = -1;
		public bool isLoaded = false;
		public bool isFetching = false;
		public UserInfoLoadedDelegate userInfoLoaded;
		public UserProfileInfo()
		{
		}

		public void LoadUserInformation( string userUniqueId )
		{
			userId = userUniqueId;
			GameServerService.GetFriendBulkStorage( "playerProfile", userId, BulkStorageGetComplete );
		}

		void BulkStorageGetComplete( BulkStorageResponse response )
		{
			if( response.success )
			{
				if( response.storageData != null )
				{
					playerProfileData = response.storageData.Make<PlayerProfileData>();

					//don't get friend experience if this is an "AI"
					if( SquashManifest.Instance.gameSettings.aiPlayerIDs.Count <= 0 || !SquashManifest.Instance.gameSettings.aiPlayerIDs.Contains( userId ) )
					{
						GameServerService.GetFriendExperience( userId, GetFriendExperienceComplete );
					}
					else
					{
						isLoaded = true;
						userLevel = -1;
						playerProfileData.isGuest = false;
						if( userInfoLoaded != null )
						{
							userInfoLoaded( this );
						}
					}
				}
				else
				{
					if( userInfoLoaded != null )
					{
						userInfoLoaded( this );
					}
				}
			}
			else
			{
				//may fail service, we just don't show it
				if( userInfoLoaded != null )
				{
					userInfoLoaded( this );
				}
			}
		}

		void GetFriendExperienceComplete( ExperienceStorageResponse response )
		{
			if( response.success )
			{
				foreach( var item in response.items )
				{
					// Each key is mapped to a type, and only the one mapping to LEVEL sets the
					// level.
					if( ExperienceType.StringToType( item.Key ) == ExperienceType.LEVEL )
					{
						userLevel = (int)item.Value;
					}
				}

				if( response.success )
				{
					isLoaded = true;
					if( userInfoLoaded != null )
					{
						userInfoLoaded( this );
					}
				}
			}
			else
			{
				//may fail service, we just don't show it
				if( userInfoLoaded != null )
				{
					userInfoLoaded( this );
				}
			}
		}
	}
}
