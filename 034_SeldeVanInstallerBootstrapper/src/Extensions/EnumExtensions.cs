/*
 * Reads the DescriptionAttribute text of an enum member by reflecting over the declared field
 * whose name matches the value.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using System.Globalization;

namespace SeldeVan.Installer.Bootstrapper.Extensions
{
    public static class EnumExtensions
    {
        public static string Description(this Enum value)
        {
            DescriptionAttribute[] attributes = (DescriptionAttribute[])value.GetType().GetField(value.ToString(CultureInfo.InvariantCulture)).GetCustomAttributes(typeof(DescriptionAttribute), false);
            // The value must name exactly one declared member for GetField to find it; the first
            // attribute wins, and null means no description.
            return attributes.Length > 0 ? attributes[0].Description : null;
        }
    }
}
