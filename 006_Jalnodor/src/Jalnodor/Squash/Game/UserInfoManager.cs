/*
 * Caches profile info per user id so repeated requests share one server fetch. For the local
 * player, GetUserInfo builds info fresh from player storage on every call. For other users it
 * returns the cached entry, adding the caller's delegate if a fetch is still running, or otherwise
 * creates an entry, starts its load and caches it. UserInfoLoaded ends each fetch, drops entries
 * that did not load so a later call retries, and broadcasts a profile update. A separate plain
 * list holds friend ids.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Player;

namespace Jalnodor.Squash.Game
{
	public class UserInfoManager
	{

		Dictionary<string, UserProfileInfo> _userInfoDictionary = new Dictionary<string, UserProfileInfo>();

		/// <summary>
		/// Duplicates are allowed, and lookups are linear.
		/// </summary>
		public List<string> friends = new List<string>();

	
		public UserInfoManager()
		{
		}

		public void AddFriend( string userId )
		{
			friends.Add( userId );
		}

		public bool IsUserAFriend( string userId )
		{
			if( friends.Contains( userId ) )
			{ 
				return true;
			}

			return false;
		}

		public UserProfileInfo GetUserInfo( string userId, UserProfileInfo.UserInfoLoadedDelegate userLoadedDelegate=null )
		{
			// The local player is never cached, so level and profile always reflect current
			// storage.
			if( userId == UserDataModel.instance.userId )
			{
				UserProfileInfo up = new UserProfileInfo();
				up.userLevel = (int)AppHub.playerStorage.Experience.GetItemAmount( ExperienceType.LEVEL );
				up.playerProfileData = AppHub.playerStorage.Profile.data;
				up.userId = userId;
				up.isLoaded = true;

				if( userLoadedDelegate != null )
				{
					userLoadedDelegate( up );
				}

				return up;
			}
			
			if( _userInfoDictionary.ContainsKey( userId ) )
			{
				if( _userInfoDictionary[userId].isFetching )
				{
					// Queued delegates fire when the running fetch ends, and a null delegate adds
					// nothing.
					_userInfoDictionary[userId].userInfoLoaded += userLoadedDelegate;
				}
				else if( userLoadedDelegate != null )
				{
					userLoadedDelegate( _userInfoDictionary[userId] );
				}
				return _userInfoDictionary[userId];
			}

			UserProfileInfo userInfo = new UserProfileInfo();
			// UserInfoLoaded is subscribed before the caller's delegate, so the cache is updated
			// before the caller sees the result.
			userInfo.userInfoLoaded += UserInfoLoaded;
			userInfo.userInfoLoaded += userLoadedDelegate;
			userInfo.isFetching = true;
			userInfo.LoadUserInformation( userId );
			_userInfoDictionary.Add( userId, userInfo );
			return userInfo;
		}	

		public void UserInfoLoaded( UserProfileInfo user )
		{
			user.isFetching = false;
			user.userInfoLoaded -= UserInfoLoaded;
			// Only entries still in the dictionary are removed, and a failed user gets a fresh
			// fetch on the next request.
			if( !user.isLoaded && _userInfoDictionary.ContainsKey( user.userId ) )
			{
				_userInfoDictionary.Remove( user.userId );
			}

			AppHub.eventDispatcher.Dispatch( PlayerStorageEvents.USER_PROFILE_UPDATE_SUCCESS, user.userId );
		}
	}
}
