using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Windows;
using System.Windows.Threading;
using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Printing;
using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.CentralConfigurationDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.FlexibleLogDataDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.LoggedProductDataDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductProfileDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.UserDomain;
using SeldeVan.Waf.ProductIdentification.Ui.Entities;
using SeldeVan.Waf.ProductIdentification.Ui.Presenters.Exceptions;
using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels.Factories;
using SeldeVan.Waf.ProductIdentification.Ui.Views;
using SeldeVan.Waf.ProductIdentification.Ui.Views.Factories;
using SeldeVan.Waf.Ui.Common.Threading;
using SeldeVan.Waf.Utility.Threading;
using SeldeVan.Waf.Utility.Ui.Factories;
using SeldeVan.Waf.Utility.VersionProvider;
using Job = SeldeVan.Waf.EswManagement.Services.Job;

namespace SeldeVan.Waf.ProductIdentification.Ui.Presenters
{
    /// <summary>
    /// Presenter of the product identification page: identifies and selects the connected product (or one picked
    /// manually or from the recently selected products), keeps the current and connected product, the reading
    /// activities and the status view models up to date, and hands readouts and settings to the shell.
    /// </summary>
    public class MainViewPresenter : IMainViewPresenter
    {
        private readonly IProductManager productManager;
        private readonly IUserManager userManager;
        private readonly ICentralConfigurationManager centralConfigurationManager;
        private readonly IProductProfileManager productProfileManager;
        private readonly ILoggedProductDataManager loggedProductDataManager;
        private readonly IFlexibleLogDataManager flexibleLogDataManager;
        private readonly IProductHistoryManager productHistoryManager;
        private readonly IProductProfileViewModel productProfileViewModel;
        private readonly WafPopupWindowFactory popupWindowFactory;
        private readonly IWorkOrderNumberViewModelFactory workOrderNumberViewModelFactory;
        private readonly IAuthorizationHelper authorizationHelper;
        private readonly IExecutionContext executionContext;
        private readonly IStateProvider stateProvider;
        private readonly IProductValidator productValidator;
        private readonly IViewFactory viewFactory;
        private readonly IVersionProvider versionProvider;
        private readonly IThreadFactory threadFactory;
        private readonly IApplicationPortal applicationPortal;
        private readonly EswpsProduct currentProduct = new EswpsProduct();
        private readonly EswpsProduct connectedProduct = new EswpsProduct();
        private ObservableCollection<Company> companies;
        private IMainView mainView;

        public MainViewPresenter(
            IProductManager productManager,
            IUserManager userManager,
            ICentralConfigurationManager centralConfigurationManager,
            IProductProfileManager productProfileManager,
            ILoggedProductDataManager loggedProductDataManager,
            IFlexibleLogDataManager flexibleLogDataManager,
            IProductHistoryManager productHistoryManager,
            IProductProfileViewModel productProfileViewModel,
            WafPopupWindowFactory popupWindowFactory,
            IWorkOrderNumberViewModelFactory workOrderNumberViewModelFactory,
            IAuthorizationHelper authorizationHelper,
            IExecutionContext executionContext,
            IStateProvider stateProvider,
            IProductValidator productValidator,
            IViewFactory viewFactory,
            IVersionProvider versionProvider,
            IThreadFactory threadFactory,
            IApplicationPortal applicationPortal)
        {
            this.productManager = productManager;
            this.userManager = userManager;
            this.centralConfigurationManager = centralConfigurationManager;
            this.productProfileManager = productProfileManager;
            this.loggedProductDataManager = loggedProductDataManager;
            this.flexibleLogDataManager = flexibleLogDataManager;
            this.productHistoryManager = productHistoryManager;
            this.productProfileViewModel = productProfileViewModel;
            this.popupWindowFactory = popupWindowFactory;
            this.workOrderNumberViewModelFactory = workOrderNumberViewModelFactory;
            this.authorizationHelper = authorizationHelper;
            this.executionContext = executionContext;
            this.stateProvider = stateProvider;
            this.productValidator = productValidator;
            this.viewFactory = viewFactory;
            this.versionProvider = versionProvider;
            this.threadFactory = threadFactory;
            this.applicationPortal = applicationPortal ?? new ApplicationPortal(this.currentProduct);

            this.CurrentActivities = new CurrentActivities();
            this.RecentlySelectedProducts = new ObservableCollection<IEswpsProduct>();
            this.CampaignsViewModel = new AvailableCampaignsViewModel(this.currentProduct, this.CurrentActivities, centralConfigurationManager, userManager);
            this.ProductStatusViewModel = new ProductStatusViewModel(this.currentProduct, userManager, this.ShowNodeInformation);

            this.ProgressManager = new ProgressManager(stateProvider);
            this.ProgressManager.ReadingStatusChanged += this.OnReadingStateChanged;
            this.ProgressManager.ProgressChanged += this.OnReadingStateChanged;
            this.productManager.ProductStatusChanged += this.OnProductStatusChanged;
        }

