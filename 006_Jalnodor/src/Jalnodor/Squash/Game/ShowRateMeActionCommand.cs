/*
 * Decides whether to show a rating prompt after checking earlier ratings, the player's level and a
 * stored win tally. When a prompt is shown, it also blocks the next main-menu interstitial. The
 * age check result in PlayerPrefs chooses which of two prompt views is queued.
 */
using UnityEngine;

using Jalnodor;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Util;
using AppHub = Jalnodor.AppHub;

namespace Jalnodor.Squash.Game
{
    public class ShowRateMeActionCommand : MutuallyExclusiveAction
    {
        public ShowRateMeActionCommand() : base()
        {
        }

        protected override void PerformAction (object param)
        {
            bool deviceForbidsRatingAttempts = UtilFunctions.HasRatedOnThisDevice();
            // Any of the three conditions ends the action without a prompt; only the device-level
            // flag also saves the rated data.
            if( deviceForbidsRatingAttempts || AppHub.playerStorage.Profile.data.hasRated || WelcomeScreenConfig.RATE_ME_OPENED_THIS_SESSION )
            {
                if (deviceForbidsRatingAttempts)
                {
                    RateMeView.SaveRatedData();
                }
                return;
            }

            int minLevel = SquashManifest.Instance.welcomeConfig.rateDialogMinLevel;
            int minWins = SquashManifest.Instance.welcomeConfig.rateDialogMinWins;

            int wins = 0;
            // A missing tally counts as zero wins, so it passes only when rateDialogMinWins is 0
            // or less.
            if( PlayerPrefs.HasKey( PlayerPrefKeys.RATE_ME_WINS_TALLY ) )
            {
                wins = PlayerPrefs.GetInt( PlayerPrefKeys.RATE_ME_WINS_TALLY );
            }

            if( AppHub.playerStorage.Experience.GetItemAmount( ExperienceType.LEVEL ) >= minLevel && wins >= minWins )
            {
                // A stored 0, which is also the default when no age check was saved, queues
                // RateMeScreen; 1 queues EnjoyGameScreen.
                if( PlayerPrefs.GetInt( PlayerPrefKeys.AGE_CHECK_KEY, 0 ) == 0 )
                {
                    AppHub.viewManager.EnqueuePreDisplayView( View.RateMeScreen );
                }
                else
                {
                    AppHub.viewManager.EnqueuePreDisplayView( View.EnjoyGameScreen );
                }
                AppHub.eventDispatcher.Dispatch( SquashAdEvents.MAIN_MENU_BLOCK, true );
            }
        }
    }
}
