/*
 * Adds a case-insensitive ordinal string comparison; calling it on a null receiver throws.
 */
using System;
using UnityEngine;

namespace Jalnodor.Squash.Extensions
{
    public static class StringExtensions
    {
        public static bool EqualsNoCase(this string str1, string str2)
        {
            return str1.Equals(str2, StringComparison.OrdinalIgnoreCase);
        }
    }
}
