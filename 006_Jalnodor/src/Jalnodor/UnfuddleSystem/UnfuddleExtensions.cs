using System.Diagnostics;
using UnityEngine;

namespace Jalnodor.UnfuddleSystem
{
    /// <summary>
    /// Provides a syntax shortcut for printing debug messages specific to the object you are working with.
    /// Syntax: objRef.LogNote("log this");
    /// </summary>
    public static class UnfuddleExtensions
    {
        /// <summary>
        /// The call and its argument evaluation are removed unless EnableDebugLog is defined.
        /// </summary>
        [Conditional("EnableDebugLog")]
        public static void LogNote(this object obj, string message, string system = "") { }
        [Conditional("EnableDebugLog")]
        public static void LogError(this object obj, string message, string system = "") { }
        [Conditional("EnableDebugLog")]
        public static void LogWarning(this object obj, string message, string system = "") { }
        [Conditional("EnableDebugLog")]
        public static void LogSuccess(this object obj, string message, string system = "") { }
    }
}
