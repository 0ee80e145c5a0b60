/*
 * Reads an enum value from its name (case-insensitive) without throwing: false when the text names no value of T.
 */
using System;

namespace SeldeVan.Waf.Utility.Common
{
    public static class StringExtensions
    {
        public static bool TryConvertToEnum<T>(this string value, out T result) where T : struct
        {
            result = default(T);
            if (string.IsNullOrWhiteSpace(value))
            {
                return false;
            }

            T parsed;
            if (!Enum.TryParse(value.Trim(), true, out parsed) || !Enum.IsDefined(typeof(T), parsed))
            {
                return false;
            }

            result = parsed;
            return true;
        }
    }
}