        #region Events

        public event EventHandler StatusChanged;

        public event EventHandler UnexpectedCommunicationError;

        #endregion

        #region Properties

        public IAvailableCampaignsViewModel CampaignsViewModel { get; set; }

        public CurrentActivities CurrentActivities { get; private set; }

        public IEswpsProduct ConnectedProduct
        {
            get { return this.connectedProduct; }
        }

        public bool IsCentralSystemOnlineAndConnected
        {
            get { return this.userManager.IsOnlineAndConnected(); }
        }

        public User CurrentUser
        {
            get { return this.userManager.CurrentUser; }
        }

        public IEswpsProduct CurrentProduct
        {
            get { return this.currentProduct; }
        }

        /// <summary>The companies of the user's authorized business areas (read once from the product profile).</summary>
        public ObservableCollection<Company> Companies
        {
            get
            {
                if (this.companies == null)
                {
                    this.companies = new ObservableCollection<Company>(
                        this.productProfileManager.GetCompanies(this.userManager.GetAuthorizedBusinessAreas()) ?? new List<Company>());
                }
                return this.companies;
            }
        }

        public IProgressManager ProgressManager { get; private set; }

        public IProductStatusViewModel ProductStatusViewModel { get; set; }

        public bool MustShowReminderAboutPendingRemoteSoftwareDownload { get; set; }

        public ObservableCollection<IEswpsProduct> RecentlySelectedProducts { get; private set; }

        public bool UserInitiatedProductSelection { get; set; }

        #endregion

        #region Methods

        public void SetMainView(IMainView view)
        {
            this.mainView = view;
            this.productValidator.MainView = view;
            this.productManager.RegisterStatusEvents();
            this.currentProduct.Adapter = this.productManager.GetSafeConnectedAdapter();
            this.ProgressManager.Subscribe();
            this.ProgressManager.GetInitialStatus();
        }

        public void CloseContent()
        {
            Tracer.TraceVerboseEntered();
            this.CampaignsViewModel.CancelCampaignThread();
            this.ProgressManager.Unsubscribe();
            this.productManager.UnRegisterStatusEvents();
            Tracer.TraceVerboseLeaving();
        }

        public bool IsBusy()
        {
            return this.CurrentActivities.ReadingProductData
                || this.CurrentActivities.DownloadingCentralData
                || this.CurrentActivities.IsProductConnecting == true;
        }

        public void Print()
        {
            new PrintHelper().Print((UIElement)this.mainView);
        }

