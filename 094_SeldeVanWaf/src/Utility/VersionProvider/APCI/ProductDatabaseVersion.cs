/*
 * Holds the APCI and APCI+ version text and last-update time for one product database type. The
 * constructor fixes the type, sets both version strings to empty and both dates to
 * DateTime.MinValue, and callers fill the rest later.
 */
using System;

namespace SeldeVan.Waf.Utility.VersionProvider.APCI
{
    public sealed class ProductDatabaseVersion
    {
        public ProductDatabaseVersion(ProductDatabaseType databaseType)
        {
            DatabaseType = databaseType;

            ApciVersion = "";
            ApciPlusVersion = "";
            ApciLastUpdate = DateTime.MinValue;
            ApciPlusLastUpdate = DateTime.MinValue;
        }

        public ProductDatabaseType DatabaseType { get; private set; }
        public string ApciVersion { get; set; }
        public string ApciPlusVersion { get; set; }
        public DateTime ApciLastUpdate { get; set; }
        public DateTime ApciPlusLastUpdate { get; set; }
    }
}
