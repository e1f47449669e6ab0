/*
 * Holds the command open until the static IsLoadingScreenAnimatedIn flag is set to true, checking
 * once per frame in a coroutine.
 */
using Jalnodor.EventSystem;
using System.Collections;
using Jalnodor.Http.Utils;
using UnityEngine;

namespace Jalnodor.Squash.Game
{
    public class WaitForLoadingScreenAnimatedIn : Command
    {
        public static bool IsLoadingScreenAnimatedIn = false; 
        public WaitForLoadingScreenAnimatedIn()
        {        
        }

        public override void Execute(object param)
        {
            Delay();
            CoroutineRunner.StartCoroutine(WaitForLoadingScreenToBeFullyThere());
        }

        IEnumerator WaitForLoadingScreenToBeFullyThere()
        {
            // If the flag is already true, the coroutine completes on its first step without
            // waiting a frame.
            while (!IsLoadingScreenAnimatedIn)
            {
                yield return new WaitForEndOfFrame();
            }
            Complete();
        }
    }
}
