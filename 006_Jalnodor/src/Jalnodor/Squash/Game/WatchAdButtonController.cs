/*
 * Store button for watching an ad. Callers set whether an ad is available, which swaps the
 * localized button text and is reported back by GetIsAvailable. They also set the reward values,
 * which show either a single base amount or a base-and-sale pair.
 */
using UnityEngine;
using TMPro;
using BELTEZA.Catalogs;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    public class WatchAdButtonController : ButtonController
    {
        private const StringEnums _adAvailable = StringEnums.NEC_WATCHVIDEO;
        private const StringEnums _noAdAvailable = StringEnums.NEC_NOADSAVAILABLE;

        [SerializeField]
        private TextMeshProUGUI _BaseReward;

        [SerializeField]
        private TextMeshProUGUI _SaleBaseReward;

        [SerializeField]
        private TextMeshProUGUI _SaleReward;

        [SerializeField]
        private LocalizedTextMeshProUGUI _WatchAdText;

        [SerializeField]
        private SpriteSubstituter _LeftSubIcon;

        /// <summary>
        /// False until SetAvailableText is first called.
        /// </summary>
        private bool isAdAvailable;

        /// <summary>
        /// Passes false for sendDefaultAnalytic whatever the caller gave.
        /// </summary>
        public override void SetupButton(string buttonId, ButtonModel info, PerformActionDelegate actionDelegate, int visualIndexOfButton, bool sendDefaultAnalytic = true)
        {
            base.SetupButton(buttonId, info, actionDelegate, visualIndexOfButton, false);
        }

        public void SetAvailableText(bool available)
        {
            if(available)
            {
                _WatchAdText.stringKey = StringEnums.NEC_WATCHVIDEO;
            }
            else
            {
                _WatchAdText.stringKey = StringEnums.NEC_NOADSAVAILABLE;
            }
            isAdAvailable = available;
        }

        public void SetValueText(long baseValue, long saleValue)
        {
            // A sale value of 0 means no sale. Example: base 50 and sale 0 shows only "50", while
            // base 50 and sale 75 shows both amounts.
            if (saleValue == 0)
            {
                _BaseReward.text = baseValue.ToString();
                _BaseReward.gameObject.SetActive(true);
                _SaleBaseReward.gameObject.SetActive(false);
                _SaleReward.gameObject.SetActive(false);
            }
            else
            {
                _BaseReward.gameObject.SetActive(false);
                _SaleBaseReward.text = baseValue.ToString();
                _SaleBaseReward.gameObject.SetActive(true);
                _SaleReward.text = saleValue.ToString();
                _SaleReward.gameObject.SetActive(true);
            }
            // Re-renders the localized watch text so a key set by SetAvailableText takes effect.
            _WatchAdText.ForceUpdateText();
        }

        public bool GetIsAvailable()
        {
            return isAdAvailable;
        }
    }
}
