/*
 * Carries a bundle name, a lifecycle state and a progress value for bundle update events. ToString
 * prints them as a parenthesised triple.
 */
namespace Jalnodor.Squash.Services.BELTEZA
{
    /// <summary>
    /// Event payload describing one bundle's state and progress for BELTEZA_ASSET_BUNDLE_UPDATE
    /// listeners.
    /// </summary>
    public class BELTEZAAssetBundleData
    {
        /// <summary>
        /// BELTEZAInit sends DownloadStarted or LoadStarted at 0, Loading with callback progress,
        /// Complete at 1 and Failed at 0; UNKNOWN is the zero default.
        /// </summary>
        public enum State
        {
            UNKNOWN = 0,
            DownloadStarted,
            LoadStarted,
            Loading,
            Complete,
            Failed
        }

        public string bundleName;
        public State state;
        public float progress;

        public BELTEZAAssetBundleData(string bundleName, State state, float progress)
        {
            this.bundleName = bundleName;
            this.state = state;
            this.progress = progress;
        }

        public override string ToString()
        {
            return ("( " + bundleName + ", " + state + ", " + progress + " )");
        }
    }
}
