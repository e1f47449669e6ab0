/*
 * Generic callback that receives one Facebook result, limited to IResult implementations.
 */
namespace Facebook.Unity
{
    public delegate void FacebookDelegate<T>(T result) where T : IResult;
}
