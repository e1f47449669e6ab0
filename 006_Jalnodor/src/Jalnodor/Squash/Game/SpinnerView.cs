/*
 * Holds ad placement key strings in the global namespace, and a spinner overlay whose dark
 * background fades in when shown. SpinnerEvents.HIDE removes the view; HIDE_BACKGROUND clears only
 * the background at once and unsubscribes itself.
 */
using UnityEngine;
using Jalnodor.Squash.Services.ViewManager;
using DG.Tweening;
using UnityEngine.UI;
/// <summary>
/// REWARD_VIDEO_ADS is the placement NotEnoughCoinsView passes when it requests a rewarded video;
/// INTERSTITIAL_ADS and UPSIGHT_FIRST_RETURN share one value.
/// </summary>
public class AdPlacementKeys
{
    public static string INTERSTITIAL_ADS = "main_menu";
    public static string REWARD_VIDEO_ADS = "rewarded_video";
    public static string UPSIGHT_FIRST_LAUNCH = "open";
    public static string UPSIGHT_FIRST_RETURN = "main_menu";
    public static string LAUNCH_MORE_FUN = "launch_more_fun";
}
namespace Jalnodor.Squash.Game
{
    public class SpinnerView : Jalnodor.Squash.Services.ViewManager.SquashView
    {
        public Image backgroundImage;
        /// <summary>
        /// Given on a 0–255 scale and divided by 255 for the colour, so 190 gives an alpha of about
        /// 0.745.
        /// </summary>
        public float backgroundAlpha = 190;

        protected override void BeginTransitionIn()
        {
            base.BeginTransitionIn();
            backgroundImage.color = new Color(0, 0, 0, 0);
            backgroundImage.DOColor(new Color(0, 0, 0, backgroundAlpha / 255f), 0.4f);
            AppHub.eventDispatcher.AddListener(SpinnerEvents.HIDE, HideSpinner);
            AppHub.eventDispatcher.AddListener(SpinnerEvents.HIDE_BACKGROUND, HideSpinnerBackground);
        }

        public void HideSpinner(object obj)
        {
            AppHub.viewManager.RemoveView(View.Spinner);
        }

        public void HideSpinnerBackground(object obj)
        {
            // Running fade tweens on the image are killed first; otherwise the fade-in would keep
            // raising the alpha after it was cleared.
            var tweens = DOTween.TweensByTarget(backgroundImage);
            if (tweens != null)
            {
                foreach (Tween tween in tweens)
                {
                    tween.Kill();
                }
            }
            backgroundImage.color = new Color(0, 0, 0, 0);
            AppHub.eventDispatcher.RemoveListener(SpinnerEvents.HIDE_BACKGROUND, HideSpinnerBackground);
        }

        protected override void BeginTransitionOut()
        {
            base.BeginTransitionOut();
            AppHub.eventDispatcher.RemoveListener(SpinnerEvents.HIDE, HideSpinner);
            backgroundImage.DOColor(new Color(0, 0, 0, 0), 0.4f);
            // Removed here as well, because HIDE_BACKGROUND may never have fired while the spinner
            // was up.
            AppHub.eventDispatcher.RemoveListener(SpinnerEvents.HIDE_BACKGROUND, HideSpinnerBackground);
        }
    }
}
