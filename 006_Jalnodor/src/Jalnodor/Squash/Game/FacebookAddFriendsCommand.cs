/*
 * Fetches the player's Facebook friend IDs and, if there are any, asks the game server to add them
 * as friends. ADD_FRIENDS_COMPLETE is dispatched with true only when the server add succeeds. It
 * is dispatched with false when the friend fetch fails, when it returns no IDs, or when the add
 * fails. Every one of these paths then calls Complete.
 */
using System.Collections.Generic;
using Jalnodor.EventSystem;
using Jalnodor.Facebook;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;

namespace Jalnodor.Squash.Game
{    
    public class FacebookAddFriendsCommand : Command
    {
        ConflictDataModel model;

        public FacebookAddFriendsCommand()
        {

        }

        public override void Execute(object param)
        {
            AppHub.facebookService.GetFriends(delegate(FriendsAPIResponse response)
            {
                if (response.success)
                {
                    // The returned IDs are copied into a list so its Count can be checked; an
                    // empty result skips the server call entirely.
                    List<string> _friendIds = new List<string>(response.GetFriendIds());

                    if (_friendIds.Count > 0)
                    {
                        GameServerService.AddFacebookFriends(_friendIds, delegate (AddFacebookFriendsResponse addResponse)
                        {
                            if (addResponse.success)
                            {
                                AppHub.eventDispatcher.Dispatch(FacebookEvents.ADD_FRIENDS_COMPLETE, true);
                            }
                            else
                            {
                                AppHub.eventDispatcher.Dispatch(FacebookEvents.ADD_FRIENDS_COMPLETE, false);
                            }
                            Complete();
                        });
                    }
                    else
                    {
                        AppHub.eventDispatcher.Dispatch(FacebookEvents.ADD_FRIENDS_COMPLETE, false);
                        Complete();
                    }
                }
                else
                {
                    AppHub.eventDispatcher.Dispatch(FacebookEvents.ADD_FRIENDS_COMPLETE, false);
                    Complete();
                }
            });

            // Delay is called after the request has started, and the matching Complete is made
            // inside the callbacks, so the response ends the command rather than Execute
            // returning.
            Delay();
        }
    }
}
