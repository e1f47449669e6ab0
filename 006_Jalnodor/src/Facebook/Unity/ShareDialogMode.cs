namespace Facebook.Unity
{
    /// <summary>
    /// Whether to use Native, Web or Auto dialog when calling Share.
    /// </summary>
    public enum ShareDialogMode
    {
        /// <summary>
        /// Automatically select between webview and dialog based on 
        /// what's available.
        /// </summary>
        AUTOMATIC,

        /// <summary>
        /// Use the native dialog.
        /// </summary>
        NATIVE,

        /// <summary>
        /// Use the webview dialog.
        /// </summary>
        WEB,

        /// <summary>
        /// Always use the feed webview dialog.
        /// </summary>
        FEED
    }
}
