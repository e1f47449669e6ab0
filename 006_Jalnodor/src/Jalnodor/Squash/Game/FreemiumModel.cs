/*
 * Runs a timed coin refill. While the player's coins are below refillThreshold and the refill
 * product is known, a trigger time is kept in the profile, and each full refillInterval after it
 * dispatches REFILL_AWARD with a number of grants that the threshold can cap. After each update, a
 * TimerModel countdown goes out through REFILL_SETCOUNTDOWN_TIMER for FreemiumBarView to show.
 * Initialize must run first: UpdateRefill returns early until then, and also while loading or an
 * account conflict has stopped the timer. Manifest changes reload the coins config and the reward
 * product, then recalculate the refill.
 */
using System;
using Jalnodor.EventSystem;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Squash.Configurations;
using Jalnodor.Squash.Services.ViewManager;
using Jalnodor.GameServer.Services;
using Jalnodor.IAP;
using Jalnodor.Squash;
using Squash.Services.IAP;

namespace Jalnodor.Squash.Game
{
    public class FreemiumModel
    {
        /// <summary>
        /// Replaced by the manifest's coins section whenever a manifest change is reported; until
        /// then every value is zero or null, and a refillInterval of 0 keeps the refill inactive.
        /// </summary>
        public CoinsConfig coinsConfig = new CoinsConfig();

        private bool _refillActive;
        /// <summary>
        /// Cached copy of the profile's lastRefillTime; 0 means no refill countdown is running.
        /// </summary>
        private long _refillTriggerLast;
        private string _refillReward;
        /// <summary>
        /// Only ever assigned true, once the refill product is found; a refill cannot start before
        /// then.
        /// </summary>
        private bool _refillRewardInit;
        /// <summary>
        /// Coins granted per refill award, taken from the product's first COINS reward; 0 turns off
        /// the threshold cap in calculateTimesToRewardRefill.
        /// </summary>
        private long _refillCoinCount;
        private bool _initalized;
        /// <summary>
        /// Set when an award is dispatched, so the next SYNC_INVENTORY_SUCCESS skips one
        /// UpdateRefill and clears the flag.
        /// </summary>
        private bool _currentlyAwarding;
        /// <summary>
        /// Cleared by loading and account-conflict start events and set again when a conflict
        /// completes; while false, refill updates return early.
        /// </summary>
        private bool _timerActive = true;
        private TimerModel _timer;


        public void Initialize()
        {
            // These two flags are reset on every call, even after the rest of the setup has
            // already run.
            _timerActive = true;
            _currentlyAwarding = false;

            if (_initalized)
            {
                return;
            }

            // Set before the manifest is applied so the UpdateRefill inside OnManifestUpdated is
            // not skipped.
            _initalized = true;

            AppHub.viewManager.AddView(View.FreemiumBar);

            if (Libraries.Magic.Manifest.Instance.hasManifest)
            {
                // Applies a manifest that is already loaded as if it had changed, because the
                // event subscribed below only reports later changes.
                OnManifestUpdated(SquashManifest.Instance, false, string.Empty, true);
            }

            SetupEvents(true);

            SetupRewardProduct();
        }

