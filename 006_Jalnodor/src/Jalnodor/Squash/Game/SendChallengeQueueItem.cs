/*
 * Queue item that sends a challenge message to the given recipients through the game server and,
 * when the server replies, records analytics and reports the reply's success to the queue.
 */
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Responses;
using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.ViewManager;
using System.Collections.Generic;

namespace Jalnodor.Squash.Game
{
    public class SendChallengeQueueItem : AsynchronousQueueItem
    {
        private List<string> recipients;
        private ChallengeMessageModel data;

        //------------------------------------------------------------------
        public SendChallengeQueueItem(List<string> recipients, ChallengeMessageModel data)
        {
            this.recipients = recipients;
            this.data = data;
        }

        //------------------------------------------------------------------
        public override void Execute()
        {
            GameServerService.SendMessage("default", recipients, data, MessageActions.Challenge, OnSendMessageComplete);
            // Logged as soon as the send is requested, tagged with whichever view is on the main
            // layer, before the server has replied.
            AppHub.analyticsManager.MessageSent(AppHub.viewManager.GetViewOnLayer(Services.ViewManager.Layer.Main).ToString(), MessageActions.Challenge);
        }

        //-------------------------------------------------------------------
        private void OnSendMessageComplete(SendMessageResponse response)
        {
            AppHub.analyticsManager.ChallengeSent(SquashAnalytics.CHALLENGE_SOURCE_SEND_TO_FRIEND, data.matchID, 2, recipients.ToString());
            // The whole response goes along as error data so the queue owner can build an error
            // view from it on failure.
            OnComplete(response.success, response);
        }
    }
}
