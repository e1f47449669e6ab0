/*
 * Bank requests share the "/users/{user_id}/bank/" template. The GET variants read it, the friend
 * variant fills in a concrete user id, and the POST variants send a "changes" map of 64-bit
 * values.
 */
using System;
using System.Collections.Generic;
using Jalnodor.GameServer.Enums;

namespace Jalnodor.GameServer.Requests
{
	public abstract class AbstractBankRequest : AbstractGameServerRequest
	{
		public AbstractBankRequest(RequestType type) : base("/users/{user_id}/bank/", type){}
	}
	
	public class GetBankRequest : AbstractBankRequest
	{
		public GetBankRequest() : base(RequestType.GET){}
	}
	
	public class GetFriendBankRequest : GetBankRequest
	{
		/// <summary>
		/// This runs after the base constructor sets the template, so id "42" gives
		/// "/users/42/bank/".
		/// </summary>
		public GetFriendBankRequest(string userId)
		{
			ReplaceInEndPoint("{user_id}", userId);
		}
	}
	
	public class SetBankRequest : AbstractBankRequest
	{
		public SetBankRequest(IDictionary<string, Int64> newValues) : base(RequestType.POST)
		{
			AddPostData("changes", newValues);
		}
	}

    public class AddBankRequest : AbstractGameServerRequest
    {
        /// <summary>
        /// Uses its own "/add" endpoint instead of the shared bank base, so it does not inherit
        /// from AbstractBankRequest.
        /// </summary>
        public AddBankRequest(IDictionary<string, Int64> changes)
            : base("/users/{user_id}/bank/add", RequestType.POST)
        {
            AddPostData("changes", changes);
        }

    }
	
}
