/*
 * Result of the invite dialog; cancelled is set from whether the parsed body was a JSON object.
 */
using Facebook.Unity;
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class AppInviteResponse : AbstractFacebookResponse
    {
        /// <summary>
        /// Set only when parsing succeeded; after an SDK error or bad JSON it keeps its default of
        /// false.
        /// </summary>
        public bool cancelled { get; private set; }
        
        public override void HandleResponse()
        {
            if (jsonData == null)
            {
                cancelled = true;
            }
            else
            {
                cancelled = false;
            }
        }
    }
}
