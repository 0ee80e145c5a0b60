namespace SeldeVan.TechTool2.TTRemoval.Entities
{
    using System;
    using System.ComponentModel;

    /// <summary>
    /// What one procedure of an operation did: when, what, with which result.
    /// </summary>
    public class LogEntry : ILogEntry
    {
        private OperationStatus status;

        private string errorMessage;

        public LogEntry(string description)
        {
            EntryDate = DateTime.Now;
            Description = description;
        }

        public event PropertyChangedEventHandler PropertyChanged;

        public IOperation Operation { get; internal set; }

        public DateTime EntryDate { get; private set; }

        public string Description { get; private set; }

        public OperationStatus Status
        {
            get { return status; }
            set { status = value; OnPropertyChanged("Status"); }
        }

        public string ErrorMessage
        {
            get { return errorMessage; }
            set { errorMessage = value; OnPropertyChanged("ErrorMessage"); }
        }

        private void OnPropertyChanged(string propertyName)
        {
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
