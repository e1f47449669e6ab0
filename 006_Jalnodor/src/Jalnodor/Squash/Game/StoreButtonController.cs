/*
 * Configures a store button for a single CoinStoreItem on top of ButtonController. SetupButton
 * resets the sale, bonus and price widgets and chooses between the title and the quantity label.
 * SetupStoreValues then looks up the product and an optional sale product in the store front,
 * fills in quantities, prices, banner and bonus text, writes the product ids into the action data,
 * and reports the button to analytics. For nonconsumable products it listens for the
 * purchase-success event, and SetToPurchasedState shows the purchased banner and locks the button.
 * The static IsStoreButtonActive decides whether an item should be shown at all.
 */
using System;
using BELTEZA;
using BELTEZA.Catalogs;
using TMPro;
using UnityEngine;
using UnityEngine.UI;
using Squash.Services.IAP;
using Jalnodor.IAP;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Services.Localization;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.Squash.Extensions;
using Jalnodor.EventSystem;

namespace Jalnodor.Squash.Game
{
    public class StoreButtonController : ButtonController
    {
        #region Constructor + Member Variables
        /// <summary>
        /// Shows the reward amount. For nonconsumables it shows the localized product message
        /// instead.
        /// </summary>
        [SerializeField]
        private TextMeshProUGUI _BaseQuantity;
        [SerializeField]
        private TextMeshProUGUI _SaleBaseQuantity;
        [SerializeField]
        private TextMeshProUGUI _SaleQuantity;
        [SerializeField]
        private TextMeshProUGUI _BasePrice;
        [SerializeField]
        private TextMeshProUGUI _SalePriceRef;
        [SerializeField]
        private TextMeshProUGUI _SalePriceSale;
        [SerializeField]
        private LocalizedTextMeshProUGUI _SaleBannerText;

        [SerializeField]
        private GameObject _SaleQuanityObject;

        [SerializeField]
        private GameObject _SalePriceObject;

        [SerializeField]
        private SpriteSubstituter _MainIconSub;

        [SerializeField]
        private GameObject _SaleBannerGameObject;

        /// <summary>
        /// Colours come from the item's banner or from the purchased-banner config. The
        /// GradientController applies them on its next LateUpdate.
        /// </summary>
        [SerializeField]
        private GradientController _SaleBannerGradientController;
        [SerializeField]
        private TextMeshProUGUI _BonusText;

        [SerializeField]
        private GameObject _lockOverlay;

        /// <summary>
        /// Set by SetupButton when the model has a title. SetupStoreValues then leaves
        /// _BaseQuantity's text alone, so SetupButton must run first.
        /// </summary>
        private bool _setTitle = false;
        /// <summary>
        /// Reward type of a nonconsumable product. A non-empty value means the purchase listener
        /// was added, and OnDestroy removes it.
        /// </summary>
        private string _nonconsumableKey = string.Empty;

        /// <summary>
        /// Prefixed to the raw cost amount without localization. Example: an amount of 1.99 shows
        /// as "$1.99".
        /// </summary>
        private string _dollarSymbol = "$";

        #endregion


        #region Public Methods
        /// <summary>
        /// Returns false for unknown product ids. Otherwise only nonconsumables are hidden, and
        /// only when the config flag is the exact string "true". An ad-removal product is hidden
        /// for under-thirteen players when underThirteenAds is off, or once ads are already
        /// disabled. Any other nonconsumable is hidden once its reward type is an unlocked
        /// inventory asset. The method reads rewardItems[0], so the product needs at least one
        /// reward item.
        /// </summary>
        public static bool IsStoreButtonActive(CoinStoreItem item)
        {
            ProductData productData = AppHub.storeFront.GetProductForId(item.productId);
            if (productData == null)
            {
                return false;
            }

            bool isAdRemoval = productData.rewardItems[0].rewardType == "disable_ads_reward";
            if (productData.purchaseType == "nonconsumable" && SquashManifest.Instance.genericStoreConfig.removePurchasedNonconsumables == "true")
            {
                if (isAdRemoval)
                {
                    // A missing age-check key reads as 0, so a player who has never passed the
                    // check counts as under thirteen.
                    bool underThirteen = UnityEngine.PlayerPrefs.GetInt(PlayerPrefKeys.AGE_CHECK_KEY, 0) == 0;
                    bool underThirteenSetting = SquashManifest.Instance.gameSettings.underThirteenAds;
                    if (underThirteen && !underThirteenSetting)
                    {
                        return false;
                    }

                    if (AppHub.playerStorage.Profile.data.diableAdsPurchased)
                    {
                        return false;
                    }
                }
                else if (AppHub.playerStorage.Profile.data.HasUnlockInventoryAsset(productData.rewardItems[0].rewardType))
                {
                    return false;
                }
            }

            return true;
        }
        #endregion


