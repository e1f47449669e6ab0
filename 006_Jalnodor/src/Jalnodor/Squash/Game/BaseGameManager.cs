/*
 * Turns Unity's pause callback into dispatcher events: ON_MINIMIZE when the app pauses and
 * ON_RESUME when it unpauses.
 */
using UnityEngine;
using Jalnodor.Squash;

namespace Jalnodor.Squash.Game
{
    public class BaseGameManager : MonoBehaviour
    {
        ///<summary>
        /// Minimize app(How did you get here?)
        ///</summary>
        public void OnApplicationPause(bool paused)
        {
            if (paused)
            {
                AppHub.eventDispatcher.Dispatch(BaseEvents.ON_MINIMIZE);
            }
            else
            {
                AppHub.eventDispatcher.Dispatch(BaseEvents.ON_RESUME);
            }
        }
    }
}
