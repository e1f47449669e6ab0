/*
 * Callbacks for Facebook initialization and typed responses, which need parameterless
 * constructors.
 */
namespace Jalnodor.Facebook
{
	public delegate void FacebookInitialized();

	public delegate void FacebookResponseHandler<TResponse>(TResponse response)
		where TResponse : AbstractFacebookResponse, new();
}
