/*
 * Defines a removal operation that groups procedures, reports information text and progress
 * through events, and exposes its start date, end date, status and log entries.
 */
namespace SeldeVan.TechTool2.TTRemoval.Entities
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    using SeldeVan.TechTool2.TTRemoval.Entities.Procedures;

    public interface IOperation
    {
        event Action<string> OnInformation;

        event ProgressChangedEventHandler ProgressChanged;

        bool IsEnabled { get; set; }

        DateTime StartDate { get; }

        DateTime EndDate { get; }

        string Description { get; set; }

        IList<IProcedure> Procedures { get; }

        OperationStatus Status { get; }

        bool SkipCheck { get; set; }

        /// <summary>
        /// Gets the log entries.
        /// </summary>
        IList<ILogEntry> LogEntries { get; }

        void ExecutePopulate();

        /// <summary>
        /// Returns a list with the same element type as LogEntries, so callers can read the run's
        /// entries directly.
        /// </summary>
        IList<ILogEntry> Execute();

        bool TTRemovalCheck();

        void PopulateProceduresAction(Action action);
    }
}
