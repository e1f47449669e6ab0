/*
 * Decides whether something gated by configuration is available, locked or invisible. The
 * conditions are Facebook login, friend count, player level, inventory items, a Chronos timer, an
 * age check and a disable flag. GetLockState reads live app state on each call and evaluates every
 * condition. A condition paired with its invisibleIfLockedBy flag hides the item before plain
 * locking is considered.
 */
using MagicCore;
using UnityEngine;
using Chronos;

using Jalnodor.GameServer.Services;
using Jalnodor.Squash.Configurations;

namespace Jalnodor.Squash.Game
{
    public enum LockState
    {
        STATE_AVAILABLE,
        STATE_LOCKED,
        STATE_INVISIBLE,
    }

    public class LockModel
    {
        #region Public Properties
        public bool unlockOnFacebook = false;

        public bool relockOnFacebook = false;

		public bool invisibleIfLockedByFacebook = false;

		public bool invisibleIfLockedByFriends = false;

		public bool invisibleIfLockedByLevel = false;

		public bool invisibleIfLockedByItem = false;

		public bool invisibleIfLockedByTimer = false;

        public bool teaser = false;

        public bool disable = false;

        /// <summary>
        /// The item is locked when the friend count is below unlockFriends or at least
        /// relockFriends; with the int.MinValue and int.MaxValue defaults, no achievable friend
        /// count locks it. Example with 3 and 10: 2 friends is locked, 3 to 9 is available, 10 is
        /// locked.
        /// </summary>
        public int unlockFriends = int.MinValue;

		public int relockFriends = int.MaxValue;

		public bool coppaCompliant = true;

		/// <summary>
		/// Level bounds are numeric strings read with long.Parse, so a non-numeric value throws
		/// FormatException.
		/// </summary>
		public string relockLevel = string.Empty;

		public string unlockLevel = string.Empty;

		/// <summary>
		/// An inventory item unlocks at unlockItemQuantity or more; a relock item locks again once
		/// its count reaches relockItemQuantity.
		/// </summary>
		public string unlockItem = string.Empty;

		public int unlockItemQuantity = 1;

		public string relockItem = string.Empty;

		public int relockItemQuantity = 1;

		public string timer = string.Empty;

		/// <summary>
		/// When false, being outside the timer's active period never locks the item and only hides
		/// it if invisibleIfLockedByTimer is set.
		/// </summary>
		public bool lockIfOutsideTimer = true;
		#endregion

		#region Public Methods
		public LockState GetLockState()
		{
            //Facebook Lock
			bool fbLocked = ( !AppHub.facebookService.isLoggedIn && unlockOnFacebook ) || ( AppHub.facebookService.isLoggedIn && relockOnFacebook );

			//Friends Lock
			int numFriends = AppHub.userInfoManager.friends.Count;
			bool friendsLocked = numFriends < unlockFriends || !( numFriends < relockFriends );

			//Level Lock
			long relockLevelL = long.MaxValue;
			// Empty strings leave the bounds at 0 and long.MaxValue, so any non-negative level
			// passes. Example: unlock "5" and relock "10" make level 4 locked, levels 5 to 9
			// available and level 10 locked.
			if( !string.IsNullOrEmpty( relockLevel ) )
			{
				relockLevelL = long.Parse( relockLevel );
			}

			long unlockLevelL = 0;
			if( !string.IsNullOrEmpty( unlockLevel ) )
			{
				unlockLevelL = long.Parse( unlockLevel );
			}

			//Item Lock
			bool itemLocked = false;
			// Names listed under the manifest's "inventory" reward assets are counted against the
			// quantity. Any other name is checked as a profile unlock asset, where the quantity
			// does not apply.
			if( !string.IsNullOrEmpty( unlockItem ) )
			{
				if( SquashManifest.Instance.rewardAssets[ "inventory" ].ContainsKey( unlockItem ) )
				{
					itemLocked = itemLocked || AppHub.playerStorage.Inventory.GetItemAmount( InventoryType.StringToType( unlockItem ) ) < unlockItemQuantity;
				}
				else
				{
					itemLocked = itemLocked || !AppHub.playerStorage.Profile.data.HasUnlockInventoryAsset( unlockItem );
				}
			}

			// Relocking mirrors unlocking: holding the quantity, or owning the unlock asset, locks
			// the item again.
			if( !string.IsNullOrEmpty( relockItem ) )
			{
				if( SquashManifest.Instance.rewardAssets[ "inventory" ].ContainsKey( relockItem ) )
				{
					itemLocked = itemLocked || AppHub.playerStorage.Inventory.GetItemAmount( InventoryType.StringToType( relockItem ) ) >= relockItemQuantity;
				}
				else
				{
					itemLocked = itemLocked || AppHub.playerStorage.Profile.data.HasUnlockInventoryAsset( relockItem );
				}
			}

            LockState state = LockState.STATE_AVAILABLE;

            //level check
            long level = AppHub.playerStorage.Experience.GetItemAmount( ExperienceType.LEVEL );

            //coppa check
            bool coppaCheck = ( PlayerPrefs.GetInt( PlayerPrefKeys.AGE_CHECK_KEY, 0 ) == 0 && !coppaCompliant );

            //locked when below the unlock level or at/above the relock level
            bool levelCheck = ( level < unlockLevelL || !( level < relockLevelL ) );

            //hour lock check (timer)
            TimeSequence timeSequence = ChronosManager.GetTimeSequence( timer );
            // A null sequence means there is no time lock; otherwise the item is locked while
            // server time is outside the sequence's active period.
            bool hourLocked = timeSequence != null && !timeSequence.IsActive( GameServerService.GetServerTime() );
             
			// Invisible takes precedence over locked. An unset or zero age-check pref on a
			// non-compliant item, or disable, hides the item unconditionally; other conditions
			// hide it only with their flag. Example: a low level without invisibleIfLockedByLevel
			// falls through to STATE_LOCKED.
			if( ( levelCheck && invisibleIfLockedByLevel ) || ( hourLocked && invisibleIfLockedByTimer ) || ( itemLocked && invisibleIfLockedByItem ) || ( fbLocked && invisibleIfLockedByFacebook ) || ( friendsLocked && invisibleIfLockedByFriends ) || ( coppaCheck || disable ) )
			{
                return LockState.STATE_INVISIBLE;

            }
            else if( levelCheck || ( hourLocked && lockIfOutsideTimer ) || ( teaser || friendsLocked || itemLocked || fbLocked ) )
			{
                // Reached when any condition fails without its hide flag, or when teaser is set,
                // which locks the item even with every condition met.
                return LockState.STATE_LOCKED;
			}

			return state;
		}
        #endregion
    }
}
