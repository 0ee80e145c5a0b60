/*
 * Holds one database version entry: its variant, its type, its version value and name, and its
 * last update time. The constructor sets every property and nothing else can change them. A null
 * LastUpdated means no date is known.
 */
using System;

namespace SeldeVan.Waf.About.Domains
{
    public class APCIDataInformation
    {
        public APCIDataInformation(DBVariant versionType, DBType type, string versionValue, DateTime? lastUpdated, string versionName)
        {
            this.VersionType = versionType;
            this.Type = type;
            this.VersionValue = versionValue;
            this.LastUpdated = lastUpdated;
            this.VersionName = versionName;
        }

        public string VersionName { get; private set; }

        public DBVariant VersionType { get; private set; }

        public DBType Type { get; private set; }

        public string VersionValue { get; private set; }

        public DateTime? LastUpdated { get; private set; }
        
    }
}
