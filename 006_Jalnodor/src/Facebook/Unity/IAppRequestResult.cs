namespace Facebook.Unity
{
    using System.Collections.Generic;

    /// <summary>
    /// Result interface for AppRequest results.
    /// </summary>
    public interface IAppRequestResult : IResult
    {
        string RequestID { get; }

        /// <summary>
        /// Recipients of the request, exposed only as a read-only sequence.
        /// </summary>
        IEnumerable<string> To { get; }
    }
}
