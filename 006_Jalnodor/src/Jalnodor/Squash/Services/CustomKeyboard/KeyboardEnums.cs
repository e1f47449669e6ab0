/*
 * Special key names, NONE being zero, and main or alternate keyboard layouts.
 */
using UnityEngine;

namespace Jalnodor.Squash.Services.CustomKeyboard
{
	public enum SpecialKeyName
    {
        NONE,
        Delete,
        Space,
        Submit
    }

    public enum KeyboardType
    {
        Main,
        Alternate
    }
}
