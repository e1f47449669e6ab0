/*
 * Decides, on each arrival at the main menu, whether an interstitial ad should be offered.
 * Initialize subscribes to four events. MAIN_MENU_INTERSTITIAL raises a game counter and marks the
 * arrival as coming from a game, MAIN_MENU_BLOCK sets a block flag, MAIN_MENU_RESET zeroes the
 * counter, and MAIN_MENU_ARRIVE answers with MAIN_MENU_AD_RESPONSE.
 */
using UnityEngine;


using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.Analytics;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Util;
using AppHub = Jalnodor.AppHub;

namespace Jalnodor.Squash.Game
{
    public class SquashAdManager
    {
        /// <summary>
        /// Never exceeds gamesPerInterstitial; once it reaches the limit, it stays there until
        /// ResetInterstitialCount runs.
        /// </summary>
        private int _insterstitialAdInvokes = 0;

        private bool isBlocked = false;
        private bool fromInGame = false;

        public SquashAdManager()
        {
        }

        public void Initialize()
        {
            AppHub.eventDispatcher.AddListener( SquashAdEvents.MAIN_MENU_INTERSTITIAL, OnInterstitialSetup );
            AppHub.eventDispatcher.AddListener( SquashAdEvents.MAIN_MENU_BLOCK, OnInterstitialBlock );
            AppHub.eventDispatcher.AddListener( SquashAdEvents.MAIN_MENU_RESET, ResetInterstitialCount );
            AppHub.eventDispatcher.AddListener( SquashAdEvents.MAIN_MENU_ARRIVE, MainMenuArrive );
        }

        private void Destroy()
        {
            AppHub.eventDispatcher.RemoveListener( SquashAdEvents.MAIN_MENU_INTERSTITIAL, OnInterstitialSetup );
            AppHub.eventDispatcher.RemoveListener( SquashAdEvents.MAIN_MENU_BLOCK, OnInterstitialBlock );
            AppHub.eventDispatcher.RemoveListener( SquashAdEvents.MAIN_MENU_RESET, ResetInterstitialCount );
            AppHub.eventDispatcher.RemoveListener( SquashAdEvents.MAIN_MENU_ARRIVE, MainMenuArrive );
        }

        public void OnInterstitialSetup(object obj)
        {
            fromInGame = true;

            if( _insterstitialAdInvokes < SquashManifest.Instance.gameSettings.gamesPerInterstitial )
            {
                _insterstitialAdInvokes++;
            }
        }

        public void OnInterstitialBlock(object obj)
        {
            // The payload must be a boxed bool; the unboxing cast throws otherwise.
            isBlocked = (bool)obj;
        }

        public void ResetInterstitialCount(object obj)
        {
            _insterstitialAdInvokes = 0;
        }

        public void MainMenuArrive(object obj)
        {
            // Both flags are cleared on every arrival, so a block covers only the next arrival.
            // For example, with gamesPerInterstitial set to 3, three game ends leave the counter
            // at 3, and the next unblocked arrival responds true; the counter stays at 3 until a
            // reset.
            if(fromInGame && !isBlocked)
            {
                bool adReady = false;
                fromInGame = false;
                isBlocked = false;

                if( _insterstitialAdInvokes >= SquashManifest.Instance.gameSettings.gamesPerInterstitial )
                {
                    adReady = true;
                }
                AppHub.eventDispatcher.Dispatch( SquashAdEvents.MAIN_MENU_AD_RESPONSE, adReady );
            }
            else
            {
                fromInGame = false;
                isBlocked = false;
                // A null response, rather than false, means either no game was played since the
                // last arrival or the arrival was blocked.
                AppHub.eventDispatcher.Dispatch( SquashAdEvents.MAIN_MENU_AD_RESPONSE, null );
            }
        }
    }
}
