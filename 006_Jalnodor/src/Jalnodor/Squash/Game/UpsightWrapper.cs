using Jalnodor.Squash;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    /// <summary>
    /// A thin wrapper over the Upsight SDK calls.
    /// </summary>
    public class UpsightWrapper
    {
        public UpsightWrapper()
        {}

        public void Initialize()
        {
            // Initialize the Upsight platform.
            Upsight.init("YOUR_UPSIGHT_API_SECRET",
                         "YOUR_UPSIGHT_PUBLIC_API_KEY",
                         "YOUR_GOOGLE_SENDER_ID");
            
            // Mark the opt-out for the app if the player is under 13
            if (PlayerPrefs.HasKey(PlayerPrefKeys.AGE_CHECK_KEY))
            {
                // An age-check value of 0 means under thirteen, so the player is opted out.
                if (PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY) == 0)
                {
                    SetOptOutStatus(true);
                }
                else
                {
                    SetOptOutStatus(false);
                }
            }
            else
            {
                // make sure default state is off
                SetOptOutStatus(true);
            }
        }

        public void SetOptOutStatus(bool optOut)
        {
            // opt out of Upsight
            Upsight.setOptOutStatus(optOut);
        }

        public void Open()
        {
            // Report an app open to Upsight
            Upsight.requestAppOpen();
        }

		/// <summary>
		/// Triggers the placement to show a full-screen ad/cross-promo.
		/// </summary>
        public void TriggerPlacement(string placementId)
        {
			// Requests content for the given placement.
			Upsight.sendContentRequest(placementId, false, true);
        }
    }
}
