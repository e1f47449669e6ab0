/*
 * Defines an enum whose only member is SHOWN.
 */
using UnityEngine;
using TinyJSON;

public enum MoreFunEvents
{
    /// <summary>
    /// Implicitly 0, so it is also the enum's default value.
    /// </summary>
    SHOWN
}
