/*
 * Initializes the Facebook service only when the stored AGE_CHECK_KEY value is 1, which defaults
 * to 0 when absent, and waits for the service callback to call Complete; otherwise the command
 * finishes at once.
 */
using Jalnodor;
using Jalnodor.Squash.Game;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;
using UnityEngine;

public class InitFacebookCommand : Command
{
	public InitFacebookCommand( ) : base()
	{
	}

	public override void Execute( object param )
	{
		if(PlayerPrefs.GetInt( PlayerPrefKeys.AGE_CHECK_KEY,0) == 1)
		{
		    Delay ();
            AppHub.facebookService.Initialize(OnFacebookInitComplete);
		}
	}

	public void OnFacebookInitComplete()
	{
		Complete();
	}

}
