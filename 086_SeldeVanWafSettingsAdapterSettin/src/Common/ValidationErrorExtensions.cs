/*
 * The validation error list of an entity holds at most one error per key: Set replaces the error
 * of the same key, Remove drops it once the value is corrected.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;

namespace SeldeVan.Waf.Settings.AdapterSettings.Common
{
    internal static class ValidationErrorExtensions
    {
        public static void Set(this IList<ValidationError> errors, ValidationError error)
        {
            errors.Remove(error.Key);
            errors.Add(error);
        }

        public static void Remove(this IList<ValidationError> errors, string key)
        {
            foreach (var existing in errors.Where(e => e.Key == key).ToList())
            {
                errors.Remove(existing);
            }
        }
    }
}
