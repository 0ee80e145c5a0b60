namespace SeldeVan.TechTool2.TTRemoval.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Linq;

    using SeldeVan.TechTool2.TTRemoval.Entities.Procedures;

    /// <summary>
    /// One removal step (a module of the removal XML): its procedures, filled by the populate action, run in order.
    /// </summary>
    public class Operation : IOperation, INotifyPropertyChanged
    {
        private Action populateProcedures;

        private bool isEnabled = true;

        public Operation(string description)
        {
            Description = description;
            Procedures = new List<IProcedure>();
            LogEntries = new List<ILogEntry>();
        }

        public event Action<string> OnInformation;

        public event ProgressChangedEventHandler ProgressChanged;

        public event PropertyChangedEventHandler PropertyChanged;

        public bool IsEnabled
        {
            get
            {
                return isEnabled;
            }

            set
            {
                isEnabled = value;
                PropertyChangedEventHandler handler = PropertyChanged;
                if (handler != null)
                {
                    handler(this, new PropertyChangedEventArgs("IsEnabled"));
                }
            }
        }

        public DateTime StartDate { get; private set; }

        public DateTime EndDate { get; private set; }

        public string Description { get; set; }

        public IList<IProcedure> Procedures { get; private set; }

        public OperationStatus Status { get; private set; }

        /// <summary>
        /// Gets or sets a value indicating whether the operation is left out of the removal check.
        /// </summary>
        public bool SkipCheck { get; set; }

        public IList<ILogEntry> LogEntries { get; private set; }

        public void PopulateProceduresAction(Action action)
        {
            populateProcedures = action;
        }

        public void ExecutePopulate()
        {
            Procedures.Clear();
            if (populateProcedures != null)
            {
                populateProcedures();
            }
        }

        public bool TTRemovalCheck()
        {
            return !SkipCheck && Procedures.Any(procedure => procedure.TTRemovalCheck());
        }

        public IList<ILogEntry> Execute()
        {
            StartDate = DateTime.Now;
            Status = OperationStatus.Executing;
            LogEntries.Clear();

            foreach (IProcedure procedure in Procedures)
            {
                Action<string> information = OnInformation;
                if (information != null)
                {
                    information(procedure.Description);
                }

                ILogEntry entry = procedure.Execute();
                var logEntry = entry as LogEntry;
                if (logEntry != null)
                {
                    logEntry.Operation = this;
                }

                LogEntries.Add(entry);

                ProgressChangedEventHandler progress = ProgressChanged;
                if (progress != null)
                {
                    progress(this, new ProgressChangedEventArgs(LogEntries.Count * 100 / Procedures.Count, entry));
                }
            }

            Status = LogEntries.Any(entry => entry.Status == OperationStatus.Failed) ? OperationStatus.Failed
                : LogEntries.All(entry => entry.Status == OperationStatus.AlreadyDone) ? OperationStatus.AlreadyDone
                : OperationStatus.Succeeded;
            EndDate = DateTime.Now;
            return LogEntries;
        }
    }
}
