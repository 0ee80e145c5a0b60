/*
 * Holds the identifiers and attachment names of one report for the details popup.
 */
using System.Collections.ObjectModel;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.ReportHistory.Ui.Domain;

namespace SeldeVan.Waf.ReportHistory.Ui.Views
{
    public sealed class DetailsViewModel : NotifyPropertyChanged
    {
        #region Public Properties

        public string ReportId { get; private set; }

        public string BrokerId { get; private set; }

        public ObservableCollection<string> AttachedFiles { get; private set; }
        #endregion Public Properties

        #region Public Methods

        /// <summary>
        /// Load sets the properties without raising change notifications, so it has to run before
        /// the view model becomes a DataContext, as OpenDocument does.
        /// </summary>
        public void Load(ReportingStatusItemExtended report)
        {
            ReportId = report.ReportId;
            BrokerId = report.BrokerId;
            AttachedFiles = new ObservableCollection<string>(report.ReportAttachmentList);
        }

        #endregion Public Methods
    }
}
