using System.Collections.Generic;
using Jalnodor.EventSystem;
using Jalnodor.Libraries.Magic;
using Jalnodor.Libraries.StoreFront;
using Jalnodor.Player;
using Jalnodor.Squash.Game;
using Jalnodor.Squash.Services.Analytics;
using StandIn.Servers;
using UnityEngine;
using UnityEngine.Purchasing;
using Xunit;

namespace Jalnodor.Tests
{
    /// <summary>Buying through the billing and receipt validator stand-ins.</summary>
    public class StoreTests : System.IDisposable
    {
        /// <summary>
        /// xUnit builds a new instance per test, so each test gets its own servers, stopped in
        /// Dispose.
        /// </summary>
        private readonly StandInServers _servers;

        /// <summary>The start's part for the store: services on AppHub, the manifest from the stand-in server, the store front and its commands.</summary>
        public StoreTests()
        {
            // Set back to null so that no instance from an earlier test is left before the
            // services start.
            MutuallyExclusiveAction.mutuallyExclusiveActionInstance = null;
            _servers = TestDevice.StartServices();
            TestDevice.SetUpStoreFront();
            // As SquashInitializer binds them (the commands are internal to the game).
            AppHub.commandBinder.Bind(global::Squash.Services.IAP.IAPEvents.NON_CONSUMABLE_PURCHASED).To<global::Squash.Services.IAP.HandleNonconsumablePurchaseCommand>();
            // Binds each event to the internal command type named "Squash.Services.IAP." plus the
            // name, found in AppHub's assembly, by building To<T> by reflection; a name not found
            // there makes the constructor throw.
            foreach (var (key, command) in new (object, string)[] { (global::Squash.Services.IAP.IAPEvents.ATTEMPT_PURCHASE, "AttemptPurchaseCommand"), (FreemiumEvents.REFILL_AWARD, "AwardProductCommand") })
                typeof(Binding).GetMethod("To").MakeGenericMethod(typeof(AppHub).Assembly.GetType("Squash.Services.IAP." + command))
                    .Invoke(AppHub.commandBinder.Bind(key), null);
            // A condition that never holds makes RunUntil just run 0.3 seconds of frames.
            EngineLoop.RunUntil(() => false, 0.3f); // the billing stand-in initializes on a later frame
        }

        public void Dispose() { _servers.Dispose(); }

        /// <summary>Buys a product as its store button does, and returns whether the store front reported success.</summary>
        private static bool Buy(string productId)
        {
            // Stays null until either handler fires, so the wait ends on either outcome.
            bool? succeeded = null;
            PurchaseSuccessHandler success = (id, product, restored) => succeeded = true;
            PurchaseFailedHandler failed = (id, product, reason, restored) => succeeded = false;
            AppHub.storeFront.OnPurchaseSuccess += success;
            AppHub.storeFront.OnPurchaseFailed += failed;
            AppHub.eventDispatcher.Dispatch(global::Squash.Services.IAP.IAPEvents.ATTEMPT_PURCHASE, new Dictionary<string, object> { { "productID", productId } });
            Assert.True(EngineLoop.RunUntil(() => succeeded.HasValue, 10f));
            // Unsubscribed so that a later Buy in the same test is reported only to its own
            // handlers.
            AppHub.storeFront.OnPurchaseSuccess -= success;
            AppHub.storeFront.OnPurchaseFailed -= failed;
            // Safe to read, as a timeout has already failed the assertion above.
            return succeeded.Value;
        }

        [Fact]
        public void APurchaseLeftUnpaidGrantsNothing()
        {
            AppHub.playerStorage.Inventory.SetItem(InventoryType.COINS, 40);

            // No PayNextPurchase beforehand, so the billing leaves this purchase unpaid.
            Assert.False(Buy("coins_small"));

            Assert.Equal(40, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
            // An unpaid purchase never reaches the receipt validator.
            Assert.Empty(_servers.ReceiptRequests);
        }

        [Fact]
        public void TheConsolesBuyReachesTheBillingWhichLeavesItUnpaid()
        {
            (string, FailReason)? failed = null;
            AppHub.storeFront.OnPurchaseFailed += (id, product, reason, restored) => failed = (id, reason);

            // The console command takes the product id after "buy.", and goes the same way as a
            // store button's purchase.
            Jalnodor.UnfuddleSystem.Unfuddle.CommandHandler("buy.coins_small");

            Assert.True(EngineLoop.RunUntil(() => failed.HasValue, 10f));
            // The billing stand-in's answer to a purchase nobody pays.
            Assert.Equal(("coins_small", FailReason.USER_CANCELLED), failed);
        }

        [Fact]
        public void APaidPurchaseGrantsItsCoinsOnlyWhenTheValidatorFindsTheReceiptValid()
        {
            AppHub.playerStorage.Inventory.SetItem(InventoryType.COINS, 40);

            // Paid but with a receipt the validator rejects: the purchase fails and the 40 coins
            // stay.
            StandInStore.PayNextPurchase(false);
            Assert.False(Buy("coins_small"));
            Assert.Equal(40, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));

            StandInStore.PayNextPurchase(true);
            Assert.True(Buy("coins_small"));
            // The valid receipt grants coins_small's 500 coins: 40 + 500 = 540.
            Assert.Equal(540, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
            // Both paid purchases reached the validator, the rejected one included.
            Assert.Equal(2, _servers.ReceiptRequests.Count);

            // The non-consumable remove_ads turns ads off and hides its store button.
            PlayerPrefs.SetInt(PlayerPrefKeys.AGE_CHECK_KEY, 1);
            var removeAds = new Jalnodor.IAP.CoinStoreItem { productId = "remove_ads" };
            // Active before the purchase, so the check after it shows the purchase hid it.
            Assert.True(StoreButtonController.IsStoreButtonActive(removeAds));
            StandInStore.PayNextPurchase(true);
            Assert.True(Buy("remove_ads"));
            Assert.True(AppHub.playerStorage.Profile.HasPurchasedDisabledAds());
            Assert.False(StoreButtonController.IsStoreButtonActive(removeAds));
        }

        [Fact]
        public void RestoringOnAnIPhoneFindsNothingToRestoreAndReportsTheRestoreDone()
        {
            // Bound only in this test, as the constructor binds just the purchase commands.
            AppHub.commandBinder.Bind(global::Squash.Services.IAP.IAPEvents.RESTORE_PURCHASES).To<global::Squash.Services.IAP.RestorePurchasesCommand>();
            bool? done = null;
            AppHub.eventDispatcher.AddListener(global::Squash.Services.IAP.IAPEvents.RESTORE_PURCHASES_COMPLETE, o => done = (bool)o);
            long coins = AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS);
            // Only Apple's store restores on request (IAP.RestoreApplePurchases).
            System.Environment.SetEnvironmentVariable("UNITY_STANDIN_PLATFORM", "IPhonePlayer");
            // The finally clears the platform variable even if the wait fails, so later tests do
            // not run as an iPhone.
            try
            {
                AppHub.eventDispatcher.Dispatch(global::Squash.Services.IAP.IAPEvents.RESTORE_PURCHASES);
                Assert.True(EngineLoop.RunUntil(() => done.HasValue, 10f));
            }
            finally { System.Environment.SetEnvironmentVariable("UNITY_STANDIN_PLATFORM", null); }
            // The restore reports success although nothing was restored: coins and the ads setting
            // are unchanged.
            Assert.True(done);
            Assert.Equal(coins, AppHub.playerStorage.Inventory.GetItemAmount(InventoryType.COINS));
            Assert.False(AppHub.playerStorage.Profile.HasPurchasedDisabledAds());
        }
    }
}
