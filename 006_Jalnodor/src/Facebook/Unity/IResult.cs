namespace Facebook.Unity
{
    using System.Collections.Generic;

    /// <summary>
    /// Result interface.
    /// </summary>
    public interface IResult
    {
        /// <summary>
        /// Gets the error if there is one, null if not.
        /// </summary>
        /// <value>The error.</value>
        string Error { get; }

        /// <summary>
        /// Gets the result as an IDictionary.
        /// </summary>
        /// <value>A dictionary of results.</value>
        IDictionary<string, object> ResultDictionary { get; }

        /// <summary>
        /// Gets the raw result.
        /// </summary>
        /// <value>The raw result (JSON response).</value>
        string RawResult { get; }

        /// <summary>
        /// Gets a value indicating whether the request was cancelled.
        /// </summary>
        /// <value><c>true</c> if the request was cancelled; otherwise, <c>false</c>.</value>
        bool Cancelled { get; }
    }
}
