using System;

namespace Jalnodor.Libraries.Nucleus
{
    /// <summary>
    /// Static class that provides extended functionality for <see cref="DateTime"/> objects
    /// </summary>
    public static class DateTimeEx
    {
        /// <summary>
        /// Converts a <see cref="DateTime"/> object into its corresponding UTC Unix Timestamp (epoch time) 
        /// </summary>
        /// <param name="dateTime"></param>
        /// <returns></returns>
        public static long ToUTCUnixTimestamp(this DateTime dateTime)
        {
            // Subtracting ticks ignores Kind, so a local-time value is treated as if it were UTC;
            // fractions of a second are truncated toward zero.
            return (long)(dateTime.Subtract(new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc))).TotalSeconds;
        }

        /// <summary>
        /// Converts a UTC Unix Timestamp(epoch time) into its corresponding <see cref="DateTime"/> object
        /// </summary>
        /// <param name="unixTimestamp"></param>
        /// <returns></returns>
        public static DateTime FromUTCUnixTimestamp(long unixTimestamp)
        {
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimestamp);
        }

        /// <summary>
        /// Converts a UTC Unix Timestamp(epoch time) in milliseconds, into its corresponding <see cref="DateTime"/> object
        /// </summary>
        /// <param name="unixTimestampMillis"></param>
        /// <returns></returns>
        public static DateTime FromUTCUnixTimestampMillis(long unixTimestampMillis)
        {
            // Dividing by 1000.0 keeps the fraction, so 1500 becomes epoch plus 1.5 seconds.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(unixTimestampMillis / 1000.0);
        }
    }
}
