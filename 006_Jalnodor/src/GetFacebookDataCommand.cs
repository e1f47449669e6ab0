/*
 * Runs a chain of Facebook steps through the shared event dispatcher, each step being a request
 * event plus a listener for its reply: fetch info, then add friends, then analyse friends, but
 * only if adding friends succeeded. The command stays waiting from Execute until
 * GET_FACEBOOK_ALL_DATA_COMPLETE has been dispatched and Complete is called, on either ending.
 */
using Jalnodor;
using Jalnodor.Squash.Game;
using Jalnodor.EventSystem;

public class GetFacebookDataCommand : Command
{
	public GetFacebookDataCommand() : base()
	{
	}
	
	public override void Execute( object obj )
	{
	    Delay();

	    // The listener is added before the request is dispatched so that a reply sent
	    // synchronously during Dispatch is still caught.
	    AppHub.eventDispatcher.AddListener(FacebookEvents.GET_FACEBOOK_INFO_COMPLETE, OnFacebookInfoComplete);
	    AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_INFO);
	}

    public void OnFacebookInfoComplete(object obj)
    {
        AppHub.playerStorage.Profile.data.isGuest = false;
        AppHub.playerStorage.Profile.SaveBulkStorage();

        // Each handler removes itself, so later events with the same key do not re-enter this
        // chain.
        AppHub.eventDispatcher.RemoveListener(FacebookEvents.GET_FACEBOOK_INFO_COMPLETE, OnFacebookInfoComplete);
        
        AppHub.eventDispatcher.AddListener(FacebookEvents.ADD_FRIENDS_COMPLETE, OnAddFriendsComplete);
        AppHub.eventDispatcher.Dispatch(FacebookEvents.ADD_FRIENDS);
    }

    public void OnAddFriendsComplete(object obj)
    {
        // The ADD_FRIENDS_COMPLETE parameter must be a bool; any other value makes this cast
        // throw.
        bool success    =   (bool)obj;

        if (success)
        {
            AppHub.eventDispatcher.AddListener(FacebookEvents.ANALYZE_FRIENDS_COMPLETE, OnAnalyzeFriendsComplete);
            AppHub.eventDispatcher.Dispatch(FacebookEvents.ANALYSE_FRIENDS);
        }
        else
        {
            AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE);
            Complete();
        }
        
        AppHub.eventDispatcher.RemoveListener(FacebookEvents.ADD_FRIENDS_COMPLETE, OnAddFriendsComplete);

    }

    public void OnAnalyzeFriendsComplete(object obj)
    {
        AppHub.eventDispatcher.RemoveListener(FacebookEvents.ANALYZE_FRIENDS_COMPLETE, OnAnalyzeFriendsComplete);
        AppHub.eventDispatcher.Dispatch(FacebookEvents.GET_FACEBOOK_ALL_DATA_COMPLETE);

        Complete();
    }
}
