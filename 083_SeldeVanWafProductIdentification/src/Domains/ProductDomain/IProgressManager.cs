using SeldeVan.TechTool.AdapterHandler;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    /// <summary>Behaves as a progress manager.
    /// The progress or reading status changed.</summary>
    public interface IProgressManager
    {
        #region Events

        /// <summary>Fired when progress status changed.</summary>
        event ProgressManager.ProgressStatusChangedEventArgsHandler ProgressChanged;

        /// <summary>Fired when reading status changed.</summary>
        event ProgressManager.ReadingStatusChangedEventArgsHandler ReadingStatusChanged;

        #endregion // Events

        #region Methods

        /// <summary>Subscribes to the progress and the reading status change event if necessary.</summary>
        void Subscribe();

        /// <summary>Unsubscribes from the progress and the reading status change event.</summary>
        void Unsubscribe();

        /// <summary>Gets the initial status of product.</summary>
        void GetInitialStatus();

        #endregion // Methods       
    }
}
