using System;
using System.Linq;
using System.Diagnostics.CodeAnalysis;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views.Extensions
{
    [ExcludeFromCodeCoverage]
    public static class Extensions
    {
        /// <summary>
        /// Adds a dash if its empty
        /// </summary>
        /// <param name="hc">The HC.</param>
        /// <returns></returns>
        public static string ToDisplayPartnumber(this SoftwareComponent hc)
        {
            if (hc == null)
            {
                return "-";
            }

            if (!string.IsNullOrEmpty(hc.PartNumber))
            {
                return hc.PartNumber;
            }

            return "-";
        }



        /// <summary>
        /// Adds a dash if its empty
        /// </summary>
        /// <param name="hc">The HC.</param>
        /// <returns></returns>
        public static string ToDisplayPartnumber(this DataComponent hc)
        {
            if (hc == null)
            {
                return "-";
            }

            if (!string.IsNullOrEmpty(hc.PartNumber))
            {
                return hc.PartNumber;
            }

            return "-";
        }

        /// <summary>
        /// Renders the appropriate controlunit part number
        /// </summary>
        /// <param name="hc">The sub harness component.</param>
        /// <returns>Either the partnumber, a dash or a text informing the user that the data is invalid</returns>
        public static string ToDisplayPartnumber(this HardwareComponent hc)
        {
            if (hc == null)
            {
                return "-";
            }

            if (hc.IsSubHardWare && !String.IsNullOrEmpty(hc.PartNumber))
            {
                if (hc.PartNumber.All(x => x == '0'))
                {
                    return UiTexts.strInvalid;
                }
            }

            if (string.IsNullOrWhiteSpace(hc.PartNumber))
            {
                return "-";
            }
            return hc.PartNumber;
        }

        /// <summary>
        /// Renders the appropriate controlunit serial number
        /// </summary>
        /// <param name="hc">The sub harness component.</param>
        /// <returns>Either the serial number, a dash or a text informing the user that the data is invalid</returns>
        public static string ToDisplaySerialNumber(this HardwareComponent hc)
        {
            if (hc == null)
            {
                return "-";
            }

            if (hc.IsSubHardWare && !string.IsNullOrEmpty(hc.SerialNumber))
            {
                if (hc.SerialNumber.All(x => x == '0'))
                {
                    return UiTexts.strInvalid;
                }
            }

            if (!string.IsNullOrEmpty(hc.SerialNumber))
            {
                return hc.SerialNumber;
            }

            return "-";
        }
    }
}