        #region Private
        private void OnDestroy()
        {
            if (!string.IsNullOrEmpty(_nonconsumableKey))
            {
                AppHub.eventDispatcher.RemoveListener(IAPEvents.NON_CONSUMABLE_PURCHASED_SUCCESS, NonConsumablePurchased);
            }
        }

        /// <summary>
        /// Resets the widgets to a plain, non-sale state before the base setup runs. It passes
        /// false for sendDefaultAnalytic whatever the caller gave, because SetupStoreValues reports
        /// the button through DynamicStoreButtonSeen instead.
        /// </summary>
        public override void SetupButton(string buttonId, ButtonModel info,ButtonControllerBase.PerformActionDelegate actionDelegate, int visualIndexOfButton, bool sendDefaultAnalytic = true)
        {
            _SaleBannerGameObject.SetActive(false);
            _SaleQuanityObject.SetActive(false);
            _SalePriceObject.SetActive(false);
            _BonusText.transform.gameObject.SetActive(false);
            _BasePrice.transform.gameObject.SetActive(true);

            // With a title, the main icon uses ButtonIconCatalog and both quantity labels are
            // hidden. Without one, the title text is hidden and the quantity is shown.
            if (info.title != null && info.title.Length > 0)
            {
                _setTitle = true;
                if (_MainIconSub != null)
                {
                    _MainIconSub.resourceCatalog = ButtonIconCatalog.instance;
                }
                _BaseQuantity.gameObject.SetActive(false);
                _SaleBaseQuantity.gameObject.SetActive(false);
            }
            else
            {
                _setTitle = false;
                _BaseQuantity.gameObject.SetActive(true);
                if (_TitleText != null)
                {
                    _TitleText.gameObject.SetActive(false);
                }
            }

            base.SetupButton(buttonId, info, actionDelegate, visualIndexOfButton, false);
        }

        /// <summary>
        /// The base class sets lockState first. A locked result then also shows the overlay.
        /// </summary>
        protected override void SetupLockState(ButtonModel info)
        {
            base.SetupLockState(info);
            
            if (lockState == LockState.STATE_LOCKED)
            {
                LockButton();
            }
        }

