/*
 * Supplies the report history screen with a user-generated and a system-generated report list,
 * plus icons, header texts and a refresh command. LoadInfoExecute fetches sent and pending
 * statuses through separate service calls. It keeps sent reports only within a per-category age
 * window and pending reports without an age limit. Each report is sorted into a list by whether
 * the UserGenerated setting contains its report type. OpenDocument shows the selected report in a
 * details popup.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;

using System.Windows.Input;
using System.Windows.Media;


using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ReportHistory.Ui.Common.Resources;
using SeldeVan.Waf.ReportHistory.Ui.Domain;
using SeldeVan.Waf.ReportHistory.Ui.Properties;
using SeldeVan.Waf.ReportHistory.Ui.Proxies;
using SeldeVan.Waf.Utility.Ui;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ReportHistory.Ui.Views
{
    public class ReportHistoryViewModel : NotifyPropertyChanged
    {
        #region Private Fields

        private readonly IServiceFactory serviceFactory;
        private readonly IImageProvider imageProvider;
        private ObservableCollection<ReportingStatusItemExtended> systemGeneratedReports;
        private ObservableCollection<ReportingStatusItemExtended> userGeneratedReports;
        private ReportingStatusItemExtended selectedItem;
        #endregion Private Fields

        #region Public Properties


        public ImageSource RefreshImage => imageProvider.GetImageSource(ImageTypeSmall.AutoRefresh);

        public ImageSource NotesImage => imageProvider.GetImageSource(ImageTypeSmall.FileAttachment);

        public ImageSource StatusSent => imageProvider.GetImageSource(ImageTypeSmall.IconYesNo);

        public ImageSource StatusPending => imageProvider.GetImageSource(ImageTypeSmall.Pending);


        /// <summary>
        /// The configured day count is inserted into the localized header, matching the window
        /// LoadInfoExecute applies to sent user reports.
        /// </summary>
        public string UserGeneratedText => string.Format(UITexts.lblUserGenerated, Settings.Default.UserGeneratedDays);

        public string SystemgeneratedText => string.Format(UITexts.lblSystemGenerated, Settings.Default.SystemGeneratedDays);
        /// <summary>
        /// Set by the view's details button handler and read by OpenDocument through the backing
        /// field.
        /// </summary>
        public ReportingStatusItemExtended SelectedItem
        {
            get
            {
                return selectedItem;
            }
            set
            {
                selectedItem = value;
                RaisePropertyChanged("SelectedItem");
            }
        }
        public ObservableCollection<ReportingStatusItemExtended> UserGeneratedReports
        {
            get
            {
                return userGeneratedReports;
            }
            set
            {
                userGeneratedReports = value;
                RaisePropertyChanged("UserGeneratedReports");
            }
        }

        public ObservableCollection<ReportingStatusItemExtended> SystemGeneratedReports
        {
            get
            {
                return systemGeneratedReports;
            }
            set
            {
                systemGeneratedReports = value;
                RaisePropertyChanged("SystemGeneratedReports");
            }
        }
        #endregion Public Properties

        #region C'Tors

        public ReportHistoryViewModel(IServiceFactory serviceFactory, IImageProvider imageProvider)
        {
            this.imageProvider = imageProvider;
            this.serviceFactory = serviceFactory;
            // LoadInfoExecute clears and refills these same instances rather than creating new
            // ones.
            SystemGeneratedReports = new ObservableCollection<ReportingStatusItemExtended>();
            UserGeneratedReports = new ObservableCollection<ReportingStatusItemExtended>();
        }

        #endregion C'Tors


        /// <summary>
        /// Loads a details view model from the selected report before attaching it as DataContext,
        /// then shows the Details view in a popup via ShowDialog. A null selection makes Load
        /// throw, and that failure goes to the shared error handler like any other.
        /// </summary>
        public void OpenDocument()
        {
            try
            {
                var viewModel = new DetailsViewModel();
                viewModel.Load(selectedItem);
                var details = new Details { DataContext = viewModel };
                var popup = new WafPopupWindow(details, UITexts.hdrReportDetails);
                popup.ShowDialog();
            }
            catch (Exception ex)
            {
                ErrorHandler.Instance.HandleException(ex);
            }
        }

        public ReportingStatusItemExtended SelectedReport { get; set; }

        #region Commands

        /// <summary>
        /// Each read of the property returns a new command wrapping LoadInfoExecute.
        /// </summary>
        public ICommand LoadInfo => new DelegateCommand(LoadInfoExecute);



        #endregion Commands

        #region Internal Methods

        /// <summary>
        /// Both collections are cleared first, so bound lists update through their own change
        /// notifications as items are added. An exception midway keeps the items already added and
        /// is passed to the shared error handler.
        /// </summary>
        internal void LoadInfoExecute()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                systemGeneratedReports.Clear();
                userGeneratedReports.Clear();

                foreach (ReportingStatusItemExtended item in GetAllSentItemsStatus())
                {

                    // The matching day count sets the age window. Example: with UserGeneratedDays
                    // 7, a user report sent three days ago passes because sent plus 7 days is
                    // still in the future, while one sent ten days ago is dropped.
                    var isUserGenerated = Settings.Default.UserGenerated.Contains(item.ReportType);
                    var deltaDays = isUserGenerated ? Settings.Default.UserGeneratedDays : Settings.Default.SystemGeneratedDays;
                    // Items without a SentDate fail this test and are never listed from the sent
                    // call.
                    var isDateShown = item.SentDate.HasValue && item.SentDate.Value.AddDays(deltaDays) > DateTime.Now;
                    if (isDateShown)
                    {
                        if (isUserGenerated)
                        {
                            userGeneratedReports.Add(item);
                        }
                        else
                        {
                            systemGeneratedReports.Add(item);
                        }
                    }
                }

                // Pending items are added after all sent items, so within each list sent reports
                // come first, each group newest-created first.
                foreach (ReportingStatusItemExtended item in GetAllPendingItemsStatus())
                {
                    // Only items still lacking a SentDate are kept; no age limit applies to them.
                    var isItemPending = !item.SentDate.HasValue;
                    if (isItemPending)
                    {
                        var isUserGenerated = Settings.Default.UserGenerated.Contains(item.ReportType);
                        if (isUserGenerated)
                        {
                            userGeneratedReports.Add(item);
                        }
                        else
                        {
                            systemGeneratedReports.Add(item);
                        }
                    }

                }

                // Reassigning the same instances raises change notifications for both properties,
                // prompting bindings to re-read them.
                SystemGeneratedReports = systemGeneratedReports;
                UserGeneratedReports = userGeneratedReports;
                Tracer.TraceVerboseLeaving();
            }
            catch (Exception ex)
            {
                ErrorHandler.Instance.HandleException(ex);
            }
        }

        /// <summary>
        /// Opens a client, requests all sent statuses and closes the client in finally, whether the
        /// call succeeds or throws. The descending sort by CreateDate and the wrapping into display
        /// items are deferred, so they run as the caller enumerates the result.
        /// </summary>
        internal IEnumerable<ReportingStatusItemExtended> GetAllSentItemsStatus()
        {
            var reportingService = serviceFactory.GetReportingService();
            try
            {
                var response = reportingService.Proxy.GetAllSentItemsStatus();
                return response.ReportingStatusItemList.OrderByDescending(item => item.CreateDate).Select(item => new ReportingStatusItemExtended(item, imageProvider));
            }
            finally
            {
                reportingService.Close();
            }
        }

        /// <summary>
        /// Same pattern as GetAllSentItemsStatus, using the pending-status call.
        /// </summary>
        internal IEnumerable<ReportingStatusItemExtended> GetAllPendingItemsStatus()
        {
            var reportingService = serviceFactory.GetReportingService();
            try
            {
                var response = reportingService.Proxy.GetAllPendingItemsStatus();
                return response.ReportingStatusItemList.OrderByDescending(item => item.CreateDate).Select(item => new ReportingStatusItemExtended(item, imageProvider));
            }
            finally
            {
                reportingService.Close();
            }
        }

        #endregion Internal Methods
    }
}
