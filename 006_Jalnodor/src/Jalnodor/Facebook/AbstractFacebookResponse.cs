/*
 * Base for parsed Facebook results: ParseResponse records the SDK error, loads the raw JSON with
 * TinyJSON and, only when both steps succeed, calls the subclass's HandleResponse to pull typed
 * values out of jsonData.
 */
using Facebook.Unity;
using TinyJSON;

namespace Jalnodor.Facebook
{
    public abstract class AbstractFacebookResponse
    {
        public bool success { get; protected set; }

        public string error { get; private set; }

        protected ProxyObject jsonData { get; private set; }

        public void ParseResponse(IResult result)
        {
            error = result.Error;

            // A non-empty error skips parsing entirely and leaves success false.
            if (string.IsNullOrEmpty(error))
            {
                try
                {
                    jsonData = TinyJSON.JSON.Load(result.RawResult) as ProxyObject;
                    success = true;
                }
                catch
                {
                    // Malformed JSON marks a failure and returns before HandleResponse, so
                    // subclasses never see a failed parse.
                    success = false;
                    return;
                }
                // success is already true at this point; a subclass may set it back to false if
                // its own extraction fails.
                HandleResponse();
            }
            else
            {
                success = false;
            }
        }

        public abstract void HandleResponse();
    }
}
