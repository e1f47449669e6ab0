/*
 * Dispatches FORCE_UPDATE_NEEDED when the build is older than the manifest's minimum version. A
 * null manifest forces the update outright, while a null bundle version, force-update section or
 * minimum version skips the check. Both versions are cut at the first underscore and split on
 * dots.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using System;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class OnCheckForForceUpdateCommand : Command
    {
        public override void Execute(object param)
        {
            if (SquashManifest.Instance == null)
            {
                AppHub.eventDispatcher.Dispatch(BaseEvents.FORCE_UPDATE_NEEDED);
                return;
            }

            if (CurrentBundleVersion.version == null) return;
            if (SquashManifest.Instance.forceUpdate == null) return;
            if (SquashManifest.Instance.forceUpdate.minimumVersion == null) return;

            string[] bundleVersions = VersionSubstring(CurrentBundleVersion.version).Split('.');
            string[] minVersions = VersionSubstring(SquashManifest.Instance.forceUpdate.minimumVersion).Split('.');

            if (bundleVersions == null || minVersions == null) return;

            // Different part counts, such as 3.10 against 3.10.0, count as outdated, but only
            // outside debug builds.
            if (bundleVersions.Length != minVersions.Length)
            {

                if (!Debug.isDebugBuild)
                    AppHub.eventDispatcher.Dispatch(BaseEvents.FORCE_UPDATE_NEEDED);

                return;
            }

            // The first differing part decides: 3.10.0 against 3.9.5 stops at 10 > 9 without
            // dispatching, 3.8.9 against 3.9.0 dispatches, and equal versions dispatch nothing; a
            // non-numeric part makes Int32.Parse throw.
            for (int i = 0; i < minVersions.Length; i++)
            {
                if (Int32.Parse(bundleVersions[i]) > Int32.Parse(minVersions[i]))
                {
                    break; //Client is good
                }

                if (Int32.Parse(minVersions[i]) > Int32.Parse(bundleVersions[i]))
                {
                    AppHub.eventDispatcher.Dispatch(BaseEvents.FORCE_UPDATE_NEEDED);
                    break;// prevent force update spam
                }
            }
        }

        public static string VersionSubstring(string fullBundleVersion)
        {
            //Example: "3.10.0_Santaz_Grotto" 
            if (fullBundleVersion.IndexOf('_') == -1)
            {
                return fullBundleVersion;
            }
            return fullBundleVersion.Substring(0, fullBundleVersion.IndexOf('_'));
        }
    }
}
