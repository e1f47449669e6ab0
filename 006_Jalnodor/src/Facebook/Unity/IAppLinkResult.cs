namespace Facebook.Unity
{
    using System.Collections.Generic;

    /// <summary>
    /// Result interface for AppLinks.FetchDeferredAppLinkData results.
    /// </summary>
    public interface IAppLinkResult : IResult
    {
        /// <summary>
        /// Gets the url.
        /// </summary>
        /// <value>A url or null.</value>
        string Url { get; }

        /// <summary>
        /// Gets the target url.
        /// </summary>
        /// <value>A url or null.</value>
        string TargetUrl { get; }

        /// <summary>
        /// Gets the ref string, the referer data from the link.
        /// </summary>
        /// <value>A ref string or null.</value>
        string Ref { get; }

        /// <summary>
        /// Gets the extras, a dictionary of extra parameters.
        /// </summary>
        /// <value>A dictionary or null.</value>
        IDictionary<string, object> Extras { get; }
    }
}
