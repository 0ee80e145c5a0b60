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
    public interface IDatabaseFilesManager
    {
        /// <summary>
        /// Gets the production database path.
        /// </summary>
        /// <returns></returns>
        string GetProductionDatabasePath();

        /// <summary>
        /// Gets the master database path.
        /// </summary>
        /// <returns></returns>
        string GetMasterDatabasePath();

        /// <summary>
        /// Gets the ready for swap database path.
        /// </summary>
        /// <returns></returns>
        string GetReadyForSwapDatabasePath();

        /// <summary>
        /// Gets the intermediate database path.
        /// </summary>
        /// <returns></returns>
        string GetIntermediateDatabasePath();

        /// <summary>
        /// Deletes the intermediate database.
        /// </summary>
        void DeleteIntermediateDatabase();

        /// <summary>
        /// Deletes the ready for swap database.
        /// </summary>
        void DeleteReadyForSwapDatabase();

        /// <summary>
        /// Gets the patches path.
        /// </summary>
        /// <returns></returns>
        string GetPatchesPath();

        /// <summary>
        /// Determines whether the intermediate database is ready for swap.
        /// </summary>
        /// <returns></returns>
        bool IsReadyForSwap();

        /// <summary>
        /// Create a flag file which signals that the intermediate database is ready for swap.
        /// </summary>
        /// <returns></returns>
        void SetReadyForSwap();

        /// <summary>
        /// Executes the database swap operation.
        /// </summary>
        void Swap();
    }
}
