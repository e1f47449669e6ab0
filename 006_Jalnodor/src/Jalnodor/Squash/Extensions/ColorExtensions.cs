/*
 * Parses hex colour strings into opaque Unity colours in two ways. StringToColor accepts "#RRGGBB"
 * or "#RGB" and falls back to white for any other length or a missing '#'. HexToColor takes six
 * hex digits with an optional '#' and throws on any other length. Both divide each byte by 255, so
 * 0xFF maps to 1.
 */
using System;
using UnityEngine;

namespace Jalnodor.Squash.Extensions
{
    public static class ColorExtensions
    {
        public static Color StringToColor(this Color c, string data)
        {
            // The receiver's own value is not read; the result comes only from the string.
            return StringToColor(data);
        }

        public static Color StringToColor(this string data)
        {
            Color newColor;

            if ((data.Length != 7 && data.Length != 4) || data[0] != '#')
            {
                return Color.white;
            }

            if (data.Length == 4) // short hand conversion we need to convert it to full number or it gives wrong size
            {
                // Each digit is doubled, so "#F0A" becomes "#FF00AA" and parses to r 1, g 0 and b
                // about 0.667.
                data = "#" + data[1] + data[1] + data[2] + data[2] + data[3] + data[3];
            }

            // Non-hex characters make byte.Parse throw a FormatException.
            var r = byte.Parse(data.Substring(1, 2), System.Globalization.NumberStyles.HexNumber);
            var g = byte.Parse(data.Substring(3, 2), System.Globalization.NumberStyles.HexNumber);
            var b = byte.Parse(data.Substring(5, 2), System.Globalization.NumberStyles.HexNumber);
            
            newColor.r = r / 255f;
            newColor.g = g / 255f;
            newColor.b = b / 255f;
            newColor.a = 1f;

            return newColor;
        }

        /// <summary>
        /// Converts a hex value into a Unity color
        /// </summary>
        /// <param name="hexValue">The color as a hex value (6 characters e.g. #F0F0F0)</param> 
        /// <returns></returns>
        public static Color HexToColor(string hexValue)
        {
            if (hexValue.StartsWith("#"))
            {
                hexValue = hexValue.Substring(1);
            }


            if (hexValue.Length != 6)
            {
                throw new ArithmeticException("Can't convert " + hexValue + " to a color as it's an invalid string");
            }

            float r = Convert.ToInt32(hexValue.Substring(0, 2), 16) / 255f;
            float g = Convert.ToInt32(hexValue.Substring(2, 2), 16) / 255f;
            float b = Convert.ToInt32(hexValue.Substring(4, 2), 16) / 255f;

            return new Color(r, g, b);
        }
    }
}
