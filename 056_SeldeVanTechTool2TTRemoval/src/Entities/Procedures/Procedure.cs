namespace SeldeVan.TechTool2.TTRemoval.Entities.Procedures
{
    using System;

    using Microsoft.Win32;

    /// <summary>
    /// A procedure of the removal XML: it checks whether there is something to remove, removes it and logs the result.
    /// </summary>
    public abstract class Procedure : IProcedure
    {
        /// <summary>
        /// Both registry views: Tech Tool is a 32-bit program, some of its products and drivers are 64-bit.
        /// </summary>
        protected static readonly RegistryView[] RegistryViews = { RegistryView.Registry32, RegistryView.Registry64 };

        protected Procedure(string description)
        {
            Description = description;
        }

        public string Description { get; set; }

        public ILogEntry LogEntry { get; private set; }

        public ILogEntry Execute()
        {
            var entry = new LogEntry(Description) { Status = OperationStatus.Executing };
            LogEntry = entry;
            try
            {
                if (TTRemovalCheck())
                {
                    Remove();
                    entry.Status = OperationStatus.Succeeded;
                }
                else
                {
                    entry.Status = OperationStatus.AlreadyDone;
                }
            }
            catch (Exception ex)
            {
                entry.Status = OperationStatus.Failed;
                entry.ErrorMessage = ex.Message;
            }

            return entry;
        }

        public abstract bool TTRemovalCheck();

        protected abstract void Remove();
    }
}