        /// <summary>
        /// Returns true only when the product id resolves in the store front. It relies on
        /// SetupButton having run, because it uses buttonModel, _actionData and _setTitle.
        /// </summary>
        public bool SetupStoreValues(CoinStoreItem item)
        {
            bool isSetup = false;
            if (item == null || string.IsNullOrEmpty(item.productId))
            {
                // leave the button really basic, if we have no info
                return isSetup;
            }

            bool saleActive = false;
            string bonusText = string.Empty;
            ProductData productRef = AppHub.storeFront.GetProductForId(item.productId);
            ProductData saleRef = null;
            if (productRef != null)
            {
                // Only the first reward item and the first cost item are displayed and compared.
                RewardItem rewardRef = productRef.rewardItems[0];
                if (!_setTitle)
                {
                    _BaseQuantity.text = rewardRef.amount.ToString();
                }
                // Filled even without a sale, so the sale display and the analytics call always
                // have the base amount.
                _SaleBaseQuantity.text = rewardRef.amount.ToString();
                _BasePrice.text = _dollarSymbol + productRef.costItems[0].amount.ToString();

                if (!string.IsNullOrEmpty(item.bannerText))
                {
                    _SaleBannerGradientController.colourOne = item.bannerColourStart.StringToColor();
                    _SaleBannerGradientController.colourTwo = item.bannerColourEnd.StringToColor();
                    _SaleBannerText.stringKey = ConvertEnum.ConvertStringToEnum(item.bannerText);
                    _SaleBannerGameObject.SetActive(true);
                }

                if (!string.IsNullOrEmpty(item.productMessage))
                {
                    // productMessage has the form "KEY" or "KEY,arg", and empty entries are
                    // dropped. Example: "BONUS_KEY,20" localizes BONUS_KEY and fills its {0} with
                    // "20". Any entries after the second are ignored.
                    string[] split = item.productMessage.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                    string str = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(split[0]));
                    if (split.Length > 1)
                    {
                        str = string.Format(str, split[1]);
                    }
                    _BonusText.text = str;
                    _BonusText.transform.gameObject.SetActive(true);
                    bonusText = str;
                }

                // When there is no sale product, the action data's sale id is cleared so
                // GetActiveProductId falls back to productID.
                ProductData saleProduct = AppHub.storeFront.GetProductForId(item.saleProductId);
                if (saleProduct != null)
                {
                    saleRef = saleProduct;
                    saleActive = true;
                    SetActionProductID(item.productId, item.saleProductId);
                    RewardItem saleItem = saleProduct.rewardItems[0];
                    _SaleQuantity.text = saleItem.amount.ToString();
                    _SalePriceRef.text = _dollarSymbol + productRef.costItems[0].amount.ToString();
                    _SalePriceSale.text = _dollarSymbol + saleProduct.costItems[0].amount.ToString();
                    // Sale widgets replace the base ones only where values differ. Example: base
                    // 100 coins at 0.99 and sale 150 coins at 0.99 shows the sale quantity but
                    // keeps the single base price.
                    if (rewardRef.amount != saleItem.amount)
                    {
                        _BaseQuantity.transform.gameObject.SetActive(false);
                        _SaleQuanityObject.SetActive(true);
                    }

                    if (productRef.costItems[0].amount != saleProduct.costItems[0].amount)
                    {
                        _BasePrice.transform.gameObject.SetActive(false);
                        _SalePriceObject.SetActive(true);
                    }
                }
                else
                {
                    SetActionProductID(item.productId, string.Empty);
                }

                // For nonconsumables the quantity and bonus widgets are hidden. productMessage is
                // then used whole as one localization key, with no comma split, and shown in
                // _BaseQuantity.
                if (productRef.purchaseType == "nonconsumable")
                {
                    _nonconsumableKey = productRef.rewardItems[0].rewardType;
                    AppHub.eventDispatcher.AddListener(IAPEvents.NON_CONSUMABLE_PURCHASED_SUCCESS, NonConsumablePurchased);
                    _BaseQuantity.transform.gameObject.SetActive(false);
                    _BonusText.transform.gameObject.SetActive(false);
                    _SaleQuanityObject.SetActive(false);
                    if (!string.IsNullOrEmpty(item.productMessage))
                    {
                        _BaseQuantity.text = LocalizationManager.GetStringForKey(ConvertEnum.ConvertStringToEnum(item.productMessage));
                        _BaseQuantity.transform.gameObject.SetActive(true);
                    }
                    if (ownesProduct(productRef))
                    {
                        SetToPurchasedState();
                    }
                }

                // This local shadows the lockState field. It is mapped to the analytics condition
                // "visible", "invisible" or "locked".
                LockState lockState = buttonModel.lockButton.GetLockState();
                string unTriggerCondition = "visible";
                if (lockState == LockState.STATE_INVISIBLE)
                {
                    unTriggerCondition = "invisible";
                }
                else if(lockState == LockState.STATE_LOCKED)
                {
                    unTriggerCondition = "locked";
                }

                // With a sale, analytics receives the sale reward type and both the base and sale
                // values. Without one, the base quantity and base price are each sent twice.
                if(saleActive)
                {
                    AppHub.analyticsManager.DynamicStoreButtonSeen(_buttonId, View.Store, unTriggerCondition, _visualIndex, bonusText, buttonModel.startColour + " / " + buttonModel.endColour,
                        saleRef.rewardItems[0].rewardType, _SaleBaseQuantity.text, _SaleQuantity.text, buttonModel.mainIcon, item.bannerText, _SalePriceRef.text, _SalePriceSale.text);
                }
                else
                {
                    AppHub.analyticsManager.DynamicStoreButtonSeen(_buttonId, View.Store, unTriggerCondition, _visualIndex, bonusText, buttonModel.startColour + " / " + buttonModel.endColour,
                        productRef.rewardItems[0].rewardType, _BaseQuantity.text, _BaseQuantity.text, buttonModel.mainIcon, item.bannerText, _BasePrice.text, _BasePrice.text);
                }

                isSetup = true;
            }

