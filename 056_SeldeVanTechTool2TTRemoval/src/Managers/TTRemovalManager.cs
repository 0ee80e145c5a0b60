namespace SeldeVan.TechTool2.TTRemoval.Managers
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.ComponentModel;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    using Entities;
    using Entities.Procedures;

    /// <summary>
    /// Removes Tech Tool: one operation per module of the removal XML, run in the modules' order, each logging its
    /// procedures. The installer loads it by reflection (parameterless constructor, RemoveTT, IsTTRemovalNeeded,
    /// TTRemovalFinished); the Installation Support Tool shows it in TTRemovalView.
    /// </summary>
    public class TTRemovalManager : ITTRemovalManager, INotifyPropertyChanged
    {
        public const string LogFileName = "TTRemoval.log";

        private readonly IXmlManager xmlManager = new XmlManager();

        private readonly SortedDictionary<TTRemovalModule, IOperation> operations = new SortedDictionary<TTRemovalModule, IOperation>();

        private bool isExecuting;

        private bool isFullMode;

        private string mainStatus;

        private string subStatus;

        private int numberOfOperationsToExecute;

        private int numberOfOperationsExecuted;

        private int numberOfSubOperationsToExecute;

        private int numberOfSubOperationsExecuted;

        public TTRemovalManager()
        {
            LogEntries = new ObservableCollection<ILogEntry>();
            foreach (TTRemovalModule module in Enum.GetValues(typeof(TTRemovalModule)))
            {
                operations[module] = CreateOperation(
                    Regex.Replace(module.ToString(), "(?<=[a-z])(?=[A-Z])", " "),
                    () => xmlManager.GetProceduresFromXML(module, Environment.Is64BitOperatingSystem));
            }
        }

        #region Events
        public event EventHandler TTRemovalFinished;

        public event EventHandler TTPackageRemovalFinished;

        public event ProgressChangedEventHandler MainProgressChanged;

        public event ProgressChangedEventHandler SubProgressChanged;

        public event PropertyChangedEventHandler PropertyChanged;
        #endregion

        #region Properties
        public bool IsExecuting
        {
            get { return isExecuting; }
            private set { Set(ref isExecuting, value, "IsExecuting"); }
        }

        public bool IsFullMode
        {
            get { return isFullMode; }
            set { Set(ref isFullMode, value, "IsFullMode"); }
        }

        public string XmlVersion
        {
            get { return xmlManager.GetXmlVersion(); }
        }

        public IOperation UninstallTechToolCore { get { return operations[TTRemovalModule.UninstallTechToolCore]; } }

        public IOperation UninstallTechToolBranding { get { return operations[TTRemovalModule.UninstallTechToolBranding]; } }

        public IOperation UninstallTechToolHelp { get { return operations[TTRemovalModule.UninstallTechToolHelp]; } }

        public IOperation UninstallVcadsPro { get { return operations[TTRemovalModule.UninstallVcadsPro]; } }

        public IOperation UninstallGradeX { get { return operations[TTRemovalModule.UninstallGradeX]; } }

        public IOperation UninstallDC { get { return operations[TTRemovalModule.UninstallDC]; } }

        public IOperation UninstallTechToolProfiles { get { return operations[TTRemovalModule.UninstallTechToolProfiles]; } }

        public IOperation UninstallTechToolUpdateInfo { get { return operations[TTRemovalModule.UninstallTechToolUpdateInfo]; } }

        public IOperation UninstallTechToolVersion { get { return operations[TTRemovalModule.UninstallTechToolVersion]; } }

        public IOperation UninstallToolboxes { get { return operations[TTRemovalModule.UninstallToolboxes]; } }

        public IOperation UninstallClientUpdate { get { return operations[TTRemovalModule.UninstallClientUpdate]; } }

        public IOperation UninstallFido { get { return operations[TTRemovalModule.UninstallFido]; } }

        public IOperation UninstallTTKline { get { return operations[TTRemovalModule.UninstallTTKline]; } }

        public IOperation UninstallUwaDrivers { get { return operations[TTRemovalModule.UninstallUwaDrivers]; } }

        public IOperation RemoveVcadsSqlServer { get { return operations[TTRemovalModule.RemoveVcadsSqlServer]; } }

        public IOperation RemoveApplicationDataFolder { get { return operations[TTRemovalModule.RemoveApplicationDataFolder]; } }

        public IOperation RemoveTechToolProgramFilesFolder { get { return operations[TTRemovalModule.RemoveTechToolProgramFilesFolder]; } }

        public IOperation RemoveRemainingFolders { get { return operations[TTRemovalModule.RemoveRemainingFolders]; } }

        /// <summary>
        /// Gets the log of the last run; it is changed from the removal's thread, so its readers lock it.
        /// </summary>
        public ObservableCollection<ILogEntry> LogEntries { get; private set; }

        public string MainStatus
        {
            get { return mainStatus; }
            set { Set(ref mainStatus, value, "MainStatus"); }
        }

        public int NumberOfOperationsToExecute
        {
            get { return numberOfOperationsToExecute; }
            set { Set(ref numberOfOperationsToExecute, value, "NumberOfOperationsToExecute"); }
        }

        public int NumberOfOperationsExecuted
        {
            get { return numberOfOperationsExecuted; }
            set { Set(ref numberOfOperationsExecuted, value, "NumberOfOperationsExecuted"); }
        }

        public string SubStatus
        {
            get { return subStatus; }
            private set { Set(ref subStatus, value, "SubStatus"); }
        }

        public int NumberOfSubOperationsToExecute
        {
            get { return numberOfSubOperationsToExecute; }
            private set { Set(ref numberOfSubOperationsToExecute, value, "NumberOfSubOperationsToExecute"); }
        }

        public int NumberOfSubOperationsExecuted
        {
            get { return numberOfSubOperationsExecuted; }
            private set { Set(ref numberOfSubOperationsExecuted, value, "NumberOfSubOperationsExecuted"); }
        }
        #endregion

        #region Methods
        /// <summary>
        /// Writes the log of the last run to TTRemoval.log in the temporary folder.
        /// </summary>
        /// <returns>The path of the log file.</returns>
        public string CopyLog()
        {
            string path = Path.Combine(Path.GetTempPath(), LogFileName);
            lock (LogEntries)
            {
                File.WriteAllLines(path, LogEntries.Select(entry => string.Format(
                    "{0:yyyy-MM-dd HH:mm:ss}\t{1}\t{2}\t{3}\t{4}",
                    entry.EntryDate,
                    entry.Operation == null ? string.Empty : entry.Operation.Description,
                    entry.Description,
                    entry.Status,
                    entry.ErrorMessage)));
            }

            return path;
        }

        public void SelectAllPrograms()
        {
            foreach (IOperation operation in operations.Values)
            {
                operation.IsEnabled = true;
            }
        }

        public void DeselectAllPrograms()
        {
            foreach (IOperation operation in operations.Values)
            {
                operation.IsEnabled = false;
            }
        }

        /// <summary>
        /// Runs every operation (removeAll) or the selected ones, then raises TTRemovalFinished.
        /// </summary>
        public void RemoveTT(bool removeAll)
        {
            try
            {
                Run(operations.Values.Where(operation => removeAll || operation.IsEnabled).ToList());
            }
            finally
            {
                Raise(TTRemovalFinished);
            }
        }

        /// <summary>
        /// Uninstalls the selected installed packages (by product code), and then every operation when removeAll,
        /// then raises TTPackageRemovalFinished.
        /// </summary>
        public void RemoveTTPackage(bool removeAll, ObservableCollection<Package> selectedInstalledPackages)
        {
            IOperation packages = CreateOperation(
                "Uninstall selected packages",
                () => selectedInstalledPackages.Select(package => (IProcedure)new UninstallProductProcedure("Uninstall " + package.RegistryName, package.RegistryName, package.ProductCode)));
            try
            {
                Run(new[] { packages }.Concat(removeAll ? operations.Values : Enumerable.Empty<IOperation>()).ToList());
            }
            finally
            {
                Raise(TTPackageRemovalFinished);
            }
        }

        /// <summary>
        /// Gets a value indicating whether any operation finds something of Tech Tool to remove.
        /// </summary>
        public bool IsTTRemovalNeeded()
        {
            return operations.Values.Any(operation =>
            {
                operation.ExecutePopulate();
                return operation.TTRemovalCheck();
            });
        }

        public bool IsNotExecuting()
        {
            return !IsExecuting;
        }

        private IOperation CreateOperation(string description, Func<IEnumerable<IProcedure>> readProcedures)
        {
            var operation = new Operation(description);
            operation.PopulateProceduresAction(() =>
            {
                foreach (IProcedure procedure in readProcedures())
                {
                    operation.Procedures.Add(procedure);
                }
            });
            operation.OnInformation += information => SubStatus = information;
            operation.ProgressChanged += (sender, e) =>
            {
                NumberOfSubOperationsExecuted++;
                RaiseProgress(SubProgressChanged, e.ProgressPercentage, e.UserState);
            };
            return operation;
        }

        private void Run(IList<IOperation> operationsToRun)
        {
            IsExecuting = true;
            try
            {
                lock (LogEntries)
                {
                    LogEntries.Clear();
                }

                NumberOfOperationsToExecute = operationsToRun.Count;
                NumberOfOperationsExecuted = 0;
                foreach (IOperation operation in operationsToRun)
                {
                    MainStatus = operation.Description;
                    IList<ILogEntry> entries;
                    try
                    {
                        operation.ExecutePopulate();
                        NumberOfSubOperationsToExecute = operation.Procedures.Count;
                        NumberOfSubOperationsExecuted = 0;
                        entries = operation.Execute();
                    }
                    catch (Exception ex)
                    {
                        entries = new ILogEntry[] { new LogEntry(operation.Description) { Operation = operation, Status = OperationStatus.Failed, ErrorMessage = ex.Message } };
                    }

                    lock (LogEntries)
                    {
                        foreach (ILogEntry entry in entries)
                        {
                            LogEntries.Add(entry);
                        }
                    }

                    NumberOfOperationsExecuted++;
                    RaiseProgress(MainProgressChanged, NumberOfOperationsExecuted * 100 / NumberOfOperationsToExecute, operation);
                }

                MainStatus = "Finished";
                CopyLog();
            }
            finally
            {
                IsExecuting = false;
            }
        }

        private void Raise(EventHandler handler)
        {
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        private void RaiseProgress(ProgressChangedEventHandler handler, int percentage, object userState)
        {
            if (handler != null)
            {
                handler(this, new ProgressChangedEventArgs(percentage, userState));
            }
        }

        private void Set<T>(ref T field, T value, string propertyName)
        {
            field = value;
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
        #endregion
    }
}