        /// <summary>Identifies the product on the connected adapter and selects it.</summary>
        public bool SelectConnectedProduct()
        {
            Tracer.TraceVerboseEntered();
            this.CurrentActivities.Reset();
            this.CurrentActivities.IsProductConnecting = true;
            this.OnStatusChanged();
            try
            {
                IEswpsProduct product = this.productManager.GetConnectedProduct(false);
                if (product == null)
                {
                    return false;
                }

                this.connectedProduct.ReloadData(product);
                return this.SelectProduct(product);
            }
            catch (UnexpectedCommunicationException)
            {
                this.UnexpectedCommunicationError?.Invoke(this, EventArgs.Empty);
                throw;
            }
            finally
            {
                this.CurrentActivities.IsProductConnecting = false;
                this.OnStatusChanged();
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>Shows the manual identification (model or company/type/architecture) and selects the product picked.</summary>
        public void ShowManualProductSelection()
        {
            var product = new EswpsProduct();
            this.productProfileViewModel.InitViewModel(this.Companies, this.userManager.GetNoneDlrModels());
            var view = new ManualIdentificationView(product, this.productProfileViewModel, this.authorizationHelper, this.userManager);
            if (this.popupWindowFactory.Create(view, UiTexts.hdrIdentifyProduct).ShowDialog() == true && !product.IsEmptyProduct)
            {
                this.SelectProduct(product);
            }
        }

        /// <summary>Shows the recently selected products and selects the one picked.</summary>
        public void ShowRecentlySelectedProducts()
        {
            this.RecentlySelectedProducts.Clear();
            foreach (IEswpsProduct recent in this.productManager.GetRecentlySelectedProducts() ?? new List<IEswpsProduct>())
            {
                this.RecentlySelectedProducts.Add(recent);
            }

            var product = new EswpsProduct();
            var view = new RecentProductsView(product, this);
            if (this.popupWindowFactory.Create(view, UiTexts.hdrRecentlySelectedProducts).ShowDialog() == true && !product.IsEmptyProduct)
            {
                this.SelectProduct(product);
            }
        }

        public void DeleteRecentlySelectedProduct(IEswpsProduct product)
        {
            if (this.productManager.DeleteRecentlySelectedProduct(product))
            {
                this.RecentlySelectedProducts.Remove(product);
            }
        }

        public void RefreshCentralDataForRecentlySelectedProducts(IList<IEswpsProduct> products)
        {
            this.CurrentActivities.DownloadingCentralData = true;
            try
            {
                this.productManager.DownloadCentralData(products);
            }
            finally
            {
                this.CurrentActivities.DownloadingCentralData = false;
            }
        }

        /// <summary>Reads the selected product again: from the product when it is the connected one, else its central data.</summary>
        public void RefreshAllDataForSelectedProduct()
        {
            if (!this.currentProduct.IsCurrentlySelected)
            {
                throw new NoProductSelectedException();
            }

            if (this.currentProduct.IsConnected)
            {
                IEswpsProduct product = this.productManager.GetConnectedProduct(true);
                if (product != null && !product.IsSameProduct(this.currentProduct))
                {
                    throw new SelectedProductDifferentFromConnectedException();
                }
                if (product != null)
                {
                    this.connectedProduct.ReloadData(product);
                    this.SelectProduct(product);
                }
            }
            else
            {
                this.RefreshCentralDataForRecentlySelectedProducts(new List<IEswpsProduct> { this.currentProduct });
                this.ProductStatusViewModel.UpdateProductMismatchListExecute();
            }
        }

        /// <summary>Ends the work on the selected product: nothing stays selected.</summary>
        public void FinishWorkForSelectedProduct()
        {
            Tracer.TraceVerboseEntered();
            this.productManager.CancelOngoingDataRequests();
            this.CampaignsViewModel.ClearAvailableCampaigns();
            this.currentProduct.ReloadData(new EswpsProduct());
            this.currentProduct.IsCurrentlySelected = false;
            this.CurrentActivities.Reset();
            this.MustShowReminderAboutPendingRemoteSoftwareDownload = false;
            this.applicationPortal.ReportNoSelectedProduct(this.connectedProduct.IsConnected);
            this.OnStatusChanged();
            Tracer.TraceVerboseLeaving();
        }

        public void ShowSettings()
        {
            this.applicationPortal.ShowSettings();
        }

        public void StartDtcViewer()
        {
            this.applicationPortal.StartDtcViewer();
        }

        public void StartLpdFullReadout()
        {
            this.applicationPortal.StartLpdFullReadout();
        }

        public void StartLpdSelectedReadout()
        {
            this.applicationPortal.StartLpdSelectedReadout();
        }

        public bool IsLpdAvailable()
        {
            return this.applicationPortal.IsLpdAvailable();
        }

        /// <summary>Shows that product data is being read, or clears that message.</summary>
        public void UpdateInlineMessage(bool isReadingProgressOngoing)
        {
            if (this.mainView == null)
            {
                return;
            }

            this.executionContext.BeginInvoke(() =>
            {
                if (isReadingProgressOngoing)
                {
                    this.mainView.ShowMessage(MainView.MessageType.Progress, UiTexts.msgReadingProductData_Hdr, UiTexts.msgReadingProductData, ReadingMessageId);
                }
                else
                {
                    this.mainView.ResetMessage(ReadingMessageId);
                }
            }, DispatcherPriority.Normal);
        }

        /// <summary>
        /// A pending remote software download on the product: warn (or, on a retry, remind) the user; on continue,
        /// the authorized user may recall the download of the cached jobs.
        /// </summary>
        public void CheckPendingRemoteSoftwareDownload(IEswpsProduct product, bool isRetry = false)
        {
            if (product == null || !product.IsConnected
                || this.productManager.GetRemoteSoftwareDownloadState() == RemoteSoftwareDownloadState.NoPackage)
            {
                this.MustShowReminderAboutPendingRemoteSoftwareDownload = false;
                return;
            }

            if (isRetry)
            {
                if (this.MustShowReminderAboutPendingRemoteSoftwareDownload)
                {
                    this.viewFactory.CreatePendingRemoteSoftwareDownloadReminderView().ShowDialog();
                }
                return;
            }

            bool? carryOn = this.viewFactory.CreatePendingRemoteSoftwareDownloadWarningView().ShowDialog();
            this.MustShowReminderAboutPendingRemoteSoftwareDownload = carryOn != true;
            if (carryOn != true || product.Company == null
                || !this.userManager.IsAuthorizedToRecallRemoteSoftwareDownload(product.Company.BusinessArea))
            {
                return;
            }

            IList<Job> jobs = this.centralConfigurationManager.GetCachedJobs(product);
            if (jobs == null || jobs.Count == 0)
            {
                return;
            }

            var nodes = new ObservableCollection<INode>(product.LogicalNodes ?? new List<INode>());
            if (this.viewFactory.CreateRecallRemoteSoftwareDownloadDialog(nodes).ShowDialog() != true)
            {
                return;
            }

            Exception failure = null;
            IDialog waiting = this.viewFactory.CreateWaitingDialog();
            Partner partner = this.userManager.GetPartner();
            var recall = this.threadFactory.CreateThread(() =>
            {
                try
                {
                    foreach (Job job in jobs)
                    {
                        this.centralConfigurationManager.RecallRemoteSoftwareDownload(product, job.JobId, nodes, this.CurrentUser.UserId, partner != null ? partner.PartnerId : null);
                    }
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                    failure = ex;
                }
                finally
                {
                    this.executionContext.BeginInvoke(waiting.Close, DispatcherPriority.Normal);
                }
            });
            recall.Start();
            waiting.ShowDialog();

            if (failure != null)
            {
                this.mainView.ShowMessage(MainView.MessageType.Error, UiTexts.hdrRecallPendingSoftwareDownloadFailed, UiTexts.msgRecallPendingSoftwareDownloadFailed);
            }
        }

        public MajorVersionUpdateStatus ValidateForUpcomingMajorRelease(string userId)
        {
            var brands = this.authorizationHelper.GetAllAuthorizationProfileBrands(userId) ?? new List<string>();
            return new MajorReleaseFeedHandler().ValidateUpcomingMajorRelease(this.versionProvider.GetTechToolVersion(), brands.ToList());
        }

        #endregion

        #region Selection

        private const string ReadingMessageId = "ReadingProductData";

        /// <summary>
        /// Selects the product: authorization of partner and user, chassis id divergence, the selection in the
        /// product service, then the checks and status of the selected product.
        /// </summary>
        private bool SelectProduct(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered(product);

            this.authorizationHelper.CheckPartnerAuthorization(product, this.Companies);
            this.authorizationHelper.CheckUserAuthorization(product, this.CurrentUser, this.userManager.GetNoneDlrModels(), this.Companies);

            if (product.ProductMismatch != null && product.ProductMismatch.PhysicalChassisIdDivergence)
            {
                bool userCanEnterChassisId = this.authorizationHelper.IsUserAuthorizedToEnterChassisId(product, this.CurrentUser, this.Companies);
                new ChassisIdDivergenceResolver(product, this.productProfileManager, this.userManager, userCanEnterChassisId).ResolveChassisIdDivergence();
            }

            product.SelectedAt = this.productManager.SelectProduct(product);
            product.SelectedBy = this.CurrentUser.UserId;
            product.IsCurrentlySelected = true;
            this.currentProduct.ReloadData(product);
            this.currentProduct.IsCurrentlySelected = true;

            this.productValidator.CheckLockedNodes(this.currentProduct);
            this.productValidator.CheckMultiCanSupport(this.currentProduct);
            this.productValidator.CheckUnreliableData(this.currentProduct);

            this.ProductStatusViewModel.UpdateProductMismatchListExecute();
            this.ProductStatusViewModel.CheckProductMismatch(this.productHistoryManager);
            this.applicationPortal.ReportSelectedProduct(this.currentProduct);

            if (this.currentProduct.IsConnected)
            {
                this.StartPriorityReadout();
                this.CheckPendingRemoteSoftwareDownload(this.currentProduct);
            }

            this.CampaignsViewModel.CheckForCampaigns();

            if (this.UserInitiatedProductSelection && (this.currentProduct.WorkOrder == null || string.IsNullOrEmpty(this.currentProduct.WorkOrder.WorkOrderNumber)))
            {
                this.ShowWorkOrderNumber();
            }

            this.OnStatusChanged();
            Tracer.TraceVerboseLeaving();
            return true;
        }

        private void StartPriorityReadout()
        {
            try
            {
                this.loggedProductDataManager.StartDataReadOut(this.currentProduct);
                this.flexibleLogDataManager.StartDataReadout(this.currentProduct);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                this.mainView?.ShowMessage(MainView.MessageType.Warning, string.Empty, UiTexts.msgLoggedDataReadoutNotStarted);
            }
        }

        private void ShowWorkOrderNumber()
        {
            IWorkOrderNumberViewModel viewModel = this.workOrderNumberViewModelFactory.Create(this.currentProduct, this.productHistoryManager, this.stateProvider);
            this.popupWindowFactory.Create(new WorkOrderNumberView(viewModel), UiTexts.hdrWorkOrderNumber).ShowDialog();
        }

        private void ShowNodeInformation(ProductStatusItem item)
        {
            var view = new NodeInformationView(
                new NodeInformationViewModel(this.currentProduct, item.Type),
                this.productManager,
                this.userManager,
                this.centralConfigurationManager,
                this.viewFactory,
                SeldeVan.Baf.Utility.ExceptionManagement.ErrorHandler.Instance,
                this.executionContext);
            this.popupWindowFactory.Create(view, item.Description).ShowDialog();
        }

        #endregion

        #region Status

        private void OnReadingStateChanged(object sender, ProgressStatusChangedEventArgs e)
        {
            this.CurrentActivities.Update(e.ProductIdentificationState);
        }

        /// <summary>The product service's live status of the connected product and adapter.</summary>
        private void OnProductStatusChanged(object sender, ProductStatusChangedEventArgs e)
        {
            Tracer.TraceVerboseEntered(e);
            this.connectedProduct.IsConnected = e.ProductConnected;
            this.connectedProduct.IsKeyOffDetected = e.KeyOffDetected;
            this.CurrentActivities.IsProductConnecting = e.ProductConnecting;
            bool adapterWasConnected = this.currentProduct.Adapter != null && !this.currentProduct.Adapter.IsDisconnected;
            if (adapterWasConnected != e.AdapterConnected)
            {
                // The connection status reads the adapter from the current product.
                this.currentProduct.Adapter = this.productManager.GetSafeConnectedAdapter();
            }
            if (this.currentProduct.IsCurrentlySelected && e.IsTheSelectedProduct)
            {
                this.currentProduct.IsConnected = e.ProductConnected;
                this.currentProduct.IsKeyOffDetected = e.KeyOffDetected;
            }

            this.applicationPortal.ReportConnectedProductStatus(e, !e.AdapterConnected);
            this.OnStatusChanged();
        }

        private void OnStatusChanged()
        {
            this.StatusChanged?.Invoke(this, EventArgs.Empty);
        }

        #endregion
    }
}
