/*
 * Waits for a manifest update check and then configures the game server from it. On error it
 * dispatches a game-server error. If a manifest is present, it clears wasSessionTimeout and
 * initializes the game server service from the active configuration. The command completes in all
 * cases.
 */
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Services;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.GameServer;

namespace Jalnodor.Squash.Game
{    
    public class WaitForManifestCommand : Command
    {        
        public static bool wasSessionTimeout = false;

        public WaitForManifestCommand()
        {

        }

        public override void Execute(object param)
        {
            Delay();
            // Subscribing before CheckForUpdate means a result raised during that call is still
            // received.
            SquashManifest.onManifestInstanceUpdate += OnManifestInstanceUpdate;
            Jalnodor.Libraries.Magic.Manifest.Instance.CheckForUpdate();
        }

        void SetupGameServerService()
        {
            // If the active configuration key differs from the service's key, the service is
            // marked for reinitialization and localization is reset, so a configuration switch
            // reloads both.
            if (GameServerService.GetGameConfigKey() != SquashManifest.Instance.gameConfigs.activeConfigurationKey)
            {
                GameServerService.RequireReinitialize();
                LocalizationManager.Reset();
            }

            GameServerConfiguration gameServerConfig = SquashManifest.Instance.gameConfigs.GetActiveConfiguration().gameServerConfig;

            GameServerService.Initialize(new GameServerConfig(
                gameServerConfig.baseUrl,
                gameServerConfig.key,
                gameServerConfig.secret,
                gameServerConfig.numberOfRetries,
                gameServerConfig.timeoutPerRequest,
                "0",
                SquashManifest.Instance.gameConfigs.activeConfigurationKey));
        }

        void OnManifestInstanceUpdate(SquashManifest manifest, bool error, string errorReason, bool manifestChanged)
        {
            // Unsubscribed first so this handler runs once per execution.
            SquashManifest.onManifestInstanceUpdate -= OnManifestInstanceUpdate;
            if (error)
            {
                AppHub.eventDispatcher.Dispatch(GameServerEvents.ERROR);
            }
            else if (Jalnodor.Libraries.Magic.Manifest.Instance.hasManifest)
            {
                wasSessionTimeout = false;
                SetupGameServerService();
            }

            // With no error but no manifest, neither branch runs and the command completes without
            // initializing the service.
            Complete();
        }
    }
}
