/*
 * When executed, decides whether the player's earlier rating answer should be cleared so the rate
 * prompt can appear again. It reads the rate version stored in the profile and on the device and
 * compares them with the running bundle version through CompareVersions. A reset clears the rated
 * flags, saves the profile and sets the wins tally in PlayerPrefs to zero.
 */
using Jalnodor.EventSystem;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Util;
using System;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class RateMeResetCommand : Command
    {
        /// <summary>
        /// Return codes of CompareVersions: VERSION1_NEWER (-1) when the first argument is higher,
        /// and VERSION2_NEWER (1) when the second is higher or a part fails to parse.
        /// </summary>
        private const int EQUAL = 0;
        private const int VERSION1_NEWER = -1;
        private const int VERSION2_NEWER = 1;
        public RateMeResetCommand()
        {
        }

        public override void Execute(object param)
        {
            // Nothing is done if the player has not rated or no rate version is stored.
            if (AppHub.playerStorage.Profile.data.hasRated == false || AppHub.playerStorage.Profile.data.versionOfRate == string.Empty)
            {
                return;
            }
            string[] thisVersionItems = OnCheckForForceUpdateCommand.VersionSubstring(CurrentBundleVersion.version).Split('.');
            string[] storedVersionItems = OnCheckForForceUpdateCommand.VersionSubstring(AppHub.playerStorage.Profile.data.versionOfRate).Split('.');
            // Different part counts, e.g. "1.2" against "1.2.3", clear only the profile and device
            // flags, without the save or tally reset.
            if (storedVersionItems.Length != thisVersionItems.Length)
            {
                AppHub.playerStorage.Profile.data.hasRated = false;
                UtilFunctions.SetRatedOnThisDevice(false);
            }
            else
            {
                if(string.IsNullOrEmpty(UtilFunctions.VersionOfRateLocalStorage))
                {
                    // if locally we have no version
                    // and the binary is newer than the uploaded profile's version, reset the rate popup, to begin anew
                    if (CompareVersions(AppHub.playerStorage.Profile.data.versionOfRate, CurrentBundleVersion.version) == VERSION2_NEWER)
                    {
                        ResetAllRateTrackingData();
                    }   
                    return;
                }
                // The newer of the profile and device versions decides which one is compared
                // against the running bundle; when they are equal the profile version is used.
                switch (CompareVersions(AppHub.playerStorage.Profile.data.versionOfRate, UtilFunctions.VersionOfRateLocalStorage))
                {
                    case EQUAL:
                    case VERSION1_NEWER:
                        if(CompareVersions(AppHub.playerStorage.Profile.data.versionOfRate,CurrentBundleVersion.version) == VERSION2_NEWER)
                        {
                            ResetAllRateTrackingData();
                        }
                        break;
                    case VERSION2_NEWER:
                        if (CompareVersions(UtilFunctions.VersionOfRateLocalStorage, CurrentBundleVersion.version) == VERSION2_NEWER)
                        {
                            ResetAllRateTrackingData();
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Clears the profile and device rated flags, saves the profile and sets the wins tally to
        /// 0.
        /// </summary>
        private void ResetAllRateTrackingData()
        {
            AppHub.playerStorage.Profile.data.hasRated = false;
            UtilFunctions.SetRatedOnThisDevice(false);
            AppHub.playerStorage.Profile.SaveBulkStorage();
            PlayerPrefs.SetInt(PlayerPrefKeys.RATE_ME_WINS_TALLY, 0);
        }

        /// <summary>
        /// Compares the dot-separated parts left to right as integers, walking version1's parts.
        /// Example: "1.2.3" against "1.3.0" has 1 equal to 1, then 2 &lt; 3, so it returns
        /// VERSION2_NEWER. A part that fails to parse, or a part missing from version2 (the index
        /// error is caught), also gives VERSION2_NEWER; extra parts in version2 are ignored.
        /// </summary>
        public int CompareVersions(string version1, string version2)
        {
            string[] values1 = version1.Split('.');
            string[] values2 = version2.Split('.');

            for (int i = 0; i < values1.Length; i++)
            {
                int v1 = 0;
                int v2 = 0;

                try
                {
                    v1 = int.Parse(values1[i]);
                }
                catch (Exception error)
                {
                    return VERSION2_NEWER;
                }
                try
                {
                    v2 = int.Parse(values2[i]);
                }
                catch (Exception error)
                {
                    return VERSION2_NEWER;
                }

                if (v1 == v2)
                {
                    continue;
                }
                else if (v1 > v2)
                {
                    return VERSION1_NEWER;
                }
                else if (v1 < v2)
                {
                    return VERSION2_NEWER;
                }
            }

            return EQUAL;
        }
    }
}
