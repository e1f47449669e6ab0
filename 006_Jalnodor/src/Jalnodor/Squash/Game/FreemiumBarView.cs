/*
 * Drives the top bar that shows the player's coin count, a refill countdown, a store sale badge,
 * the unread mail count, and profile, store and inbox buttons. Awake subscribes to dispatcher
 * events and OnDestroy removes the same set. Inventory syncs refresh the coins, FreemiumModel's
 * REFILL_SETCOUNTDOWN_TIMER sets the countdown, and SET_STATE slides the bar between two
 * positions. Listeners are added in Awake but both positions are recorded in Start, so the slide
 * targets only hold real values once Start has run. When the countdown elapses, the view asks
 * FreemiumModel to update the refill, and the model sends a new countdown back.
 */
using System;
using Jalnodor.EventSystem;
using Jalnodor.IAP;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Player;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;
using Squash.Services.IAP;
using TMPro;
using DG.Tweening;
using Jalnodor.Squash;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Jalnodor.Squash.Game
{
    public class FreemiumBarView : SquashView
    {
        [SerializeField]
        private GameObject _avatarViewContainer;
        [SerializeField]
        private GameObject _avatarViewPrefab;
        [SerializeField] TextMeshProUGUI _dynamicCoinLabel;

        [SerializeField] GameObject _storeSaleIcon;

        [SerializeField]
        public TimerView _refillTimerView;
        [SerializeField]
        public TextMeshProUGUI _refillLabel;
        [SerializeField]
        private GameObject _mailNotificationIcon;
        [SerializeField]
        private TextMeshProUGUI _mailNotificationText;
        /// <summary>
        /// Upper bound of the shown mail count; larger counts display as this value.
        /// </summary>
        [SerializeField]
        private int _maxMailCount = 99;

        [SerializeField]
        private GameObject _profileButtonDownObj;
        [SerializeField]
        private GameObject _messageButtonDownObj;
        [SerializeField]
        private GameObject _storeButtonDownObj;

        /// <summary>
        /// This instance's current position state; the static state mirrors it for code without a
        /// reference to the view, such as RefillOccured.
        /// </summary>
        FreemiumBarState _state;
        public static FreemiumBarState state;
        /// <summary>
        /// Fraction of the bar's own height used in Start when computing the off-screen y.
        /// </summary>
        [SerializeField]
        float _offScreenPercent = 0.4f;

        /// <summary>
        /// Index 0 holds the on-screen local position and index 1 the off-screen one, both filled
        /// in Start.
        /// </summary>
        private UnityEngine.Vector3[] _statePositions = new UnityEngine.Vector3[2];

        /// <summary>
        /// Store name that HandleOnStoreStateChanged matches; updateSaleIcon queries the same name
        /// as a literal.
        /// </summary>
        private string _freemiumBarStore = "coin_store";

        /// <summary>
        /// Gates the three GUI click handlers; set through FREEMIUM_BUTTON_ENABLED and set to true
        /// again in Start.
        /// </summary>
        private bool _isButtonEnabled = true;
        [SerializeField]
        private Ease _entryAnimationEase = Ease.OutQuad;
        /// <summary>
        /// Passed to AddView by each button so the opened view knows where to return; it means the
        /// main menu with no input data until SET_RETURN_VIEW_WITH_DATA replaces it.
        /// </summary>
        private ViewReturnAndInputData _returnViewWithData = new ViewReturnAndInputData(Jalnodor.Squash.Services.ViewManager.View.MainMenu, null);

        public void Awake()
        {
            SetupEvents(true);
            UpdateCoinLabel();

            // The timer view starts on the manifest's tempStoreButtonConfig, which FreemiumModel
            // also uses as its countdown model. TimerStateChange is registered so that an elapsed
            // countdown triggers a refill update.
            _refillTimerView.SetupTimer(SquashManifest.Instance.tempStoreButtonConfig);
            _refillTimerView.timerModel.SetTimerStateChangeDelegate(TimerStateChange, true);

            UpdateMailStatus();
        }

        public void Start()
        {
            var container = GetComponent<UnityEngine.RectTransform>();

            _statePositions[0] = container.localPosition;
            var localPos = container.localPosition;
            // Off-screen y is the layer height minus the on-screen y, less a share of the bar's
            // own height; a layer height of 1000, a y of 400, a bar height of 100 and 0.4 give 600
            // - 40 = 560.
            localPos.y = (GetHeightOfLayer() - localPos.y) - container.GetHeight() * _offScreenPercent;
            _statePositions[1] = localPos;

            UnityEngine.GameObject avatarInstance = UnityEngine.GameObject.Instantiate(_avatarViewPrefab);
            // Parenting with worldPositionStays false keeps the prefab's local layout, then
            // position and scale are reset so the avatar sits at the container's origin at unit
            // scale.
            avatarInstance.transform.SetParent(_avatarViewContainer.gameObject.transform, false);
            avatarInstance.transform.localPosition = new UnityEngine.Vector3(0, 0, 0);
            avatarInstance.transform.localScale = UnityEngine.Vector3.one;

            AvatarView avatar = avatarInstance.GetComponentInChildren<AvatarView>();
            // Shows the signed-in user's avatar without its name label.
            avatar.SetPlayerIdentifier(UserDataModel.instance.userId);
            avatar.setNameActive(false);

            // The bar starts hidden: x and z are zeroed and y takes the off-screen value, matching
            // the OFF_SCREEN state set next.
            transform.localPosition = new UnityEngine.Vector3(0, _statePositions[1].y, 0);
 
            _state = FreemiumBarState.OFF_SCREEN;
            state = _state;

            updateSaleIcon();
            // Buttons are enabled at start, overriding any FREEMIUM_BUTTON_ENABLED value received
            // after Awake.
            SetFreemiumButtons(true);
        }

        public void OnDestroy()
        {
            // Removes the listeners and timer delegate added in Awake; the same method groups must
            // be passed for each removal to match its registration.
            SetupEvents(false);
            _refillTimerView.timerModel.SetTimerStateChangeDelegate(TimerStateChange, false);
        }

        /// <summary>
        /// A true argument adds and a false argument removes the same twelve listeners; the two
        /// lists must stay in step, or a destroyed view keeps receiving events.
        /// </summary>
        private void SetupEvents(bool init)
        {
            if (init)
            {
                AppHub.eventDispatcher.AddListener(FreemiumEvents.REFILL_AWARD, RefillOccured);
                AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, OnInventorySyncSuccess);
                AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_INVENTORY_SUCCESS, OnInventorySyncSuccess);
                AppHub.eventDispatcher.AddListener(FreemiumEvents.REFILL_SETCOUNTDOWN_TIMER, OnSetRefillTimer);
                AppHub.eventDispatcher.AddListener(FreemiumEvents.SET_STATE, OnSetState);
                AppHub.eventDispatcher.AddListener(MessagingEvents.MESSAGES_REFRESHED, OnReceivedNewMessages);
                AppHub.eventDispatcher.AddListener(MenuEvents.FORCE_UPDATE_SHOW, OnForceUpdate);
                AppHub.eventDispatcher.AddListener(MenuEvents.FREEMIUM_BUTTON_ENABLED, SetFreemiumButtons);
                AppHub.eventDispatcher.AddListener(FreemiumEvents.ACTIVATE_PROFILE_BUTTON, OnActivateProfileButton);
                AppHub.eventDispatcher.AddListener(FreemiumEvents.ACTIVATE_MESSAGE_BUTTON, OnActivateMessageButton);
                AppHub.eventDispatcher.AddListener(FreemiumEvents.ACTIVATE_STORE_BUTTON, OnActivateStoreButton);
                AppHub.eventDispatcher.AddListener(FreemiumEvents.SET_RETURN_VIEW_WITH_DATA, OnSetReturnViewWithData);
            }
            else
            {
                AppHub.eventDispatcher.RemoveListener(FreemiumEvents.REFILL_AWARD, RefillOccured);
                AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, OnInventorySyncSuccess);
                AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.SYNC_INVENTORY_SUCCESS, OnInventorySyncSuccess);
                AppHub.eventDispatcher.RemoveListener(FreemiumEvents.REFILL_SETCOUNTDOWN_TIMER, OnSetRefillTimer);
                AppHub.eventDispatcher.RemoveListener(FreemiumEvents.SET_STATE, OnSetState);
                AppHub.eventDispatcher.RemoveListener(MessagingEvents.MESSAGES_REFRESHED, OnReceivedNewMessages);
                AppHub.eventDispatcher.RemoveListener(MenuEvents.FORCE_UPDATE_SHOW, OnForceUpdate);
                AppHub.eventDispatcher.RemoveListener(MenuEvents.FREEMIUM_BUTTON_ENABLED, SetFreemiumButtons);
                AppHub.eventDispatcher.RemoveListener(FreemiumEvents.ACTIVATE_PROFILE_BUTTON, OnActivateProfileButton);
                AppHub.eventDispatcher.RemoveListener(FreemiumEvents.ACTIVATE_MESSAGE_BUTTON, OnActivateMessageButton);
                AppHub.eventDispatcher.RemoveListener(FreemiumEvents.ACTIVATE_STORE_BUTTON, OnActivateStoreButton);
                AppHub.eventDispatcher.RemoveListener(FreemiumEvents.SET_RETURN_VIEW_WITH_DATA, OnSetReturnViewWithData);
            }
        }

        void OnSetReturnViewWithData(object obj)
        {
            // A payload that is not a ViewReturnAndInputData sets the field to null, and the
            // buttons then pass that on to AddView.
            _returnViewWithData = obj as ViewReturnAndInputData;
        }

        /// <summary>
        /// Shows or hides the profile button's pressed-state object; all three ACTIVATE handlers
        /// unbox their payload as bool, so any other payload throws.
        /// </summary>
        void OnActivateProfileButton(object obj)
        {
            bool activate = (bool)obj;
            _profileButtonDownObj.SetActive(activate);
        }


        void OnActivateMessageButton(object obj)
        {
            bool activate = (bool)obj;
            _messageButtonDownObj.SetActive(activate);
        }

        void OnActivateStoreButton(object obj)
        {
            bool activate = (bool)obj;
            _storeButtonDownObj.SetActive(activate);
        }

        private void RefillOccured(object obj)
        {
            // Reads the static state, so the sound plays only while the bar is on screen.
            if (state == FreemiumBarState.ON_SCREEN)
            {
                AppHub.soundManager.CreateSound(Sounds.BankrollIncreased).Play();
            }
        }

        /// <summary>
        /// Reacts only to the coin store: it re-reads the active store state instead of using the
        /// status argument, and shows the badge when any item is on sale.
        /// </summary>
        private void HandleOnStoreStateChanged(string store, string state, StoreState<CoinStoreItem> status)
        {
            if (_freemiumBarStore == store)
            {
                Libraries.StoreFront.StoreFront storeFront = AppHub.storeFront;
                Libraries.StoreFront.StoreState<CoinStoreItem> storeState = storeFront.CreateActiveStoreState<CoinStoreItem>(_freemiumBarStore);

                bool onSale = storeState.hasSaleItems;

                UpdateStoreSaleIcon(onSale);
            }
        }

        private void SetFreemiumButtons(object obj)
        {
            // Unboxes a bool payload; Start also calls this directly with true.
            _isButtonEnabled = (bool)obj;
        }

        private void OnForceUpdate(object obj)
        {
            // A force-update prompt hides the bar by requesting the OFF_SCREEN state.
            OnSetState(FreemiumBarState.OFF_SCREEN);
        }

        private void OnInventorySyncSuccess(object obj)
        {
            UpdateCoinLabel();
        }

        private void OnReceivedNewMessages(object obj)
        {
            UpdateMailStatus();
        }

        private void UpdateStoreSaleIcon(bool isOnSale)
        {
            // The sale icon is optional, so with no reference there is nothing to update.
            if (_storeSaleIcon != null)
            {
                _storeSaleIcon.transform.gameObject.SetActive(isOnSale);
            }
        }

        private void OnSetState(object obj)
        {
            // The payload is unboxed as int and then cast, so senders pass an int or the enum
            // value itself; this local hides the static field, which is why the last line names
            // FreemiumBarView.state.
            FreemiumBarState state = (FreemiumBarState)(int)obj;

            if (state != _state)
            {
                // The switch reads the old state. Leaving ON_SCREEN slides to index 1 and also
                // refreshes the refill and the sale badge, while leaving OFF_SCREEN slides to
                // index 0, each over 0.25 seconds.
                switch (_state)
                {
                    case FreemiumBarState.ON_SCREEN:
                        transform.DOLocalMoveY(_statePositions[1].y, 0.25f).OnComplete(OnFreemiumStateChangeAnimationComplete).SetEase(_entryAnimationEase);
                        AppHub.freemiumModel.UpdateRefill();

                        updateSaleIcon();
                        break;
                    case FreemiumBarState.OFF_SCREEN:
                        transform.DOLocalMoveY(_statePositions[0].y, 0.25f).OnComplete(OnFreemiumStateChangeAnimationComplete).SetEase(_entryAnimationEase);
                        break;
                }
                _state = state;
            }
            // The static copy is refreshed even when the requested state equals the current one.
            FreemiumBarView.state = _state;
        }

        private void OnFreemiumStateChangeAnimationComplete()
        {
        }

        private void updateSaleIcon()
        {
            StoreFront storeFront = AppHub.storeFront;
            StoreState<CoinStoreItem> storeState = storeFront.CreateActiveStoreState<CoinStoreItem>("coin_store");

            // A null store state leaves the badge as it was.
            if (storeState != null)
            {
                if (storeState.hasSaleItems)
                {
                    UpdateStoreSaleIcon(true);
                }
                else
                {
                    UpdateStoreSaleIcon(false);
                }
            }
        }

        void UpdateCoinLabel()
        {
            if (_dynamicCoinLabel != null)
            {
                // Shows the raw coin amount from the local inventory; the sync events call this
                // again.
                _dynamicCoinLabel.text = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS).ToString();
            }
        }



        /// <summary>
        /// Handles FreemiumModel's countdown. With a refill active, the timer view gets the model's
        /// start and end times, and the refill label is visible only while the timer is ACTIVE.
        /// With no refill active, the label is hidden and the timer is reset to zero times.
        /// </summary>
        private void OnSetRefillTimer(object obj)
        {
            TimerModel model = obj as TimerModel;
            if (model != null && _refillTimerView != null)
            {
                if (AppHub.freemiumModel.IsRefillActive())
                {
                    _refillTimerView.SetupTimer(model.startTime, model.endTime);

                    switch (_refillTimerView.timerModel.timerState)
                    {
                        case TimerState.WAITING:
                            _refillLabel.transform.gameObject.SetActive(false);
                            break;
                        case TimerState.ACTIVE:
                            _refillLabel.transform.gameObject.SetActive(true);
                            break;
                        case TimerState.ELAPSED:
                        default:
                            _refillLabel.transform.gameObject.SetActive(false);
                            break;
                    }
                }
                else
                {
                    _refillLabel.transform.gameObject.SetActive(false);
                    _refillTimerView.SetupTimer(0, 0);
                }
            }
            else
            {
                // A null model or timer view only hides the label and leaves the timer as it was.
                _refillLabel.transform.gameObject.SetActive(false);
                _refillLabel.transform.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// Only the ELAPSED transition matters: it lets FreemiumModel grant the refills that are
        /// due and dispatch the next countdown back to OnSetRefillTimer.
        /// </summary>
        private void TimerStateChange()
        {
            if (_refillTimerView.timerModel.timerState == TimerState.ELAPSED)
            {
                AppHub.freemiumModel.UpdateRefill();
            }
        }

        private void UpdateMailStatus()
        {
            if (_mailNotificationIcon != null && _mailNotificationText != null)
            {
                int messageCount = InboxModel.instance.ValidMessageCount();
                // Clamped to the range 0 to _maxMailCount, so 150 valid messages show as 99 with
                // the default; the icon shows only for a count above zero.
                messageCount = UnityEngine.Mathf.Clamp(messageCount, 0, _maxMailCount);
                _mailNotificationText.text = messageCount.ToString();
                _mailNotificationIcon.SetActive(messageCount > 0 ? true : false);
            }
        }

        /// <summary>
        /// Each of the three button handlers does nothing while buttons are disabled. Otherwise it
        /// plays the click sound, opens its view with the current return data, and activates its
        /// own pressed-state object while clearing the other two.
        /// </summary>
        public void GUI_FreemiumBar_ProfileClicked()
        {
            if(_isButtonEnabled)
            {
                AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
                AppHub.viewManager.AddView(Jalnodor.Squash.Services.ViewManager.View.ProfileView, _returnViewWithData);
                _profileButtonDownObj.SetActive(true);
                _storeButtonDownObj.SetActive(false);
                _messageButtonDownObj.SetActive(false);
            }
        }

        public void GUI_FreemiumBar_StoreClicked()
        {
            if (_isButtonEnabled)
            {
                AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
                AppHub.viewManager.AddView(Jalnodor.Squash.Services.ViewManager.View.Store, _returnViewWithData);
                _profileButtonDownObj.SetActive(false);
                _storeButtonDownObj.SetActive(true);
                _messageButtonDownObj.SetActive(false);
            }
        }
        public void GUI_FreemiumBar_MessagesClicked()
        {
            if (_isButtonEnabled)
            {
                AppHub.soundManager.CreateSound(Sounds.ButtonClicked).Play();
                AppHub.viewManager.AddView(Jalnodor.Squash.Services.ViewManager.View.InboxView, _returnViewWithData);
                _profileButtonDownObj.SetActive(false);
                _storeButtonDownObj.SetActive(false);
                _messageButtonDownObj.SetActive(true);
            }
        }
    }
}
