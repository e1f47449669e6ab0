/*
 * Routes URLs opened into the app. URLHandler forwards only URLs with a "squash" scheme to the
 * lazily created ActionHandler singleton. HandleAction splits the rest of the URL into an action
 * name and query parameters, then dispatches on the action name.
 */
using UnityEngine;
using System.Linq;
using System.Collections.Generic;
using Log = Jalnodor.Diagnostics.Logger;


namespace Jalnodor.Squash.Game
{
	public class ActionHandler
	{
		private static ActionHandler _instance = null;
		public static ActionHandler Instance
		{
			get 
			{
				if (_instance == null) _instance = new ActionHandler();
				return _instance;
			}
		}
		public ActionHandler() 
		{
		}
		
		public void HandleAction(string url)
		{
			string scheme, action, request;
			// Needs "://" in the URL: without it IndexOf returns -1 and Substring throws.
			// URLHandler checks for it first.
			scheme = url.Substring(0, url.IndexOf("://"));
			if(scheme != "squash")
			{
				Application.OpenURL(url);
				return;
			}
			request = url.Substring(url.IndexOf("://")+3);
			action = request;
			Dictionary<string,string> queryParams = new Dictionary<string, string>{};
			if(action.Contains('?'))
			{
				action = action.Substring(0, action.IndexOf('?'));
				string queryString = request.Substring(request.IndexOf('?')+1);
				foreach(string prop in queryString.Split('&'))
				{
					if(prop.Contains('='))
					{
						string[] pair = prop.Split('=');
						queryParams.Add(pair[0], pair[1]);
					}
				}
			}
			// "startMatch" and any unknown action do nothing.
			switch(action)
			{
				case "startMatch":
				break;
				case "reward":
					Log.Critical("Actions contains reward is unused");
				break;
				case "moreFun":
					MoreFun.ShowUserInvoked();
				break;
				case "userVoice":
					UserVoice.PresentInterface();
				break;
			}
		}
	}
	public class URLHandler : MonoBehaviour
	{
		public void OnOpenWithUrl(string url)
		{
			if(url.Contains("://"))
			{
				string scheme = url.Substring(0, url.IndexOf("://"));
				if(scheme == "squash")
				{
					ActionHandler.Instance.HandleAction(url);
				}
			}
		}
	}
}
