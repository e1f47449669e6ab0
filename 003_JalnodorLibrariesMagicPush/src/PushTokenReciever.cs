using UnityEngine;
using System;

using Jalnodor.Libraries.Magic;

#if UNITY_IOS

using UnityEngine.iOS;

#endif


namespace Jalnodor.Libraries.Magic.Push
{

public class PushTokenReciever : MonoBehaviour {
	
	private void Update() {
                        
		#if UNITY_IOS
	    if (NotificationServices.deviceToken != null && NotificationServices.deviceToken.Length > 0) {
	           
			string token = PushTokenReciever.ByteArrayToString(NotificationServices.deviceToken);
			sendToken(token);
		}
		#endif

	}
	
    public void sendToken(string token) {
    	if(Magic.analytics != null) {
    		if(!string.IsNullOrEmpty(token)) {
				Magic.analytics.SendAnalyticsEvent("pntoken", null, null, null, token);
			}
			
			Push.TokenReciever = null;
			UnityEngine.Object.Destroy(gameObject);
		}
    }
    
    
    public static string ByteArrayToString (byte[] ba)
	{
	    string hex = BitConverter.ToString(ba).ToLower();
	    return hex.Replace("-","");
	}
	
	
}


}
