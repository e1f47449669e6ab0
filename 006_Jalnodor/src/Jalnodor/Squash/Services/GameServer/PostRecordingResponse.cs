/*
 * Response to posting a recording, handled entirely by the base class; neither branch of the
 * override adds anything.
 */
using Jalnodor.GameServer.Responses;
using System.Collections.Generic;

namespace Jalnodor.Squash.Services.GameServer
{
	public class PostRecordingResponse : AbstractGameServerResponse
	{
		public PostRecordingResponse() : base()
		{
			
		}
		
		public override void OnResponse (bool succ, string json, short httpErrCode, string errMessage, IDictionary<string, string> heads)
		{
			base.OnResponse (succ, json, httpErrCode, errMessage, heads);	
			
			if (success)
			{
				
			}
			else 
			{
				
			}
		}
	}
}
