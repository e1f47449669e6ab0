/*
 * Collects the ids of the user's pending app requests from the "data" array of the Graph response.
 */
using System.Collections.Generic;
using TinyJSON;

namespace Jalnodor.Facebook
{
    public class GetUserRequestsResponse : AbstractFacebookResponse
    {
        /// <summary>
        /// Created at construction, so callers can iterate it even when parsing failed.
        /// </summary>
        public List<string> requestIds = new List<string>();

        public override void HandleResponse()
        {
            try
            {
                List<Dictionary<string, object>> fullList = jsonData["data"].Make<List<Dictionary<string, object>>>();
                for (int listIndex = 0; listIndex < fullList.Count; listIndex++)
                {
                    requestIds.Add(fullList[listIndex]["id"] as string);
                }

            }
            catch
            {
                // A conversion failure sets success back to false; ids added before the failure
                // stay in the list.
                success = false;
            }
        }
    }
}
