/*
 * Starts the native Flurry analytics SDK with an app key, on iOS builds only.
 */
using System;
using System.Runtime.InteropServices;
using Jalnodor.Libraries.Magic;
using UnityEngine;

namespace Jalnodor.Libraries.Magic.Analytics
{
    public class FlurryUtilities
    {
        [DllImport("__Internal")]
        private static extern void _MagicAnalytics_InitializeFlurry(String flurryAppKey);

        public static void InitializeFlurry(String flurryAppKey)
        {
            // The native symbol is linked only into iOS builds. On every other platform this call
            // does nothing.
            if (Application.platform == RuntimePlatform.IPhonePlayer)
            {
                _MagicAnalytics_InitializeFlurry(flurryAppKey);
            }
        }
    }
}
