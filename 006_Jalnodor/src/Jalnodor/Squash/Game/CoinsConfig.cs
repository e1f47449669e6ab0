/*
 * Coin tuning values that FreemiumModel reads from the manifest: thresholds, a refill interval and
 * the refill award product id.
 */
using Jalnodor.Libraries.StoreFront;

namespace Jalnodor.Squash.Game
{
    public class CoinsConfig
    {
        public int coinCap;
        public int necThreshold;
        public int refillThreshold;
        public long refillInterval;
        public string refillAwardProductID;
    }
}
