/*
 * Holds adapter vendor constants and ad-hoc network defaults, plus a mapping between the names
 * vendors report and the name shown to users.
 */
using System.Net;

namespace SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter
{
    internal static class Definitions
    {
        public const string UwaVendorName = "Movimento";
        public const string VocomVendorDisplayName = "VOCOM"; 
        public const string Vocom2VendorName = "ACTIA I+ME GmbH"; 
        public const uint DefaultAdHocChannel = 5;
        public static readonly IPAddress DefaultAdHocNetmask = IPAddress.Parse("255.0.0.0");

        internal static string ToVendorDisplayName(string vendorName)
        {
            // Both vendor names map to one display name, but ToVendorName maps it back only to
            // UwaVendorName, so Vocom2VendorName comes back as UwaVendorName after a round trip.
            if (vendorName == UwaVendorName || vendorName == Vocom2VendorName)
            {
                return VocomVendorDisplayName;
            }
            else
            {
                // Any other name, including null, passes through unchanged in both directions.
                return vendorName;
            }
        }

        internal static string ToVendorName(string vendorDisplayName)
        {
            if (vendorDisplayName == VocomVendorDisplayName )
            {
                return UwaVendorName;
            }
            else
            {
                return vendorDisplayName;
            }
        }
    }
}
