using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Common
{
    internal static class DatabaseTypeConverter
    {
        /// <summary>
        /// The APCI+ database of a database type: the aftermarket database is the DtR one, the manufacture database the OtD one.
        /// </summary>
        public static ApciPlus.DatabaseType ConvertToApciPlus(DatabaseType databaseType)
        {
            switch (databaseType)
            {
                case DatabaseType.Aftermarket:
                    return ApciPlus.DatabaseType.DtR;
                case DatabaseType.Manufacture:
                    return ApciPlus.DatabaseType.OtD;
                default:
                    throw new ArgumentOutOfRangeException(nameof(databaseType));
            }
        }
    }
}
