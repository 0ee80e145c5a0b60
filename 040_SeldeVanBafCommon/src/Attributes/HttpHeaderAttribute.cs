/*
 * Marks a method with header name and value pairs; AllowMultiple lets one method carry several.
 */
using System;

namespace SeldeVan.Baf.Common.Attributes
{
    [AttributeUsage(AttributeTargets.Method, AllowMultiple = true)]
    public class HttpHeaderAttribute : Attribute
    {
        public string Name { get; set; }

        public string Value { get; set; }

        public HttpHeaderAttribute()
        {
        }
    }
}
