/*
 * Reads a placement name from the action dictionary under the "placement" key and passes it to the
 * Upsight wrapper to trigger that placement.
 */
using System.Collections.Generic;

using Jalnodor;
using Jalnodor.EventSystem;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.ViewManager;
using AppHub = Jalnodor.AppHub;

namespace Jalnodor.Squash.Game
{
    public class TriggerUpsightPlacement : Command
    {
        public TriggerUpsightPlacement() : base()
        {
        }

        private static string _placementKey = "placement";
        public override void Execute(object param)
        {
            Dictionary<string, object> localParam = param as Dictionary<string, object>;

            if (localParam.ContainsKey(_placementKey))
            {
                string placement = localParam[_placementKey] as string;
                // A missing key, a non-string value or an empty string triggers nothing; a
                // non-dictionary param makes ContainsKey throw.
                if (!string.IsNullOrEmpty(placement))
                {
                    AppHub.upsightWrapper.TriggerPlacement(placement);
                }
            }
        }
    }
}
