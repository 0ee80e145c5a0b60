/*
 * Extension methods that turn an enum member into text by reflecting on its declared field. One
 * returns the text of a Description attribute, the other the Value of an EnumMember attribute, and
 * each falls back to the member's name. MRParser uses GetEnumValue to fill the scope and type
 * attributes of its request.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.Serialization;
namespace SeldeVan.Waf.DiagnosticManualLink
{
    internal static class Common
    {
        internal static string GetEnumDescription(this Enum value)
        {
            // The value must be a single named member, because its ToString result is used as the
            // field name to look up.
            FieldInfo fi = value.GetType().GetField(value.ToString());

            DescriptionAttribute[] attributes = (DescriptionAttribute[])fi.GetCustomAttributes(typeof(DescriptionAttribute), false);

            if (attributes.Length > 0)
            {
                return attributes[0].Description;
            }
            else
            {
                return value.ToString();
            }
        }

        internal static string GetEnumValue(this Enum value)
        {
            string outputValue = string.Empty;
            FieldInfo fi = value.GetType().GetField(value.ToString());
            foreach (Attribute attr in fi.GetCustomAttributes(true))
            {
                EnumMemberAttribute attribute = attr as EnumMemberAttribute;
                if (attribute != null)
                {
                    outputValue = attribute.Value;
                }
            }

            if (string.IsNullOrEmpty(outputValue))
            {
                outputValue = value.ToString();
            }

            return outputValue;
        }
    }
}
