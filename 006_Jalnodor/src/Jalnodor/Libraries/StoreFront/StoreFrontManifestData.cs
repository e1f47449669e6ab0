/*
 * Shapes the manifest's iap section: an optional receipt URL, per-store lists of timer-selected
 * states, and products keyed by ID. IAP substitutes a built-in URL when verifyReceiptURL is empty.
 */
using UnityEngine;
using System.Collections.Generic;

namespace Jalnodor.Libraries.StoreFront
{
    internal class StoreFrontManifestData
    {
        public string verifyReceiptURL;
        public Dictionary<string, List<StoreStateTimerData>> stateTimers = new Dictionary<string, List<StoreStateTimerData>>();
        public Dictionary<string, ProductData> products = new Dictionary<string, ProductData>();
    }
    
    internal class StoreStateTimerData
    {
        public string state = string.Empty;
        public string chronosTimerName = string.Empty;
    }
}
