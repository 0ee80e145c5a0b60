/*
 * Describes one log record tied to its operation, whose settable status and error message can
 * raise property-change notifications.
 */
namespace SeldeVan.TechTool2.TTRemoval.Entities
{
    using System;
    using System.ComponentModel;

    public interface ILogEntry : INotifyPropertyChanged
    {
        IOperation Operation { get; }

        DateTime EntryDate { get; }

        string Description { get; }

        OperationStatus Status { get; set; }

        string ErrorMessage { get; set; }
    }
}
