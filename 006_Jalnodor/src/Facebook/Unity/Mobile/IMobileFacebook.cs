using System;
using Facebook.Unity;

namespace Facebook.Unity.Mobile
{
    /// <summary>
    /// Internal, so only this assembly can implement or call it. Adds the share dialog mode, app
    /// invites and deferred app link fetching on top of IFacebook; implementers must supply all of
    /// these as well as every IFacebook member.
    /// </summary>
    internal interface IMobileFacebook : IFacebook
    {
        /// <summary>
        /// Gets or sets the share dialog mode.
        /// </summary>
        /// <value>The share dialog mode.</value>
        ShareDialogMode ShareDialogMode { get; set; }

        /// <summary>
        /// Sends an App Invite.
        /// For more information about App Invites, please read the guide: https://developers.facebook.com/docs/app-invites
        /// </summary>
        /// <param name="appLinkUrl">The App URL to be opened after a successful install of the App</param>
        /// <param name="previewImageUrl">The image to be shown to an unconnected user</param>
        /// <param name="callback">The method to be called in response to receiving state changes</param>
        void AppInvite(
            Uri appLinkUrl,
            Uri previewImageUrl,
            FacebookDelegate<IAppInviteResult> callback);

        /// <summary>
        /// Fetches deferred app link data for a particular app.
        /// </summary>
        /// <param name="callback">The callback to call when FetchDeferredAppLink data is available.</param>
        void FetchDeferredAppLink(
            FacebookDelegate<IAppLinkResult> callback);
    }
}
