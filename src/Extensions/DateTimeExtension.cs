/*
 * Parses a string to a nullable DateTime by the current culture's rules, giving null for null,
 * empty or unparsable text.
 */
using System;

namespace DGCClient.Extensions
{
    internal static class DateTimeExtension
    {
        public static DateTime? TryParse(this string value)
        {
            if(string.IsNullOrEmpty(value))
            {
                return null;
            }

            try
            {
                return DateTime.TryParse(value, out var dateTime) ? dateTime : (DateTime?)null;
            }
            catch
            {
                return null;
            }
        }

    }
}
