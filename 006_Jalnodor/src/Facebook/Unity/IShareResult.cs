namespace Facebook.Unity
{
    /// <summary>
    /// Result interface for share.
    /// </summary>
    public interface IShareResult : IResult
    {
        /// <summary>
        /// Gets the post id from a feed dialog.
        /// </summary>
        /// <value>The post identifier.</value>
        string PostId { get; }
    }
}
