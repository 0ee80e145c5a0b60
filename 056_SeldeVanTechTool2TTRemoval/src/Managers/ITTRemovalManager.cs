/*
 * Defines the contract that drives the removal. It exposes one IOperation for each uninstall, SQL
 * or folder task and gathers log entries in an observable collection. Work is reported through
 * finish events and through main and sub progress events. Main progress goes with MainStatus and
 * the operations-to-execute and executed counts, and sub progress goes with SubStatus and the
 * sub-operation counts. RemoveTT starts removal, and RemoveTTPackage does the same for chosen
 * packages; each takes a removeAll flag.
 */
namespace SeldeVan.TechTool2.TTRemoval.Managers
{
    using System;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;

    using Entities;

    public interface ITTRemovalManager
    {
        #region Events
        event EventHandler TTRemovalFinished;

        event EventHandler TTPackageRemovalFinished;

        /// <summary>
        /// Main and sub progress are separate events, so a listener can follow the two levels on
        /// their own.
        /// </summary>
        event ProgressChangedEventHandler MainProgressChanged;

        event ProgressChangedEventHandler SubProgressChanged;
        #endregion

        #region Properties

        bool IsExecuting { get; }

        bool IsFullMode { get; set; }

        string XmlVersion { get; }

        // Operations

        IOperation UninstallTechToolCore { get; }

        IOperation UninstallTechToolBranding { get; }
                    
        IOperation UninstallTechToolHelp { get; }
                    
        IOperation UninstallVcadsPro { get; }

        IOperation UninstallGradeX { get; }

        IOperation UninstallDC { get; }
                    
        IOperation UninstallTechToolProfiles { get; }

        IOperation UninstallTechToolUpdateInfo { get; }
                    
        IOperation UninstallTechToolVersion { get; }
                    
        IOperation UninstallToolboxes { get; }

        IOperation UninstallClientUpdate { get; }

        IOperation UninstallFido { get; }

        IOperation UninstallTTKline { get; }

        IOperation UninstallUwaDrivers { get; }

        // Sql Operations
        IOperation RemoveVcadsSqlServer { get; }

        // File system operations
        IOperation RemoveApplicationDataFolder { get; }

        IOperation RemoveTechToolProgramFilesFolder { get; }

        IOperation RemoveRemainingFolders { get; }

        ObservableCollection<ILogEntry> LogEntries { get; }

        string MainStatus { get; set; }

        /// <summary>
        /// Unlike the sub-operation counts, the main counts can be set through the interface.
        /// </summary>
        int NumberOfOperationsToExecute { get; set; }

        int NumberOfOperationsExecuted { get; set; }

        string SubStatus { get; }

        int NumberOfSubOperationsToExecute { get; }

        int NumberOfSubOperationsExecuted { get; }
        #endregion

        #region Methods
        string CopyLog();

        void SelectAllPrograms();

        void DeselectAllPrograms();

        void RemoveTT(bool removeAll);

        /// <summary>
        /// Takes the same removeAll flag as RemoveTT, plus the installed packages chosen for
        /// removal.
        /// </summary>
        void RemoveTTPackage(bool removeAll, ObservableCollection<Package> selectedInstalledPackages);

        bool IsTTRemovalNeeded();

        bool IsNotExecuting();
        #endregion
    }
}
