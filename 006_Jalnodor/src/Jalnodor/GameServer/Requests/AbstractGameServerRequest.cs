/*
 * Base for game server requests. It holds an endpoint template and an HTTP method, and only POST
 * requests get a post-data dictionary, which subclasses fill by key.
 */
using System;
using Jalnodor.GameServer.Enums;
using System.Collections.Generic;

namespace Jalnodor.GameServer.Requests
{
	public abstract class AbstractGameServerRequest
	{
		public AbstractGameServerRequest(string endPoint, RequestType type)
		{
			serverEndpoint = endPoint;
			requestType = type;
			
			if(requestType == RequestType.POST)
			{
				postData = new Dictionary<string, object>();
			}
		}
		
		public string serverEndpoint { get; protected set; }
		public RequestType requestType { get; private set; }
		
		public IDictionary<string, object> postData { get; private set; }
		
		/// <summary>
		/// Throws on GET requests, where postData is null, and on a duplicate key.
		/// </summary>
		protected void AddPostData(string key, object data)
		{
			postData.Add(key, data);
		}
		
		/// <summary>
		/// Replaces every occurrence of the pattern in the current endpoint.
		/// </summary>
		protected void ReplaceInEndPoint(string pattern, string value)
		{
			serverEndpoint = serverEndpoint.Replace(pattern, value);
		}

	}
}
