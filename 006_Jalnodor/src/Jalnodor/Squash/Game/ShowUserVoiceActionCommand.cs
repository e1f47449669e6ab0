/*
 * Logs that UserVoice was opened, tagged with the view currently on the windowed layer, then
 * presents the UserVoice interface after a 0.1-second wait. Delay keeps the action open until the
 * coroutine calls Complete after presenting it.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

using Jalnodor;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using AppHub = Jalnodor.AppHub;
using Jalnodor.Http.Utils;

namespace Jalnodor.Squash.Game
{
    public class ShowUserVoiceActionCommand : MutuallyExclusiveAction
    {
        public ShowUserVoiceActionCommand() : base(){}

        protected override void PerformAction (object param)
        {
            AppHub.analyticsManager.UserVoiceOpened( AppHub.viewManager.GetViewOnLayer( LayerIndex.WINDOWED_LAYER ).ToString() );

            Delay();

            CoroutineRunner.StartCoroutine( ShowMoreFunAfterSmallDelay() );
        }
        private IEnumerator ShowMoreFunAfterSmallDelay()
        {
            yield return new WaitForSeconds( 0.1f );
            UserVoice.PresentInterface();
            Complete();
        }
    }
}
