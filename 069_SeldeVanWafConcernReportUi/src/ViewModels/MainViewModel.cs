/*
 * Backs the concern report form. On construction it pulls user, dealer, product, client, session,
 * version and state details from a set of service wrappers. Any failed or null value is replaced
 * by a not-available caption or a default session value. Choosing a problem type that needs an
 * error package starts a one-off background collection, and the OK command stays disabled until
 * that collection has finished and the required fields are filled. OK writes a report file under
 * the common application data folder and hands its path to the report service. It then tells the
 * user the report is delayed when offline, or sends a failed send to the shared error handler;
 * disposing aborts any running collection.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Globalization;
using System.IO;
using System.Text;
using System.Web;
using System.Windows;
using System.Windows.Input;
using SybeNia.Common.Entities;
using SeldeVan.Baf.StateProvider;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.Common.States;
using SeldeVan.Waf.ConcernReport.Ui.Infrastructure;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SeldeVan.Waf.ConcernReport.Ui.Properties;
using SeldeVan.Waf.ConcernReport.Ui.Resources;
using SeldeVan.Waf.ConcernReport.Ui.Services;
using SeldeVan.Baf.Core.Ui.Views;
using SeldeVan.Waf.Utility.Tracing;
using SeldeVan.Waf.Utility.Shared.ServiceHelpers;
using SeldeVan.Baf.ReportingService.DataContracts;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Waf.Common.Exceptions;
using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.Utilities;
using Tracer = SeldeVan.Baf.Utility.Tracing.Tracer;

namespace SeldeVan.Waf.ConcernReport.Ui.ViewModels
{
    /// <summary>
    /// Raises property changes for the form bindings and owns the background worker, so Dispose
    /// must be called to stop a collection that is still running.
    /// </summary>
    internal sealed class MainViewModel : NotifyPropertyChanged, IDisposable
    {
        /// <summary>
        /// Set when the user, client or partner lookup throws; BuildDescription then adds a service
        /// status line so the receiver can tell default values were used.
        /// </summary>
        private bool servicesDown;
        /// <summary>
        /// Created once in InitializeErrorPackage and cleared by Dispose; OnPropertyChanged reads
        /// its IsBusy state, so it must exist before the PropertyChanged handler is attached.
        /// </summary>
        private AbortableBackgroundWorker errorPackageWorker;
        private readonly IScreenshotTaker screenshotTaker;
        /// <summary>
        /// Filled on the worker thread the first time collection runs and kept afterwards;
        /// WriteReportFile attaches it only once PackageCreated is true.
        /// </summary>
        private ErrorPackage Package { get; set; }
        private bool disposed;
        readonly IStateProviderFactory stateProviderFactory;

        public string DealerId { get; private set; }

        public string ChassisId { get; private set; }

        public ProductIdentification Product { get; set; }

        /// <summary>
        /// Holds the chassis ID when present, otherwise the VIN; set by LoadProductData and passed
        /// to the error package so collection targets the same product the report describes.
        /// </summary>
        private string selectedProductIdentifier;
        public string ClientId { get; private set; }

        public string VttVersion { get; private set; }

        public string VcadsVersion { get; private set; }

        public string OperationNumber { get; private set; }

        public string WorkOrderNumber { get; private set; }

        public string Language { get; private set; }

        public string VssNumber { get; private set; }

        public string InterfaceSettings { get; private set; }

        /// <summary>
        /// Never loaded from a service; Initialize sets it to the not-available caption.
        /// </summary>
        public string CommSettings { get; private set; }

        public string ProductSessionLogId { get; private set; }

        public UserIdentification CurrentUser { get; private set; }

        public string CompanyCode { get; private set; }

        /// <summary>
        /// Stays null unless RestrictProblemTypesToErrorTypes is called; copied as-is into the
        /// report content.
        /// </summary>
        public string ErrorCode { get; private set; }

        public bool ScreenshotEnabled { get; set; }

        private IList<ProblemType> problemTypes;

        /// <summary>
        /// Built lazily from every ProblemType value in declaration order and cached, so
        /// RestrictProblemTypesToErrorTypes edits the same list instance the view is bound to.
        /// </summary>
        public IList<ProblemType> ProblemTypes
        {
            get
            {
                if (problemTypes == null)
                {
                    problemTypes = new List<ProblemType>();
                    foreach (var type in Enum.GetValues(typeof(ProblemType)))
                    {
                        problemTypes.Add((ProblemType) type);
                    }
                }
                return problemTypes;
            }
        }

        private ProblemType problemType;

        public ProblemType ProblemType
        {
            get => problemType;
            // The equality guard keeps a repeated selection from raising the change again, which
            // matters because OnPropertyChanged starts error package collection off this
            // notification.
            set
            {
                if (value == problemType)
                {
                    return;
                }
                problemType = value;
                RaisePropertyChanged(nameof(ProblemType));
            }
        }

        private ProductStatusType productStatusType;

        public ProductStatusType ProductStatusType
        {
            get => productStatusType;
            set
            {
                if (value == productStatusType)
                {
                    return;
                }
                productStatusType = value;
                RaisePropertyChanged(nameof(ProductStatusType));
            }
        }

        private string description;

        public string Description
        {
            get => description;
            set
            {
                if (value == description)
                {
                    return;
                }
                description = value;
                RaisePropertyChanged(nameof(Description));
            }
        }

        private string additionalContactInformation;

        public string AdditionalContactInformation
        {
            get => additionalContactInformation;
            set
            {
                if (additionalContactInformation == value)
                {
                    return;
                }
                additionalContactInformation = value;
                RaisePropertyChanged(nameof(AdditionalContactInformation));
            }
        }

        private bool errorPackageBeingCollected;

        /// <summary>
        /// True from the moment collection starts until the worker's completion handler runs.
        /// </summary>
        public bool ErrorPackageBeingCollected
        {
            get => errorPackageBeingCollected;
            set
            {
                if (errorPackageBeingCollected == value)
                {
                    return;
                }
                errorPackageBeingCollected = value;
                RaisePropertyChanged(nameof(ErrorPackageBeingCollected));
            }
        }

        private bool packageCreated;

        public bool PackageCreated
        {
            get => packageCreated;
            set
            {
                if (packageCreated == value)
                {
                    return;
                }
                packageCreated = value;
                RaisePropertyChanged(nameof(PackageCreated));
                // OkCanExecute depends on this flag, so commands are told to re-query; without it
                // the OK button would stay disabled after collection finishes until some other
                // input triggered a re-query.
                CommandManager.InvalidateRequerySuggested();
            }
        }

        public ICommand OkCommand => new DelegateCommand(OkExecute, OkCanExecute);

        public ICommand CancelCommand => new DelegateCommand(CancelExecute);

        #region services
        /// <summary>
        /// Each service field holds either a wrapper around a service proxy or an injected
        /// implementation; the getters only expose them.
        /// </summary>
        private readonly ISecurity securityService;

        public ISecurity SecurityService => securityService;

        private readonly IConnectivity connectivityService;

        public IConnectivity ConnectivityService => connectivityService;

        private readonly IUser userService;

        private IUser UserService => userService;

        private readonly IApplicationVersion appVersionService;

        private IApplicationVersion AppVersionService => appVersionService;

        private readonly IProductSessionReader productSessionService;

        private IProductSessionReader ProductSessionService => productSessionService;

        private readonly IClient clientService;

        private IClient ClientService => clientService;

        private readonly IProduct productService;

        private IProduct ProductService => productService;

        private readonly IPartner partnerService;

        private IPartner PartnerService => partnerService;

        private readonly IVcadsSession vcadsSessionService;

        private IVcadsSession VcadsSessionService => vcadsSessionService;

        private readonly IReport reportService;

        private IReport ReportService => reportService;

        private readonly IReportDocument reportDocumentService;

        private IReportDocument ReportDocumentService => reportDocumentService;

        private readonly IServiceFactory serviceFactory;

        private IServiceFactory ServiceFactory => serviceFactory;

        public ICommand TakeScreenshotCommand => new DelegateCommand(TakeScreenshotExecute);
        #endregion

        /// <summary>
        /// Chains to the injecting constructors with a new state provider factory and, through the
        /// next constructor, a new screenshot taker.
        /// </summary>
        public MainViewModel()
            : this(new StateProviderFactory())
        {
        }

        public MainViewModel(IStateProviderFactory stateProviderFactory)
            : this(stateProviderFactory, new ScreenshotTaker())
        { }

        /// <summary>
        /// Builds every service wrapper from proxies obtained through a new ServiceFactory; the
        /// factory is kept because the error package worker later asks it for its own reader and
        /// writer proxies.
        /// </summary>
        public MainViewModel(IStateProviderFactory stateProviderFactory, IScreenshotTaker screenshotTaker)
        {
            this.stateProviderFactory = stateProviderFactory;
            this.screenshotTaker = screenshotTaker;
            this.serviceFactory = new ServiceFactory();
            securityService = new Security(ServiceFactory.GetSecurityService().Proxy);
            connectivityService = new Connectivity(ServiceFactory.GetConnectivityService().Proxy);
            userService = new User(ServiceFactory.GetUserDataService().Proxy);
            partnerService = new Partner(ServiceFactory.GetPartnerService().Proxy, SecurityService);
            productService = new Product(ServiceFactory.GetProductService().Proxy);
            clientService = new Services.Client(ServiceFactory.GetClientService().Proxy);
            productSessionService = new ProductSessionReader(ServiceFactory.GetProductHistoryReaderService().Proxy);
            appVersionService = new ApplicationVersion();
            vcadsSessionService = new VcadsSession(ServiceFactory.GetVcadsSessionService().Proxy);
            reportService = new Report(ServiceFactory.GetReportingService().Proxy);
            reportDocumentService = new ReportDocument(new ReportAttachments());
            
            Initialize();
        }

        /// <summary>
        /// Takes every collaborator from the caller instead of building proxies, then runs the same
        /// initialization; the error package worker still asks a ServiceFactory for its reader and
        /// writer proxies.
        /// </summary>
        public MainViewModel(
            IStateProviderFactory stateProviderFactory
            , ISecurity security
            , IConnectivity connectivity
            , IUser user
            , IPartner partner
            , IProduct product
            , IClient client
            , IProductSessionReader productSessionReader
            , IApplicationVersion appVersion
            , IVcadsSession vcadsSession
            , IReport report
            , IReportDocument reportDocument
            , IScreenshotTaker screenshotTaker)
        {
            this.stateProviderFactory = stateProviderFactory;
            this.screenshotTaker = screenshotTaker;
            this.serviceFactory = new ServiceFactory();
            securityService = security;
            connectivityService = connectivity;
            userService = user;
            partnerService = partner;
            productService = product;
            clientService = client;
            productSessionService = productSessionReader;
            appVersionService = appVersion;
            vcadsSessionService = vcadsSession;
            reportService = report;
            reportDocumentService = reportDocument;

            Initialize();
        }

        /// <summary>
        /// The order matters: LoadPartnerData reads CurrentUser.UserId set by LoadUserData, and
        /// LoadProductSessionData reads Product set by LoadProductData. Each loader catches its own
        /// exceptions, so one failing service only leaves its own values at their defaults.
        /// </summary>
        private void Initialize()
        {
            LoadUserData();
            LoadStateRelatedInfo();
            LoadPartnerData();
            LoadProductData();
            LoadClientData();
            LoadProductSessionData();
            LoadApplicationVersionData();
            LoadVSSInformation();
            // The worker is created before the handler below is attached, because the handler
            // reads its IsBusy state.
            InitializeErrorPackage();
            CommSettings = UiCaptions.strNotAvailableAbbreviation;
            ScreenshotEnabled = true;
            // Attached last, so only changes made after initialization reach OnPropertyChanged.
            PropertyChanged += OnPropertyChanged;
        }

        /// <summary>
        /// Starts collection when ProblemType changes to a type that needs a package.
        /// PackageCreated and IsBusy prevent a second run, so switching between two such types
        /// during or after collection starts nothing new.
        /// </summary>
        void OnPropertyChanged(Object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            if ((e.PropertyName == nameof(ProblemType)) &&
                (ProblemTypeRequiresErrorPackage(ProblemType)) && 
                !PackageCreated &&
                !errorPackageWorker.IsBusy)
                {
                    ErrorPackageBeingCollected = true;
                    errorPackageWorker.RunWorkerAsync();
                }
        }

        /// <summary>
        /// Any value not listed, such as Unknown, returns false; then the OK command does not wait
        /// for a package and no package is attached.
        /// </summary>
        private static bool ProblemTypeRequiresErrorPackage(ProblemType type)
        {
            switch (type)
            {
                case ProblemType.InformationMissing:
                case ProblemType.InformationError:
                case ProblemType.ImageMissing:
                case ProblemType.OperationMissing:
                case ProblemType.OperationError:
                case ProblemType.JobCard:
                case ProblemType.ApplicationRelated:
                case ProblemType.Other:
                    return true;
                default:
                    return false;
            }
        }

        /// <summary>
        /// Reading ProblemTypes first guarantees the cached list exists, so the following adds on
        /// the field cannot hit null. The list is emptied and refilled in place with four entries,
        /// and the change is raised so bound lists refresh. The current ProblemType selection is
        /// not reset here.
        /// </summary>
        public void RestrictProblemTypesToErrorTypes(string errorCode)
        {
            ProblemTypes.Clear();
            problemTypes.Add(ProblemType.Unknown);
            problemTypes.Add(ProblemType.OperationError);
            problemTypes.Add(ProblemType.ApplicationRelated);
            problemTypes.Add(ProblemType.Other);
            RaisePropertyChanged(() => ProblemTypes);
            ErrorCode = errorCode;
        }

        /// <summary>
        /// Does nothing when screenshots are disabled or no taker was supplied.
        /// </summary>
        private void TakeScreenshotExecute()
        {
            if (ScreenshotEnabled && (screenshotTaker != null))
            {
                screenshotTaker.TakeScreenshotAndSave();
            }
        }

        /// <summary>
        /// DoWork builds the package only if none exists yet, using the client ID and selected
        /// product identifier loaded during initialization.
        /// </summary>
        private void InitializeErrorPackage()
        {
            errorPackageWorker = new AbortableBackgroundWorker();
            errorPackageWorker.DoWork += (sender, args) =>
            {
                if (Package == null)
                {
                    Package = new ErrorPackage(
                        new ProductSessionReader(ServiceFactory.GetProductHistoryReaderService().Proxy),
                        new ProductSessionWriter(ServiceFactory.GetProductHistoryWriterService().Proxy));
                    Package.Create(ClientId, selectedProductIdentifier, string.Empty);
                }
            };
            errorPackageWorker.RunWorkerCompleted += (sender, args) =>
            {
                // On error the partial package is dropped, so the report goes without one.
                if (args.Error != null)
                {
                    Tracer.TraceException(args.Error);
                    Package = null;
                }
                // Marks the collection as finished, which re-queries the OK command, and clears the
                // in-progress flag.
                PackageCreated = true;
                ErrorPackageBeingCollected = false;
            };
        }

        /// <summary>
        /// The user ID falls back to the default session user when the security service returns
        /// null. The name is the trimmed join of first and last name, so a profile with no first
        /// name leaves no leading space.
        /// </summary>
        private void LoadUserData()
        {
            try
            {
                CurrentUser = new UserIdentification
                {
                    UserId = SecurityService.GetCurrentUserId() ?? DefaultSessionContext.UserId
                };
                Language = CultureInfo.CurrentCulture.DisplayName;
                var result = UserService.GetProfile(CurrentUser.UserId);
                CurrentUser.Name = $"{result.FirstName} {result.LastName}".Trim();
                CurrentUser.Email = result.Email;
                CurrentUser.Phone = result.Phone;
            }
            catch (Exception e)
            {
                // On failure the user keeps only the default ID, with no name, email or phone, and
                // the services-down flag is raised.
                Tracer.TraceException(e);
                Language = CultureInfo.CurrentCulture.DisplayName;
                CurrentUser = new UserIdentification { UserId = DefaultSessionContext.UserId };
                servicesDown = true;
            }
        }

        /// <summary>
        /// A null or failing version lookup becomes the not-available caption, for both versions on
        /// failure.
        /// </summary>
        private void LoadApplicationVersionData()
        {
            try
            {
                VttVersion = AppVersionService.GetTechToolVersion()
                             ?? UiCaptions.strNotAvailableAbbreviation;
                VcadsVersion = AppVersionService.GetVCadsVersion()
                             ?? UiCaptions.strNotAvailableAbbreviation;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                VttVersion = UiCaptions.strNotAvailableAbbreviation;
                VcadsVersion = UiCaptions.strNotAvailableAbbreviation;
            }
        }

        /// <summary>
        /// Reads the operation and work order numbers from the shared state provider; a missing
        /// state object gives the not-available caption. The finally block makes the leaving trace
        /// appear on both the success and the error path.
        /// </summary>
        private void LoadStateRelatedInfo()
        {
            try
            {
                Tracer.TraceVerboseEntered();

                bool isReadOnly;
                IStateProvider stateProvider = stateProviderFactory.GetProvider(out isReadOnly);

                OperationState operationState = stateProvider.Retrieve<OperationState>();
                OperationNumber = operationState != null
                    ? operationState.OperationNumber
                    : UiCaptions.strNotAvailableAbbreviation;
                
                Tracer.TraceVerbose("OperationNumber = {0}", OperationNumber);
                
                WorkOrderState workOrderState = stateProvider.Retrieve<WorkOrderState>();
                WorkOrderNumber = workOrderState != null
                    ? workOrderState.WorkOrderNumber
                    : UiCaptions.strNotAvailableAbbreviation;
                
                Tracer.TraceVerbose("WorkOrderNumber = {0}", WorkOrderNumber);
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                OperationNumber = UiCaptions.strNotAvailableAbbreviation;
                WorkOrderNumber = UiCaptions.strNotAvailableAbbreviation;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        /// <summary>
        /// Needs Product from LoadProductData; if that lookup failed and left Product null, the
        /// dereference throws here and the catch falls back to the not-available caption.
        /// </summary>
        private void LoadProductSessionData()
        {
            try
            {
                ProductSessionLogId = ProductSessionService.GetProductSessionLogId(
                                          Product.ChassisId,
                                          Product.Vin)
                                      ?? UiCaptions.strNotAvailableAbbreviation;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                ProductSessionLogId = UiCaptions.strNotAvailableAbbreviation;
            }
        }

        /// <summary>
        /// A null client ID falls back to the default session client; a thrown error does the same
        /// and also marks services down.
        /// </summary>
        private void LoadClientData()
        {
            try
            {
                ClientId = ClientService.GetClientId()
                           ?? DefaultSessionContext.ClientId;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                ClientId = DefaultSessionContext.ClientId;
                servicesDown = true;
            }
        }

        /// <summary>
        /// CompanyCode comes from the partner service's business area for the current user when the
        /// product is judged empty, otherwise from the product itself. If any step throws,
        /// ChassisId, InterfaceSettings and CompanyCode become the not-available caption, while
        /// selectedProductIdentifier keeps whatever was assigned before the failure.
        /// </summary>
        private void LoadProductData()
        {
            try
            {
                Product = ProductService.GetIdentification();

                ChassisId = Product.ChassisId
                            ?? UiCaptions.strNotAvailableAbbreviation;
                
                selectedProductIdentifier = !string.IsNullOrEmpty(Product.ChassisId) ? Product.ChassisId : Product.Vin;
                
                CompanyCode = Product.IsNullOrEmpty()
                    ? PartnerService.DetermineBusinessAreaForCurrentUser()
                    : Product.BusinessArea;

                InterfaceSettings = ProductService.GetInterfaceSettings()
                                    ?? UiCaptions.strNotAvailableAbbreviation;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                ChassisId = UiCaptions.strNotAvailableAbbreviation;
                InterfaceSettings = UiCaptions.strNotAvailableAbbreviation;
                CompanyCode = UiCaptions.strNotAvailableAbbreviation;
            }
        }

        /// <summary>
        /// Uses the user ID from LoadUserData. A null or failing lookup gives the default session
        /// partner, and a failure also marks services down.
        /// </summary>
        private void LoadPartnerData()
        {
            try
            {
                DealerId = PartnerService.GetPartnerId(CurrentUser.UserId)
                           ?? DefaultSessionContext.PartnerId;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                DealerId = DefaultSessionContext.PartnerId;
                servicesDown = true;
            }
        }

        /// <summary>
        /// A null or failing lookup becomes the not-available caption.
        /// </summary>
        private void LoadVSSInformation()
        {
            try
            {
                VssNumber = VcadsSessionService.GetVssNumber() ?? UiCaptions.strNotAvailableAbbreviation;
            }
            catch (Exception e)
            {
                Tracer.TraceException(e);
                VssNumber = UiCaptions.strNotAvailableAbbreviation;
            }
        }


        /// <summary>
        /// Writes the report file first, then passes its path to the report service. If
        /// connectivity is lost or the session is offline, only the delayed-report message is
        /// shown, whatever the send result. When online, a Failure result is turned into an
        /// exception so it follows the same path as any other error: a NOK trace and the shared
        /// error handler.
        /// </summary>
        private void OkExecute()
        {
            try
            {
                Tracer.TraceBusinessTask("Creating Concern Report");
                var reportPath = GetReportFileName();
                WriteReportFile(reportPath);
                var sendReportResponse = ReportService.SendReport(
                    Product?.BusinessArea,
                    reportPath);
                Tracer.TraceBusinessTask("Concern Report Created - OK");

                if (!ConnectivityService.HasConnectivity() ||
                    !SecurityService.IsOnlineAndConnected())
                {
                    BafMessageBox.Show(
                        BafMessageBox.MessageType.Information,
                        UiCaptions.msgReportDelayed,
                        UiCaptions.hdrReportDelayed,
                        new List<string> { UiCaptions.fcnClose });
                }
                else if (sendReportResponse.Result == SendReportResult.Failed)
                {
                    throw new WafCommonException("Sending Concern Report Failed");
                }
            }
            catch (Exception e)
            {
                Tracer.TraceBusinessTask("Concern Report Created - NOK");
                ((IErrorHandler)ErrorHandler.Instance).HandleException(e);
            }
        }

        /// <summary>
        /// Fills the report content from the loaded values plus fixed application, source and
        /// summary strings. Description goes through BuildDescription, which may also write a
        /// separate attachment file.
        /// </summary>
        private void WriteReportFile(string filePath)
        {
            var reportDocumentContent = new ReportDocumentContent
            {
                ClientId = ClientId,
                CompanyCode = CompanyCode,
                ContactUserId = CurrentUser.UserId,
                Application = "TechTool",
                SendingSystem = "TechTool",
                Source = "External Application",
                SRNumber = "1",
                Summary = "Tech Tool",
                Severity = TranslateToArgusSeverity(ProductStatusType),
                OperationID = OperationNumber,
                Description = BuildDescription(),
                ApplicationVersion = VttVersion,
                ErrorCode = ErrorCode,
                AdapterModel = InterfaceSettings
            };
            // Attached only when the chosen type needs a package and collection finished. A
            // package collected for an earlier type is left out if the user then switched to a
            // type that does not need one.
            if (ProblemTypeRequiresErrorPackage(ProblemType) &&
                 PackageCreated)
            {
                reportDocumentContent.ErrorPackageData = Package;
            }
            ReportDocumentService.Save(reportDocumentContent, filePath);
        }

        /// <summary>
        /// Maps the product status to the text used as severity; any other value, such as Unknown,
        /// gives an empty string.
        /// </summary>
        internal static string TranslateToArgusSeverity(ProductStatusType productStatusType)
        {
            switch (productStatusType)
            {
                case ProductStatusType.GeneralQuestionFeedback:
                    return "General Question / Feedback";
                case ProductStatusType.ScheduledWorkshopVisit:
                    return "Scheduled visit";
                case ProductStatusType.UnscheduledWorkshopVisit:
                    return "Unscheduled visit";
                case ProductStatusType.ProductStopped:
                    return "Stopped (Breakdown)";
                default:
                    return string.Empty;
            }
        }

        /// <summary>
        /// Builds one formatted line per field, adding a service status line only when a load
        /// failed and a dash for a blank work order number.
        /// </summary>
        internal string BuildDescription()
        {
            var description = new StringBuilder();
            AddNameValue(description, UiCaptions.lblVttVersion, VttVersion);
            if (servicesDown)
            {
                AddNameValue(description, UiCaptions.lblServiceStatus, "Services are unavailable");
            }
            AddNameValue(description, UiCaptions.lblWorkOrderNumber,
                (!String.IsNullOrWhiteSpace(WorkOrderNumber)) ? WorkOrderNumber : "-");
            AddNameValue(description, UiCaptions.lblChassisId, ChassisId);
            AddNameValue(description, UiCaptions.lblVin, Product?.Vin);
            AddNameValue(description, UiCaptions.lblDealerId, DealerId);
            AddNameValue(description, UiCaptions.lblLanguage, Language);
            AddNameValue(description, UiCaptions.lblVssNumber, VssNumber);
            AddNameValue(description, UiCaptions.lblCommSettings, CommSettings);
            AddNameValue(description, UiCaptions.lblActiveJobCard, ProductSessionLogId);
            AddNameValue(description, UiCaptions.lblProblemType, ProblemType.ToString());
            AddNameValue(description, UiCaptions.lblProductStatus, ProductStatusType.ToString());
            AddNameValue(description, UiCaptions.lblDescription, Description);
            AddNameValue(description, UiCaptions.lblAdditionalContactInformation, AdditionalContactInformation);
            AddNameValue(description, UiCaptions.lblName, CurrentUser.Name);
            AddNameValue(description, UiCaptions.lblPhone, CurrentUser.Phone);
            AddNameValue(description, UiCaptions.lblEmail, CurrentUser.Email);

            // The length limit is checked on the HTML-encoded text, so a character such as &
            // counts as its longer entity form.
            var encodedDescription = new StringBuilder(HttpUtility.HtmlEncode(description.ToString()));
            var descriptionMaxLength = 1330;
            var truncateMarker = "==The description has been truncated. See the attached file Description.txt for the full description==";
            // Over the limit, the full unencoded text is saved as an attachment first. The encoded
            // text is then cut at 1330 minus the 102-character marker, keeping 1228 characters,
            // followed by a line break and the marker line, and decoded back. A description that
            // encodes to 2000 characters thus keeps its first 1228 encoded characters.
            if (encodedDescription.Length > descriptionMaxLength)
            {
                CreateDescriptionAttachment(description);
                var index = descriptionMaxLength - truncateMarker.Length;
                encodedDescription.Remove(index, encodedDescription.Length - index);
                encodedDescription.AppendLine();
                encodedDescription.AppendLine(truncateMarker);
                return HttpUtility.HtmlDecode(encodedDescription.ToString());
            }

            // Within the limit the unencoded text is returned unchanged; encoding served only for
            // measuring.
            return description.ToString();
        }

        /// <summary>
        /// Creates the temp folder under CommonApplicationData if needed and overwrites any earlier
        /// Description.txt there, so only the latest long description is kept.
        /// </summary>
        private static void CreateDescriptionAttachment(StringBuilder completeDescription)
        {
            var path = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);
            path = Path.Combine(path, "Tech Tool");
            path = Path.Combine(path, "Temp");
            path = Path.Combine(path, "ConcernReportDescription");
            Directory.CreateDirectory(path);
            var filePath = Path.Combine(path, "Description.txt");
            using (var writer = new StreamWriter(filePath, false))
            {
                writer.Write(completeDescription);
            }
        }

        /// <summary>
        /// Each pair becomes one line from the resource format string, with the name as argument 0
        /// and the value as argument 1.
        /// </summary>
        private static void AddNameValue(StringBuilder builder, string name, string value)
        {
            builder.AppendLine(
                string.Format(
                    UiCaptions.strNameValueFormatString,
                    name,
                    value));
        }

        /// <summary>
        /// Prefixes the configured file name with the local time to the minute, so two reports
        /// created in the same minute get the same path.
        /// </summary>
        static string GetReportFileName()
        {
            var path = GetReportPath();

            var fileName = $"{DateTime.Now.ToString("yyyyMMdd_HHmm")}_{Settings.Default.ConcernReportFilename}";
           
            path = Path.Combine(path, fileName);
            return path;
        }

        /// <summary>
        /// Reports go to the configured subfolder of the common application data folder, which is
        /// shared by all users of the machine.
        /// </summary>
        private static string GetReportPath()
        {
            var pathBase = Environment.GetFolderPath(
                Environment.SpecialFolder.CommonApplicationData);
            return Path.Combine(pathBase, Settings.Default.ConcernReportSubpath);
        }

        /// <summary>
        /// OK is enabled only when a problem type and product status are chosen, a user is known
        /// and a description is entered. For types needing an error package, collection must also
        /// have finished.
        /// </summary>
        private bool OkCanExecute()
        {
            return ProblemType != ProblemType.Unknown &&
                ProductStatusType != ProductStatusType.Unknown &&
                    !CurrentUser.IsEmpty() && !String.IsNullOrEmpty(Description) && 
                    (!ProblemTypeRequiresErrorPackage(ProblemType) || PackageCreated);
        }

        /// <summary>
        /// Closes the concern report's business service in the host without sending anything.
        /// </summary>
        private void CancelExecute()
        {
            var uiActionControl = new UiActionControl();
            if (uiActionControl.IsAvailable)
            {
                uiActionControl.CloseBusinessService(uiActionControl.ApplicationId);
            }
        }

        /// <summary>
        /// The finalizer passes false, so it only marks the object disposed and never touches the
        /// worker, which may already have been finalized.
        /// </summary>
        ~MainViewModel()
        {
            Dispose(false);
        }

        /// <summary>
        /// Suppressing finalization afterwards avoids a second, redundant pass through
        /// Dispose(false).
        /// </summary>
        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The disposed flag makes repeated calls no-ops. A running collection is aborted before
        /// the worker is disposed and released, so Dispose can be called while collection is still
        /// in progress.
        /// </summary>
        private void Dispose(bool disposing)
        {
            if (disposed) return;

            if (disposing)
            {
                if (errorPackageWorker != null)
                {
                    if (errorPackageWorker.IsBusy)
                    {
                        errorPackageWorker.Abort();
                    }
                    errorPackageWorker.Dispose();
                    errorPackageWorker = null;
                }
            }

            disposed = true;
        }
    }
}
