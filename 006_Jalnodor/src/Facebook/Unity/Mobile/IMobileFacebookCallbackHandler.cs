namespace Facebook.Unity.Mobile
{
    /// <summary>
    /// Callback handler interface for mobile implementations.
    /// </summary>
    internal interface IMobileFacebookCallbackHandler : IFacebookCallbackHandler
    {
        /// <summary>
        /// Completion arrives as a raw string message, not as a parsed result.
        /// </summary>
        void OnAppInviteComplete(string message);

        void OnFetchDeferredAppLinkComplete(string message);
    }
}
