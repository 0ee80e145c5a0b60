/*
 * Stand-in for SeldeVan.Baf.Ui.Common.Attributes.LocalizableDescriptionAttribute (the maker's UI
 * framework): a description taken from a resource class (the static string property named by the key,
 * as a generated *.Designer.cs resource class has), looked up in the current UI culture on each read.
 */
using System;
using System.ComponentModel;
using System.Reflection;

namespace SeldeVan.Baf.Ui.Common.Attributes
{
    [AttributeUsage(AttributeTargets.All)]
    public sealed class LocalizableDescriptionAttribute : DescriptionAttribute
    {
        private readonly string resourceKey;
        private readonly Type resourceType;

        public LocalizableDescriptionAttribute(string resourceKey, Type resourceType)
        {
            this.resourceKey = resourceKey;
            this.resourceType = resourceType;
        }

        public override string Description
        {
            get
            {
                var property = resourceType?.GetProperty(resourceKey, BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
                var text = property?.GetValue(null, null) as string;
                return text ?? resourceKey;
            }
        }
    }
}
