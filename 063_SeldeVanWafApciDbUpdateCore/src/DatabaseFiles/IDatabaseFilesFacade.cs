using SeldeVan.Waf.ApciDbUpdate.Core.Common;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles
{
    /// <summary>
    /// Database files structure for Apci and ApciPlus databases
    /// </summary>
    /// <example>
    /// ApciFiles                   ApciPlusFiles  
    ///   Common                       Common
    ///     Patches                      Patches
    ///   Aftermarket                  Manufacture
    ///     MasterDatabase               MasterDatabase
    ///     ProductionDatabase           ProductionDatabase
    ///     IntermediateDatabase         IntermediateDatabase
    ///     ReadyForSwapDatabase         ReadyForSwapDatabase
    /// </example>
    /// <seealso cref="SeldeVan.Waf.ApciDbUpdate.Core.DatabaseFiles.IDatabaseFilesManager" />
    public interface IDatabaseFilesFacade
    {
        /// <summary>
        /// Gets the APCI files manager for the specified database type.
        /// </summary>
        /// <returns></returns>
        IDatabaseFilesManager GetApciFilesManager();

        /// <summary>
        /// Gets the APCI+ files manager for the specified database type.
        /// </summary>
        /// <returns></returns>
        IDatabaseFilesManager GetApciPlusFilesManager();

        /// <summary>
        /// Gets a Apci or ApciPlus files manager for the specified database type.
        /// </summary>
        /// <param name="databaseGeneration"></param>
        /// <param name="databaseType"></param>
        /// <returns></returns>
        IDatabaseFilesManager GetFilesManager(DatabaseGeneration databaseGeneration, DatabaseType databaseType);

        /// <summary>
        /// Gets a Apci or ApciPlus files manager.
        /// </summary>
        /// <param name="databaseGeneration"></param>
        /// <returns></returns>
        IDatabaseFilesManager GetFilesManager(DatabaseGeneration databaseGeneration);
    }
}
