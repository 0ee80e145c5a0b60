/*
 * Turns any enumerable object into a typed List by casting each element, returning null for input
 * that is not enumerable.
 */
using System.Linq;
using System.Collections;
using System.Collections.Generic;

namespace SeldeVan.Installer.Bootstrapper.Extensions
{
    public static class ListExtensions
    {
        public static List<T> To<T>(this object source)
        {            
            var enumerable = source as IEnumerable;
            // Cast throws when an element is not a T, and a string source enumerates its
            // characters.
            return (enumerable == null) ? null : enumerable.Cast<T>().ToList();            
        }
    }
}