        private void SetupEvents(bool init)
        {
            if (init)
            {
                AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_START, OnTimerStop);
                AppHub.eventDispatcher.AddListener(LoadingEvents.BEGIN_LOADING, OnTimerStop);
                AppHub.eventDispatcher.AddListener(LoginEvents.ACCOUNT_CONFLICT_COMPLETE, OnTimerStart);
                AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_INVENTORY_SUCCESS, OnInventorySyncSuccess);
                AppHub.eventDispatcher.AddListener(LoginEvents.INITIALIZE_NEW_USER, OnNewUserCreationTriggered);
                SquashManifest.onManifestInstanceUpdate += OnManifestUpdated;
            }
            else
            {
                AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_START, OnTimerStop);
                AppHub.eventDispatcher.RemoveListener(LoadingEvents.BEGIN_LOADING, OnTimerStop);
                AppHub.eventDispatcher.RemoveListener(LoginEvents.ACCOUNT_CONFLICT_COMPLETE, OnTimerStart);
                AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.SYNC_INVENTORY_SUCCESS, OnInventorySyncSuccess);
                AppHub.eventDispatcher.RemoveListener(LoginEvents.INITIALIZE_NEW_USER, OnNewUserCreationTriggered);
                SquashManifest.onManifestInstanceUpdate -= OnManifestUpdated;
            }
            
        }

        private void OnNewUserCreationTriggered(object obj)
        {
            // For a new user, the refill is re-evaluated once after the first full storage sync;
            // the listener removes itself when it fires.
            AppHub.eventDispatcher.AddListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, OnSyncAllComplete);
        }

        private void OnSyncAllComplete(object obj)
        {
            AppHub.eventDispatcher.RemoveListener(PlayerStorageEvents.SYNC_ALL_COMPLETE, OnSyncAllComplete);
            UpdateRefill();
        }

        private void OnAllCatalogsLoaded()
        {
            SetupRewardProduct();
            UpdateRefill();
        }

        private void OnInventorySyncSuccess(object obj)
        {
            if (!_currentlyAwarding)
                UpdateRefill();

            _currentlyAwarding = false;
        }

        protected virtual void OnManifestUpdated(SquashManifest manifest, bool error, string reason, bool changed)
        {
            // Only changed manifests matter. The coins config comes from SquashManifest.Instance,
            // not from the manifest argument, and the reward product is resolved again before the
            // refill is recalculated, so the per-grant coin count is current.
            if (changed)
            {
                coinsConfig = SquashManifest.Instance.coins;

                SetupRewardProduct();
                UpdateRefill();
            }
        }

        public void UpdateRefill()
        {
            // If the model has not been initialized, cannot start the refill.
            if (!_initalized || !_timerActive)
            {
                return;
            }

            // Status must run first: it sets _refillActive and seeds the saved trigger time that
            // UpdateRefillModel reads.
            UpdateRefillStatus();
            UpdateRefillModel();

            
        }

        private void UpdateRefillStatus()
        {
            if(!_timerActive)
            {
                return;
            }
            long coins = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);

            // Each call starts from inactive, so the flag reflects only the current coins and
            // config.
            _refillActive = false;

            // If the user has dropped below the refill threshold, activate the refill.
            if (coinsConfig.refillInterval > 0 && coins < coinsConfig.refillThreshold && _refillRewardInit)
            {
                _refillTriggerLast = AppHub.playerStorage.Profile.data.lastRefillTime;

                // A saved time of zero marks the start of a refill, so the current server time
                // becomes the trigger and is saved to the profile.
                if (_refillTriggerLast == 0)
                {
                    saveLastRefillTriggerTime(GameServerService.GetServerTime(), true);
                }

                _refillActive = true;
            }
            else
            {
                // Otherwise, end an already active refill or ignore no active refill.
                if (_refillTriggerLast != 0)
                {
                    saveLastRefillTriggerTime(0);
                }
            }
        }

        private void UpdateRefillModel()
        {
            if(!_timerActive)
            {
                return;
            }
            // _timer ends up as the manifest's tempStoreButtonConfig object, so the times written
            // below land on that shared object before it is dispatched. With no refill active, it
            // is sent with whatever times it already holds, and FreemiumBarView hides the label.
            _timer = new TimerModel();
            _timer.startTime = 0;
            _timer.endTime = 0;
            _timer = SquashManifest.Instance.tempStoreButtonConfig;
            if (IsRefillActive())
            {
                long currentTime = GameServerService.GetServerTime();
                _refillTriggerLast = AppHub.playerStorage.Profile.data.lastRefillTime;

                long durationSinceLastRefill = GetTimeSinceLastRefill();

                // Negative durations are treated as zero.
                durationSinceLastRefill = Math.Max(durationSinceLastRefill, 0);

                // Award a ticket for every [coinConfig.refillInterval] milliseconds
                // since the last refill.
                if (durationSinceLastRefill >= coinsConfig.refillInterval)
                {
                    // Limit the award amount to the user's max refill allotment.
                    long timesToAward = 0;

                    // If the user will hit the refill threshold through the refill's reward,
                    // end the refill.
                    bool hitThreshold = false;

                    // Ratio of duration since last refill over the time per award.
                    calculateTimesToRewardRefill(durationSinceLastRefill, ref timesToAward, ref hitThreshold);

                    // Example: interval 60000, 150000 elapsed, 3 coins, threshold 10 and 5 coins
                    // per grant give a ratio of 2, but 3 + 2 * 5 reaches 10, so the count becomes
                    // (10 - 3) / 5 = 1 and hitThreshold is set. With 8 coins the count is 0, no
                    // award is sent, and the refill still ends.
                    if (timesToAward > 0)
                    {
                        AwardRewardData awardRewardData = new AwardRewardData(_refillReward, timesToAward, AppHub.analyticsManager.INVENTORY_REASON_TIME);
                        _currentlyAwarding = true;
                        AppHub.eventDispatcher.Dispatch(FreemiumEvents.REFILL_AWARD, awardRewardData);
                    }

                    // Reaching the threshold ends the refill by clearing the saved trigger time.
                    if (hitThreshold)
                    {
                        saveLastRefillTriggerTime(0);
                    }
                    else
                    {
                        // Store the last refill ticket to keep track of elapsed time.
                        // Remaining milliseconds that didn't fill a new refill time.
                        _timer.endTime = currentTime + (coinsConfig.refillInterval - (durationSinceLastRefill % coinsConfig.refillInterval));
                        // With interval 60000 and 150000 elapsed the remainder is 30000, so the
                        // countdown ends 30000 from now and the saved trigger becomes 30000 before
                        // now.
                        _timer.startTime = currentTime;

                        // The last grant is due one interval before the countdown ends, so the remainder counts.
                        saveLastRefillTriggerTime(_timer.endTime - coinsConfig.refillInterval);
                    }

                    // Re-checks whether the refill is still active, using the trigger time just
                    // saved.
                    UpdateRefillStatus();
                }
                // Otherwise, update the countdown timer for the next refill.
                else
                {
                    // The timer counts down endTime - startTime from when it is set up, so the end
                    // is the start plus the time left. For example, with an interval of 60000 and
                    // 20000 elapsed, the bar shows 40000 until the grant at start + 60000.
                    _timer.endTime = _refillTriggerLast + (coinsConfig.refillInterval - durationSinceLastRefill);
                    _timer.startTime = _refillTriggerLast;
                }
            }

            // Sent whether or not a refill is active; FreemiumBarView.OnSetRefillTimer decides
            // what to show.
            AppHub.eventDispatcher.Dispatch(FreemiumEvents.REFILL_SETCOUNTDOWN_TIMER, this._timer);
        }

        private void OnTimerStop(object obj)
        {
            _timerActive = false;
        }

        private void OnTimerStart(object obj)
        {
            _timerActive = true;
            UpdateRefill();
        }

        /// <summary>
        /// Updates the cached trigger and, when sync is true, writes it to the profile and saves
        /// bulk storage; every call in this class passes true or uses the default.
        /// </summary>
        private void saveLastRefillTriggerTime(long time, bool sync = true)
        {
            _refillTriggerLast = time;

            if(sync)
            {
                AppHub.playerStorage.Profile.data.lastRefillTime = _refillTriggerLast;
                AppHub.playerStorage.Profile.SaveBulkStorage();
            }
        }

        private void calculateTimesToRewardRefill(long timeSinceLastRefill, ref long timesToAward, ref bool hitThreshold)
        {
            // Ratio of duration since last refill over the time per award.
            timesToAward = timeSinceLastRefill / coinsConfig.refillInterval;
            // Mathf.Clamp works on floats here, so the count is raised to at least 1 and then
            // truncated back to long.
            timesToAward = (long)UnityEngine.Mathf.Clamp(timesToAward, 1, int.MaxValue);

            if (timesToAward > 0)
            {
                int coinCount = (int)AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);

                // The cap applies only with a positive per-grant count, and trims the count to the
                // whole grants that fit into threshold minus coins.
                if (_refillCoinCount > 0 && coinCount + timesToAward * _refillCoinCount >= coinsConfig.refillThreshold)
                {
                    timesToAward = ((coinsConfig.refillThreshold) - coinCount) / _refillCoinCount;
                    hitThreshold = true;
                }
            }
        }


        // Get the refill reward product data from the product catalog.
        // Parse the reward to find the coin count for adding to the player balance.
        private void SetupRewardProduct()
        {
            // Reset before the lookup, so a null store front, an empty product id, an unknown
            // product or a product without a COINS reward all leave 0 coins per grant.
            _refillCoinCount = 0;
            _refillReward = SquashManifest.Instance.coins.refillAwardProductID;

            if (!String.IsNullOrEmpty(_refillReward) && AppHub.storeFront != null)
            {
                ProductData product = AppHub.storeFront.GetProductForId(_refillReward);

                if (product != null)
                {
                    _refillRewardInit = true;

                    // Only the first reward item of type COINS counts; the loop stops there.
                    foreach (RewardItem rewardItem in product.rewardItems)
                    {
                        InventoryType _rewardTypeToLookFor = InventoryType.StringToType(rewardItem.rewardType);
                        if (_rewardTypeToLookFor != null)
                        {
                            if (_rewardTypeToLookFor == InventoryType.COINS)
                            {
                                _refillCoinCount = rewardItem.amount;
                                break;
                            }
                        }
                    }
                }
            }
        }

        private long GetTimeSinceLastRefill()
        {
            long currentTime = GameServerService.GetServerTime();
            // With no trigger saved, this equals the full server time.
            return currentTime - _refillTriggerLast;
        }

        public bool IsRefillActive()
        {
            return _refillActive;
        }

        /// <summary>
        /// Returns -1 once coins reach the threshold, otherwise the time left in the current
        /// interval plus one interval for each further grant; threshold 10, 3 coins, 5 per grant,
        /// interval 60000 and 20000 elapsed give ceil((7 - 5) / 5) = 1, so 40000 + 60000 = 100000.
        /// </summary>
        public long GetTimeTillFull()
        {
            float coins = (float)AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);

            float coinsToFill = coinsConfig.refillThreshold - coins;

            if (coinsToFill > 0)
            {
                long remainingIntervals = (long)Math.Ceiling((Math.Max(coinsToFill - _refillCoinCount, 0) / _refillCoinCount));
                long refillTime = coinsConfig.refillInterval - GetTimeSinceLastRefill() + remainingIntervals * coinsConfig.refillInterval;

                return refillTime;
            }

            return -1;
        }
    }
}
