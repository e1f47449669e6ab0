using System.Collections.Generic;

namespace Facebook.Unity
{
    /// <summary>
    /// Result interface for API results.
    /// </summary>
    public interface IGraphResult : IResult
    {
        /// <summary>
        /// List form of the result, alongside the dictionary form inherited from IResult.
        /// </summary>
        IList<object> ResultList { get; }
    }
}
