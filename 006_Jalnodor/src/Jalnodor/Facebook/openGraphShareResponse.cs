/*
 * Share result that carries only the base success and error; FakeFailure forces success to false
 * after parsing.
 */
using Facebook.Unity;
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class OpenGraphShareResponse : AbstractFacebookResponse
    {
        public void FakeFailure()
        {
            success = false;
        }

        /// <summary>
        /// Nothing to extract, so a successful parse leaves success true.
        /// </summary>
        public override void HandleResponse()
        {
        }
    }
}
