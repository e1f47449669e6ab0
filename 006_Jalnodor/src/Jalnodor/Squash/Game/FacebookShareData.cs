/*
 * Bundles one Facebook share request as a single object: the target path, the form fields, the
 * handler that receives the OpenGraphShareResponse, and a reason string.
 */
using System.Collections.Generic;
using UnityEngine;
using Jalnodor.Squash.Configurations;
using Jalnodor.Facebook;

namespace Jalnodor.Squash.Game
{
    public class FacebookShareData
    {
    	public string url;

        public Dictionary<string, string> formData;

    	public FacebookResponseHandler< OpenGraphShareResponse > callback;

    	public string reason;

    	public FacebookShareData( string urlPath, Dictionary<string, string> data, FacebookResponseHandler< OpenGraphShareResponse > fbCallback, string shareReason )
        {
    		url = urlPath;
            formData = data;
            callback = fbCallback;
    		reason = shareReason;
        }
    }
}
