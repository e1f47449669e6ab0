// Stand-in for the MoreFun ad API (interstitial and rewarded-video ads), written from the project's
// calls to it. No ad is ever available: a show request is reported to the listener as failed, and
// every call is logged.
using UnityEngine;

namespace Jalnodor.Libraries.Magic.MoreFunAdAPI
{
    public enum MoreFunAdAPISkipReason
    {
    }

    /// <summary>The callbacks an ad request reports to; the one in MoreFunAdAPI.listener gets them.</summary>
    public interface IMoreFunAdAPIListener
    {
        void OnAdLoaded();
        void OnAdFailedToLoad();
        void OnAdShown();
        void OnAdDismissed();
        void OnAdClicked();
        void OnAdSkipped(MoreFunAdAPISkipReason reason);
        void OnRewardedVideoAdLoaded();
        void OnRewardedVideoAdFailedToLoad();
        void OnRewardedVideoAdFailedToPlay();
        void OnRewardedVideoAdShown();
        void OnRewardedVideoAdDismissed();
        void OnRewardedVideoAdClicked();
        void OnRewardedVideoAdWillLeaveApplication();
        void OnRewardedVideoAdShouldReward();
        void OnRewardedVideoAdSkipped(MoreFunAdAPISkipReason reason);
    }

    public static class MoreFunAdAPI
    {
        private static IMoreFunAdAPIListener _listener;

        public static IMoreFunAdAPIListener listener
        {
            get { return _listener; }
            set
            {
                Debug.Log("MoreFunAdAPI: listener set to " + value);
                _listener = value;
            }
        }

        /// <summary>Whether an interstitial is ready: never.</summary>
        public static bool adReady
        {
            get
            {
                Debug.Log("MoreFunAdAPI: adReady -> false");
                return false;
            }
        }

        /// <summary>Whether a rewarded video is ready: never.</summary>
        public static bool rewardedVideoAdReady
        {
            get
            {
                Debug.Log("MoreFunAdAPI: rewardedVideoAdReady -> false");
                return false;
            }
        }

        public static void ShowAd(string placement)
        {
            Debug.Log("MoreFunAdAPI: ShowAd(" + placement + "): no ad available");
            if (_listener != null)
            {
                _listener.OnAdFailedToLoad();
            }
        }

        public static void ShowRewardedVideoAd(string placement)
        {
            Debug.Log("MoreFunAdAPI: ShowRewardedVideoAd(" + placement + "): no ad available");
            if (_listener != null)
            {
                _listener.OnRewardedVideoAdFailedToPlay();
            }
        }
    }
}
