using System;
using System.IO;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ApciDbUpdate.Core.Properties;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles
{
    /// <summary>
    /// The files of one database (generation and type): the production database, its master copy, the intermediate
    /// copy the patches are installed into, the copy that is ready for swap, and the patches folder next to the
    /// production database. The paths are the settings "{Kind}DatabasePath_{Generation}_{Type}", relative to the
    /// common application data folder.
    /// </summary>
    internal class DatabaseFilesManager : IDatabaseFilesManager
    {
        private readonly DatabaseGeneration databaseGeneration;
        private readonly DatabaseType databaseType;

        public DatabaseFilesManager(DatabaseGeneration databaseGeneration, DatabaseType databaseType)
        {
            this.databaseGeneration = databaseGeneration;
            this.databaseType = databaseType;
        }

        public string GetProductionDatabasePath()
        {
            var path = GetPath("Production");
            if (!File.Exists(path))
            {
                throw new FileNotFoundException("The production database does not exist.", path);
            }

            return path;
        }

        public string GetMasterDatabasePath()
        {
            return GetPath("Master");
        }

        public string GetReadyForSwapDatabasePath()
        {
            return GetPath("ReadyForSwap");
        }

        /// <summary>
        /// The intermediate database; when there is none, it is made as a copy of the production database (or of the
        /// master database when there is no production database).
        /// </summary>
        public string GetIntermediateDatabasePath()
        {
            var path = GetPath("Intermediate");
            if (!File.Exists(path))
            {
                var source = File.Exists(GetPath("Production")) ? GetPath("Production") : GetMasterDatabasePath();
                Tracer.TraceVerbose("Creating the intermediate database {0} from {1}.", path, source);
                File.Copy(source, path);
            }

            return path;
        }

        public void DeleteIntermediateDatabase()
        {
            DeleteIfExists(GetPath("Intermediate"));
        }

        public void DeleteReadyForSwapDatabase()
        {
            DeleteIfExists(GetReadyForSwapDatabasePath());
        }

        public string GetPatchesPath()
        {
            var patchPath = databaseGeneration == DatabaseGeneration.Apci ? Settings.Default.ApciPatchPath : Settings.Default.ApciPlusPatchPath;
            return Path.Combine(Path.GetDirectoryName(GetPath("Production")), patchPath);
        }

        public bool IsReadyForSwap()
        {
            return File.Exists(GetReadyForSwapDatabasePath());
        }

        /// <summary>
        /// The installed intermediate database becomes the database that is ready for swap.
        /// </summary>
        public void SetReadyForSwap()
        {
            var readyForSwap = GetReadyForSwapDatabasePath();
            DeleteIfExists(readyForSwap);
            File.Move(GetPath("Intermediate"), readyForSwap);
        }

        /// <summary>
        /// The database that is ready for swap replaces the production database.
        /// </summary>
        public void Swap()
        {
            var production = GetPath("Production");
            Tracer.TraceInformation("{0} {1} - swapping {2} into {3}.", databaseGeneration, databaseType, GetReadyForSwapDatabasePath(), production);
            File.Copy(GetReadyForSwapDatabasePath(), production, true);
            DeleteReadyForSwapDatabase();
        }

        private string GetPath(string kind)
        {
            var relativePath = (string)Settings.Default[string.Format("{0}DatabasePath_{1}_{2}", kind, databaseGeneration, databaseType)];
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), relativePath);
        }

        private static void DeleteIfExists(string path)
        {
            if (File.Exists(path))
            {
                File.Delete(path);
            }
        }
    }

    /// <summary>
    /// Gives the files manager of a database; without a type given, of the current user's database type.
    /// </summary>
    internal class DatabaseFilesFacade : IDatabaseFilesFacade
    {
        private readonly User.ICurrentUserManager currentUserManager;

        public DatabaseFilesFacade(User.ICurrentUserManager currentUserManager)
        {
            this.currentUserManager = currentUserManager;
        }

        public IDatabaseFilesManager GetApciFilesManager()
        {
            return GetFilesManager(DatabaseGeneration.Apci);
        }

        public IDatabaseFilesManager GetApciPlusFilesManager()
        {
            return GetFilesManager(DatabaseGeneration.ApciPlus);
        }

        public IDatabaseFilesManager GetFilesManager(DatabaseGeneration databaseGeneration, DatabaseType databaseType)
        {
            return Common.Infrastructure.DependencyInjection.ResolveNamed<IDatabaseFilesManager>(databaseGeneration + "_" + databaseType);
        }

        public IDatabaseFilesManager GetFilesManager(DatabaseGeneration databaseGeneration)
        {
            return GetFilesManager(databaseGeneration, currentUserManager.GetCurrentUserDatabaseType());
        }
    }
}
