namespace Facebook.Unity
{
    /// <summary>
    /// The valid values for the method parameter to the FB.API method.
    /// </summary>
    public enum HttpMethod
    {
        /// <summary>
        /// Indicates an HTTP GET.
        /// </summary>
        GET,

        /// <summary>
        /// Indicates an HTTP POST.
        /// </summary>
        POST,

        /// <summary>
        /// Indicates an HTTP DELETE.
        /// </summary>
        DELETE,
    }
}