            return isSetup;
        }

        /// <summary>
        /// Only ad-removal products can count as owned here, judged by the disable-ads purchase
        /// flag in the player profile.
        /// </summary>
        private bool ownesProduct(ProductData prodRef)
        {
            if (prodRef == null || prodRef.rewardItems[0].rewardType != "disable_ads_reward")
            {
                return false;
            }

            if (prodRef.rewardItems[0].rewardType == "disable_ads_reward")
            {
                return AppHub.playerStorage.Profile.data.diableAdsPurchased;
            }

            return AppHub.playerStorage.Profile.data.HasUnlockInventoryAsset(prodRef.rewardItems[0].rewardType);
        }

        /// <summary>
        /// The event payload is a ProductData. Only a purchase whose first reward type matches
        /// _nonconsumableKey changes this button, so buying a different nonconsumable leaves it
        /// alone.
        /// </summary>
        private void NonConsumablePurchased(object obj)
        {
            ProductData prodData = obj as ProductData;
            if (prodData != null && prodData.rewardItems[0].rewardType == _nonconsumableKey)
            {
                SetToPurchasedState();
            }
        }

        /// <summary>
        /// Banner colours and text come from genericStoreConfig. Setting the lockState field makes
        /// later code see the button as locked, even if no overlay is assigned.
        /// </summary>
        public void SetToPurchasedState()
        {
            _SaleBannerGradientController.colourOne = SquashManifest.Instance.genericStoreConfig.purchasedBannerStartColour.StringToColor();
            _SaleBannerGradientController.colourTwo = SquashManifest.Instance.genericStoreConfig.purchasedBannerEndColour.StringToColor();
            _SaleBannerText.stringKey = ConvertEnum.ConvertStringToEnum(SquashManifest.Instance.genericStoreConfig.purchasedBannerLocalizationKey);
            _SaleBannerGameObject.SetActive(true);
            _SaleQuanityObject.SetActive(false);
            lockState = LockState.STATE_LOCKED;
            LockButton();
        }

        /// <summary>
        /// Only overwrites keys already present in the action body and never adds new ones. A null
        /// or empty sale id is stored as an empty string.
        /// </summary>
        private void SetActionProductID(string productID, string saleProductID)
        {
            if (_actionData != null)
            {
                if (_actionData.body.ContainsKey("productID"))
                {
                    _actionData.body["productID"] = productID;
                }
                if (_actionData.body.ContainsKey("saleProductID"))
                {
                    if (string.IsNullOrEmpty(saleProductID))
                    {
                        _actionData.body["saleProductID"] = string.Empty;
                    }
                    else
                    {
                        _actionData.body["saleProductID"] = saleProductID;
                    }
                }
            }
        }

        /// <summary>
        /// A non-empty saleProductID takes precedence. Otherwise productID is returned.
        /// </summary>
        public string GetActiveProductId()
        {
            if (_actionData.body.ContainsKey("saleProductID") && !string.IsNullOrEmpty(_actionData.body["saleProductID"] as string))
            {
                return _actionData.body["saleProductID"] as string;
            }
            return _actionData.body["productID"] as string;
        }

        public void SetNewTextValue(StringEnums newEnum)
        {
            if (_TitleText != null)
            {
                _TitleText.stringKey = newEnum;
                // Forces a refresh so the new key's text shows immediately.
                _TitleText.ForceUpdateText();
            }
        }

        private void LockButton()
        {
            // Interaction is disabled only when an overlay is assigned.
            if(_lockOverlay != null)
            {
                _lockOverlay.SetActive(true);
                button.interactable = false;
            }
        }
        #endregion
    }
}
