using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.Parameter
{
    /// <summary>
    /// A parameter read from the product, its value kept as the product service's value XML.
    /// </summary>
    internal class ConcernedParameter : IParameter
    {
        public ConcernedParameter(string code, string valueAsXml, bool isTea2Plus)
        {
            Code = code;
            ValueAsXml = valueAsXml;
            IsTea2Plus = isTea2Plus;
        }

        public string Code { get; private set; }

        public string ValueAsXml { get; private set; }

        public bool IsTea2Plus { get; private set; }

        /// <summary>The integer in the value XML's Value attribute (or its text), null if there is none.</summary>
        public Int32? ToInteger()
        {
            int value;
            if (!string.IsNullOrEmpty(ValueAsXml) && int.TryParse(ValueText(XElement.Parse(ValueAsXml)), NumberStyles.Integer, CultureInfo.InvariantCulture, out value))
            {
                return value;
            }

            return null;
        }

        public void SetIntegerValue(Int32 intValue)
        {
            var root = XElement.Parse(ValueAsXml);
            var attribute = root.DescendantsAndSelf().Attributes().FirstOrDefault(a => a.Name.LocalName == "Value");
            if (attribute != null)
            {
                attribute.Value = intValue.ToString(CultureInfo.InvariantCulture);
            }
            else
            {
                root.Value = intValue.ToString(CultureInfo.InvariantCulture);
            }

            ValueAsXml = root.ToString(SaveOptions.DisableFormatting);
        }

        private static string ValueText(XElement root)
        {
            var attribute = root.DescendantsAndSelf().Attributes().FirstOrDefault(a => a.Name.LocalName == "Value");
            return attribute != null ? attribute.Value : root.Value;
        }
    }
}
