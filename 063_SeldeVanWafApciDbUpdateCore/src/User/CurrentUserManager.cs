using System.IO;
using System.Security.Principal;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles;

namespace SeldeVan.Waf.ApciDbUpdate.Core.User
{
    /// <summary>
    /// The current user: the Windows identity, and the database type the user works with, which is the type whose
    /// databases are installed on this machine (aftermarket, unless only the manufacture databases are installed).
    /// </summary>
    internal class CurrentUserManager : ICurrentUserManager
    {
        public WindowsIdentity GetCurrentWindowsIdentity()
        {
            return WindowsIdentity.GetCurrent();
        }

        public DatabaseType GetCurrentUserDatabaseType()
        {
            return !IsInstalled(DatabaseType.Aftermarket) && IsInstalled(DatabaseType.Manufacture)
                       ? DatabaseType.Manufacture
                       : DatabaseType.Aftermarket;
        }

        private static bool IsInstalled(DatabaseType databaseType)
        {
            foreach (var databaseGeneration in new[] { DatabaseGeneration.ApciPlus, DatabaseGeneration.Apci })
            {
                try
                {
                    DependencyInjection.ResolveNamed<IDatabaseFilesManager>(databaseGeneration + "_" + databaseType).GetProductionDatabasePath();
                    return true;
                }
                catch (FileNotFoundException)
                {
                }
            }

            return false;
        }
    }
}
