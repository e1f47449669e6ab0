/*
 * Response for deleting an app request; the parsed body is never read.
 */
using UnityEngine;
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class DeleteUserRequestResponse : AbstractFacebookResponse
    {
        public override void HandleResponse()
        {
            // Runs only after a successful parse, so it reports the success flag through Unity's
            // error log.
            Debug.LogError("DeleteUserRequestResponse -- " + this.success);
        }
    }
}
