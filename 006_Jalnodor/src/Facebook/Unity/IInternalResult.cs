namespace Facebook.Unity
{
    /// <summary>
    /// Result interface for Internal.
    /// </summary>
    internal interface IInternalResult : IResult
    {
        /// <summary>
        /// The interface is internal, so CallbackId is reachable only within this assembly.
        /// </summary>
        string CallbackId { get; }
    }
}
