/*
 * Normalizes a database type name into the instance name used in settings keys, and picks the
 * version prefix. Init trims, lowercases, then capitalizes the first letter, so " MANUFACTURE "
 * gives "Manufacture" and "M-".
 */
using System;

namespace SeldeVan.Waf.ApciDbUpdate.ApciVersionProvider
{
    public class DatabaseType
    {
        public DatabaseType(string databaseTypeName)
        {
            Init(databaseTypeName);
        }

        public string VersionPrefix { get; private set; }

        public string ApciInstanceName { get; private set; }

        private void Init(string databaseTypeName)
        {
            string databaseName = databaseTypeName.Trim().ToLower();
            // A name that is empty after trimming fails here, because index 0 does not exist.
            databaseName = string.Concat(Char.ToUpper(databaseName[0]).ToString(), databaseName.Substring(1));

            ApciInstanceName = databaseName;
            // Names other than these two leave VersionPrefix null.
            switch (databaseName)
            {
                case "Aftermarket":
                    VersionPrefix = "A-";
                    break;

                case "Manufacture":
                    VersionPrefix = "M-";
                    break;
            }
        }
    }
}
