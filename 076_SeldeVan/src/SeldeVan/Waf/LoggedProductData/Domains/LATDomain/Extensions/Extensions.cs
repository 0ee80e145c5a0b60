namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Extensions
{
    using System;
    using System.Linq;
    using esw.torronix.com.loggedproductinfo.Item1_4;
    using System.Xml.Linq;
    using Xml.Schema.Linq;

    public static class Extensions
    {
        /// <summary>
        /// Converts property TTName from LatClient to SenderId, leftmost 10 characters
        /// are copied, all blanks are removed in mid of the string.
        /// </summary>
        /// <param name="obj">Entity to get property TTName from</param>
        /// <returns>string TTName with non-blank characters in its ten leftmost characters</returns>
        public static string ToSenderId(this LatClient obj)
        {
            string ret = string.Empty;
            if (obj.TTName.Length > 10)
            {
                string compact = obj.TTName.Replace(" ", "");
                ret = compact.Substring(0, Math.Min(10, compact.Length));
            }
            else
            {
                ret = obj.TTName.Replace(" ", "");
            }

            return ret;
        }

        /// <summary>
        /// Converts property TTVersion from LatClient to SenderVersion, leftmost 10 characters
        /// are copied, all blanks are removed in mid of the string.
        /// </summary>
        /// <param name="obj">Entity to get property TTVersion from</param>
        /// <returns>string TTVersion with non-blank characters in its ten leftmost characters</returns>
        public static string ToSenderVersion(this LatClient obj)
        {
            string ret = string.Empty;
            if (obj.TTVersion.Length > 10)
            {
                string compact = obj.TTVersion.Replace(" ", "");
                ret = compact.Substring(0, Math.Min(10, compact.Length));
            }
            else
            {
                ret = obj.TTVersion.Replace(" ", "");
            }

            return ret;
        }

        /// <summary>
        /// Go through an XElemet tree and remove all comments from it
        /// </summary>
        /// <param name="lpi">The XElement to remove comments from</param>
        /// <returns>XElement with out any comments</returns>
        public static LoggedProductInfo CleanElement(this LoggedProductInfo lpi)
        {
            return (LoggedProductInfo)CleanElement(lpi.Untyped);
        }

        private static XElement CleanElement(XElement element)
        {
            return new XElement(element.Name,
                element.Attributes().Where(a => !a.IsNamespaceDeclaration),
                from n in element.Nodes()
                select n is XComment ? null : (n is XElement) ? CleanElement((XElement)n) : n);
        }
    }
}
