namespace Facebook.Unity
{
    /// <summary>
    /// Result interface for group create results.
    /// </summary>
    public interface IGroupCreateResult : IResult
    {
        /// <summary>
        /// Gets the string ID for the group created.
        /// </summary>
        /// <value>The group identifier.</value>
        string GroupId { get; }
    }
}
