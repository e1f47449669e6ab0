/*
 * Opens a URL taken from the action dictionary under the "url" key, after filling its placeholders
 * with user and device details.
 */
using UnityEngine;

using System.Collections.Generic;

using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.GameServer.Services;
using Jalnodor.Libraries.Magic;
using Jalnodor.Player;
using Jalnodor.Squash.Services.GameServer;
using Jalnodor.Squash.Services.ViewManager;
using AppHub = Jalnodor.AppHub;
using Jalnodor.Squash;

namespace Jalnodor.Squash.Game
{
    public class URLActionCommand : Command
    {
        public URLActionCommand() : base()
        {
        }

        private static string _urlKey = "url";
        public override void Execute(object param)
        {
            Dictionary<string, object> localParam = param as Dictionary<string, object>;

            if (localParam.ContainsKey(_urlKey))
            {
                string url = localParam[_urlKey] as string;
                // A missing key, a non-string value or an empty string opens nothing.
                if (!string.IsNullOrEmpty(url))
                {
                    // The value is treated as a string.Format template: {0} is the user id, {1}
                    // the operating system, {2} the device model, {3} the country code, {4} the
                    // device unique identifier and {5} the player name. A template without
                    // placeholders passes through unchanged, while braces that do not form a valid
                    // placeholder make Format throw a FormatException.
                    url = string.Format(url, UserDataModel.instance.userId,
                                                    SystemInfo.operatingSystem,
                                                    SystemInfo.deviceModel,
                                                    NativeUtilities.GetCounrtyCode(),
                                                    SystemInfo.deviceUniqueIdentifier,
                                                    AppHub.playerStorage.Profile.data.playerName);

                    Application.OpenURL(url);
                }
            }
        }
    }
}
