using System;
using System.Linq;
using UnityEngine;
using System.Collections.Generic;
using Jalnodor.Libraries.Magic;
using TinyJSON;
using Chronos;
using DG.Tweening;

namespace Jalnodor.Libraries.StoreFront
{
    /// <summary>
    /// productId and saleProductId hold product IDs, and an empty string means none.
    /// </summary>
    public class BaseStoreStateProduct
    {
        //The product for the store
        public string productId = string.Empty;
        public string saleProductId = string.Empty;
        
		public bool hasProductId
		{
			get { return !string.IsNullOrEmpty(productId); }
		}

		public bool hasSaleProduct
		{
			get { return !string.IsNullOrEmpty(saleProductId); }
        }
    }

    /// <summary>
    /// Store state defines the state of a store (The Items to display, the common info, and any additional metadata).
    /// </summary>
    public class StoreState<TStoreFrontItem> where TStoreFrontItem : BaseStoreStateProduct, new()
    {
        /// <summary>
        /// Whether or not the store is in a sale state
        /// </summary>
        public bool hasSaleItems
        {
            get;
            protected set;
        }

        /// <summary>
        /// The Chronos Timer to use to determine if its the correct store state
        /// </summary>
        public TimeSequence chronosTimer
        {
            get;
            set;
        }

		/// <summary>
		/// Gets a value indicating whether this instance has chronos timer.
		/// </summary>
		public bool hasChronosTimer
		{
			get { return chronosTimer != null; }
		}

		/// <summary>
		/// Gets a value indicating whether this instance has a chronos timer that is in an active state.
		/// </summary>
		public bool isTimerActive
		{
			get { return hasChronosTimer ? chronosTimer.IsActive(ChronosManager.currentTime) : false; }
		}

		/// <summary>
		/// The list of products for the state.
		/// </summary>
        public List<TStoreFrontItem> products = new List<TStoreFrontItem>();

        /// <summary>
        /// The Store's Specific Metadata (product specified) which can be modified.
        /// </summary>
        public Dictionary<string, object> metadata;
        
        /// <summary>
        /// TinyJSON runs this after decoding, so hasSaleItems reflects the decoded list. Later
        /// changes to products do not update it.
        /// </summary>
        [AfterDecode]
        protected void OnParseComplete()
        {
            for (int i = 0; i < products.Count; ++i)
            {
                if (products[i].hasSaleProduct)
                {
                    hasSaleItems = true;
                    break;
                }
            }
        }

		/// <summary>
		/// Gets the value from the metadata.  Returns the specified defaultValue when it doesn't exist.
		/// </summary>
		public TValue GetMetadataValue<TValue>(string key, TValue defaultValue)
		{
			if (metadata != null && metadata.ContainsKey(key))
			{
				// This is an unboxing cast, so TValue must match the stored type exactly or it
				// throws InvalidCastException. A missing key or null metadata gives defaultValue.
				return (TValue)metadata[key];
			}
			return defaultValue;
		}

		/// <summary>
		/// Returns the time in seconds that this store state is remaining active.
		/// </summary>
		public long TimeRemainingInState()
		{
			// Without a timer this is 0. Otherwise it is the timer's end minus the current Chronos
			// time, converted to a whole number.
			if (hasChronosTimer)
			{
				return System.Convert.ToInt64(chronosTimer.endTime(ChronosManager.currentTime) - ChronosManager.currentTime);
			}
			return 0;
        }
    }
}
