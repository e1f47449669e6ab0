/*
 * Experience requests target "/users/{user_id}/xp". GET reads it, the friend variant replaces
 * {user_id} with a given id, and POST sends a "changes" map of 64-bit values.
 */
using System;
using Jalnodor.GameServer.Enums;
using System.Collections.Generic;

namespace Jalnodor.GameServer.Requests
{
	public abstract class AbstractExperienceRequest : AbstractGameServerRequest
	{
		public AbstractExperienceRequest(RequestType type) : base("/users/{user_id}/xp", type){}
	}
	
	public class GetExperienceRequest : AbstractExperienceRequest
	{
		public GetExperienceRequest() : base(RequestType.GET){}
	}
	
	public class GetFriendExperienceRequest : GetExperienceRequest
	{
		/// <summary>
		/// This runs after the base constructor sets the template, so id "7" gives "/users/7/xp".
		/// </summary>
		public GetFriendExperienceRequest(string userId)
		{
			ReplaceInEndPoint("{user_id}", userId);
		}
	}
	
	public class SetExperienceRequest : AbstractExperienceRequest
	{
		public SetExperienceRequest(IDictionary<string, Int64> newValues) : base(RequestType.POST)
		{
			AddPostData("changes", newValues);
		}
	}
}
