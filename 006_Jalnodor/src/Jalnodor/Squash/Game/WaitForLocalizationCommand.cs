/*
 * Makes sure a language is loaded before the command sequence continues. If one is already loaded,
 * it returns at once without Delay. Otherwise it subscribes one handler to both success and
 * failure, sets the base URL from the active CDN config and starts loading. The handler
 * unsubscribes from both events, raises a game-server error if no language is loaded yet, and
 * completes in either case.
 */
using Jalnodor.EventSystem;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.GameServer;

namespace Jalnodor.Squash.Game
{    
    public class WaitForLocalizationCommand : Command
    {        
        public WaitForLocalizationCommand()
        {
        }

        public override void Execute(object param)
        {
            if (LocalizationManager.hasLoadedALanguage)
            {
                return;
            }

            Delay();
            // Routing both outcomes to one handler means the command finishes whether the download
            // succeeds or fails.
            LocalizationManager.OnLanguageUpdatedComplete += OnLocalizationInstanceUpdate;
            LocalizationManager.OnLanguageDownloadFailed += OnLocalizationInstanceUpdate;
            LocalizationManager.SetBaseURL(SquashManifest.Instance.gameConfigs.GetActiveCDNConfig().baseUrl);
            LocalizationManager.LoadLanguage();
        }

        void OnLocalizationInstanceUpdate()
        {            
			LocalizationManager.OnLanguageUpdatedComplete -= OnLocalizationInstanceUpdate;
			LocalizationManager.OnLanguageDownloadFailed -= OnLocalizationInstanceUpdate;
            
            if (!LocalizationManager.hasLoadedALanguage)
            {
                AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR);
            }

            Complete();
        }
    }
}
