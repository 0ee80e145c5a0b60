/*
 * Runs one logged-data readout from a connected product through a single shared controller.
 * BeginReadout checks the user and loads the product, its node list, readout version and business
 * area. It then authorizes and starts a manual readout on the caller's thread, or an automatic one
 * on the thread pool with a mandatory filter read first when one applies. Filters are read one
 * index at a time, and the product manager's status callbacks advance to the next one. Those
 * callbacks decide whether the LAT object and saved session are kept for resuming, exported and
 * sent, or discarded, while progress and status are published.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using SeldeVan.Waf.LoggedProductData.Business.Controllers.Extensions;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Common;
using SeldeVan.Waf.LoggedProductData.Communication;
using SeldeVan.Waf.LoggedProductData.Domains.AuthorizationDomain;
using SeldeVan.Waf.LoggedProductData.Domains.AuthorizationDomain.Extensions;
using SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain;
using SeldeVan.Waf.LoggedProductData.Domains.FilterDomain;
using SeldeVan.Waf.LoggedProductData.Domains.Information;
using SeldeVan.Waf.LoggedProductData.Domains.LATDomain;
using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;
using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Common;
using SeldeVan.Waf.LoggedProductData.Domains.ProductDomain.Extensions;
using SeldeVan.Waf.LoggedProductData.Domains.ProductHistoryDomain;
using SeldeVan.Waf.LoggedProductData.Domains.ProductProfileDomain;
using SeldeVan.Waf.LoggedProductData.Domains.Reporting;
using SeldeVan.Waf.LoggedProductData.Domains.SessionDomain;
using SeldeVan.Waf.LoggedProductData.Domains.UserDomain;
using SeldeVan.Waf.LoggedProductData.Domains.UserDomain.Extensions;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.Common.ExtensionMethods;
using SeldeVan.Waf.Utility;
using SeldeVan.Waf.LoggedProductData.Proxies;
using ReadoutType = SeldeVan.Waf.LoggedProductData.Common.ReadoutType;

namespace SeldeVan.Waf.LoggedProductData.Controllers
{
	/// <summary>
	/// Reached through Instance, since the constructor is private. Readout state lives in instance
	/// fields shared by the caller's thread, thread-pool work and product manager callbacks, and
	/// readoutLock serializes BeginReadout with the status callbacks.
	/// </summary>
	public sealed class SessionController : ISessionController
	{
		/// <summary>
		/// Guards CurrentOperation and is held for the whole of BeginReadout, StatusChanged and
		/// MandatoryStatusChanged. Monitor locks are reentrant, so the CurrentOperation accessors
		/// can take it again on a thread that already holds it.
		/// </summary>
		private readonly object readoutLock = new object();

		/// <summary>
		/// Idle means no readout is running; any other value makes BeginReadout pass the request to
		/// HandleOngoingOperation instead of starting a new readout.
		/// </summary>
		private enum OperationType
		{
			Idle = 0,
			MandatoryFilterAutomaticReadout,
			AutomaticReadout,
			ManualReadout,
			PreAutomaticReadoutHook
		}

		// Static referenes for thread safe access
		private static readonly object ProgressLock = new object();
		/// <summary>
		/// Being static, these locks are shared by every instance, including one installed through
		/// SetInstance.
		/// </summary>
		private static readonly object StatusLock = new object();

		/// <summary>
		/// Percent of the session finished by whole filters, set by UpdateStepProgress and restored
		/// from a saved session; CountTotalSessionProgress adds the current filter's share to it.
		/// </summary>
		private volatile ushort stepSessionProgress;				
		/// <summary>
		/// Last ReadProgress reported for the running filter, cast to ushort in ProgressChanged.
		/// </summary>
		private volatile ushort currentFilterProgress;
		/// <summary>
		/// Stage of the current filter: high priority, low priority, level readout or completed. It
		/// picks the request priority and node list in StartReadout and decides whether a cancel
		/// exports data.
		/// </summary>
		private volatile FilterReadoutProgress currentFilterReadoutProgress;
		/// <summary>
		/// Combined progress published to subscribers; read and written under ProgressLock through
		/// Progress, except in CloseReadout.
		/// </summary>
		private volatile ushort totalSessionProgress;

		/// <summary>
		/// Set by InitFilters. When false, a priority readout reports the high-priority stage as
		/// ended at once in StartReadout(DataReadoutRequest).
		/// </summary>
		private bool hiPrioFiltersExists;

		/// <summary>
		/// Persisted state of an automatic priority readout, or null when no such session is held.
		/// RemoveSession clears it; a non-null value left after a readout finishes makes the
		/// automatic readout resume.
		/// </summary>
		private LPDSession currentLpdSession;
		/// <summary>
		/// Filter being read; null after the last filter or after CloseReadout.
		/// </summary>
		private IFilter currentFilter;
		/// <summary>
		/// Can change mid-readout through HandleOngoingOperation; CloseReadout resets it to
		/// Priority.
		/// </summary>
		private ReadoutType currentReadoutType;	
		private OperationType operationType;
		
		/// <summary>
		/// Number of prioritized filters, which is the end index for Priority readouts; other
		/// readout types run up to numberOfAllFilters.
		/// </summary>
		private int numberOfAutomaticFilters;
		private int numberOfAllFilters;
		/// <summary>
		/// Zero-based index of currentFilter among the business area's filters for the current
		/// version.
		/// </summary>
		private int currentFilterIndex;

		/// <summary>
		/// Read and written through SubscribableStatus under StatusLock.
		/// </summary>
		private volatile SubscribableStatus currentSubscribableStatus;
		/// <summary>
		/// Decided from the product's node types in SetStateFromRequest; its ToString text is the
		/// version key passed to every filter manager query.
		/// </summary>
		private volatile ReadoutVersion currentVersion;

		/// <summary>
		/// Node IDs of all physical nodes of the product, used for high-priority and mandatory
		/// reads and as the fallback node list.
		/// </summary>
		private List<NodeId> productNodeList = new List<NodeId>();
		/// <summary>
		/// Nodes named in the request, read in place of productNodeList only for Selected readouts
		/// at low priority.
		/// </summary>
		private List<NodeId> requestedNodeList = new List<NodeId>();

		/// <summary>
		/// True while the running readout is an automatic priority readout whose session and LAT
		/// object are saved for resuming; HandleCompleted recomputes it from currentReadoutType
		/// after each filter.
		/// </summary>
		private volatile bool saveAutomaticReadoutData;

		private IProductManager productManager;
		private IUserManager userManager;
		private IFilterManager filterManager;
		private ISessionManager sessionManager;
		private IProductProfileManager productProfileManager;
		private ILATManager latManager;
		private IAuthorizationController authorizationManager;
		private IReportingManager reportingManager;
		private IConcernedParametersReadoutManager concernedParametersReadoutManager;
	    private IProductHistoryManager productHistoryManager;
		private IServiceFactory serviceFactory;

        private ApplicationInformation applicationInformation;

		/// <summary>
		/// Set on every BeginReadout from the user manager, before any other check.
		/// </summary>
		private User currentSessionUser;
		private BusinessArea currentBusinessArea;

		/// <summary>
		/// Holds one handler at a time: StartAutomaticReadout clears it before subscribing, and
		/// MandatoryStatusChanged raises it whatever state the mandatory readout reports.
		/// </summary>
		private event EventHandler<EventArgs> FinishedMandatoryReadout;

		/// <summary>
		/// Builds the default managers from a new ServiceFactory; only Instance calls it.
		/// </summary>
		private SessionController()
		{
			serviceFactory = new ServiceFactory();

            InitDomainManagers(serviceFactory);
		}
		
		/// <summary>
		/// Rebuilds every manager from the given factory, replacing any set through
		/// SetupDomainManagers.
		/// </summary>
		internal void SetNewServiceFactory(IServiceFactory serviceFactory)
		{
			this.serviceFactory = serviceFactory;
			InitDomainManagers(this.serviceFactory);
		}

		/// <summary>
		/// Replaces the object Instance returns; ClearInstance makes the next Instance access build
		/// a new controller.
		/// </summary>
		internal static void SetInstance(ISessionController sessionController)
		{
			instance = sessionController;
		}

        /// <summary>
        /// Built lazily from the SenderId setting and the host application version. A value
        /// assigned through the setter is used instead and is not rebuilt.
        /// </summary>
        internal ApplicationInformation ApplicationInformation
        {
            private get
            {
                if (applicationInformation == null)
                {
                    var applicationName = Properties.Settings.Default.SenderId;
                    var applicationVersion = SeldeVan.Waf.Common.Utility.HostApplicationVersion;
                    applicationInformation = new ApplicationInformation(applicationName, applicationVersion);
                }
                return applicationInformation;
            }
            set { applicationInformation = value; }
        }

	    /// <summary>
	    /// Read and written under readoutLock, so the thread-pool readout, the callbacks and
	    /// callers of OngoingReadoutIsRunning see one value.
	    /// </summary>
	    private OperationType CurrentOperation
	    {
	        get { lock (readoutLock) return operationType; }
            set
            {
                lock (readoutLock)
                    operationType = value;
            }
	    }

        public SubscribableStatus SubscribableStatus
		{
			get
			{
				lock (StatusLock)
					return currentSubscribableStatus;
			}
			private set
			{
				lock (StatusLock)
					currentSubscribableStatus = value;
			}
		}

		public bool OngoingReadoutIsRunning
		{
            get { return CurrentOperation != OperationType.Idle; }
		}

		/// <summary>
		/// Only requests cancellation: the product manager is told to cancel and the status becomes
		/// Cancelling. The readout ends later, when StartReadout(DataReadoutRequest) or
		/// HandleCompleted find Cancelling, or when the product manager reports Cancelled. It takes
		/// no readoutLock, so it can run while a callback holds it, and failures are traced and
		/// swallowed.
		/// </summary>
		public void CancelReadout()
		{
			Tracer.TraceVerboseEntered();

			try
			{
				if (CurrentOperation != OperationType.Idle)
				{
					productManager.CancelReadout();
					SubscribableStatus = SubscribableStatus.Cancelling;
				}
			}
			catch (Exception exception)
			{
				Tracer.TraceException(exception);
			}

			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Runs under readoutLock from start to end, so a new request waits until any status
		/// callback in progress has finished. Manual readouts are authorized and started on this
		/// thread and report their real outcome. Automatic readouts are queued to the thread pool
		/// and reported Approved here, and a later refusal is published as Aborted.
		/// </summary>
		public StartDataReadoutResponse BeginReadout(Services.DataReadoutRequest request)
		{
		    lock (readoutLock)
		    {
		        StartDataReadoutResponse response;

		        try
		        {
					Tracer.TraceVerboseEntered();

					// An invalid user is refused before the request is used or any state is
					// changed.
					currentSessionUser = userManager.GetCurrentUser();
					if (!currentSessionUser.IsValid())
					{
						Tracer.TraceWarning("User is not valid => new readout will not be started");
						response = new StartDataReadoutResponse { requestQueued = false, CurrentStatus = StartReadoutStatus.NotApproved };
						return response;
					}

					// Everything below works on the result of ReflectionCopy rather than on the
					// caller's request object.
					var dataRequestCopy = request.ReflectionCopy<DataReadoutRequest>();
				
					if (CurrentOperation != OperationType.Idle)
					{
						response = HandleOngoingOperation(dataRequestCopy);
						return response;
					}

					// Throws when the product manager has no valid product; the exception leaves
					// this method, with only the trace in finally run.
					SetStateFromRequest(dataRequestCopy);
			
					// Reset so the earlier readout's final status is not reported for this one.
					SubscribableStatus = SubscribableStatus.Unknown;

					var authorizationTask = dataRequestCopy.TypeOfReadout.ToAuthorizationTaskType();
					if (authorizationTask == Tasks.ReadoutManualData)
					{
						response = StartManualReadout(dataRequestCopy);
						return response;
					}

					StartAutomaticReadout(dataRequestCopy);

					Tracer.TraceInformation("Readout Queued");

					response = new StartDataReadoutResponse();
					response.CurrentStatus = StartReadoutStatus.Approved;
					// Enum.Parse maps by name, ignoring case, so it needs a ReadoutStatus member
					// named like the current SubscribableStatus value, or it throws
					// ArgumentException. The value read depends on how far the queued work has
					// got.
					response.CurrentReadoutStatus = (ReadoutStatus) Enum.Parse(typeof (ReadoutStatus), SubscribableStatus.ToString(), true);
					response.requestQueued = true;
					return response;
		        }
		        finally
		        {
					Tracer.TraceVerboseLeaving();
		        }
		    }
		}

		/// <summary>
		/// Runs while another readout is active. Requests during the pre-readout hook or the
		/// mandatory readout, or for another product, are refused; otherwise the request is
		/// reported as queued and approved.
		/// </summary>
		private StartDataReadoutResponse HandleOngoingOperation(DataReadoutRequest req)
		{
			if (CurrentOperation == OperationType.PreAutomaticReadoutHook)
			{
				Tracer.TraceWarning("Ongoing pre readout hook => new readout will not be started");
				return new StartDataReadoutResponse { CurrentStatus = StartReadoutStatus.NotApproved, };
			}

			if (CurrentOperation == OperationType.MandatoryFilterAutomaticReadout)
			{
				Tracer.TraceWarning("Ongoing mandatory readout exists => new readout will not be started");
				return new StartDataReadoutResponse { CurrentStatus = StartReadoutStatus.NotApproved, };
			}

			Tracer.TraceInformation("Ongoing readout exists");

			try
			{
				Tracer.TraceVerboseEntered();

				var session = currentLpdSession;
				if (session == null)
				{
					Tracer.TraceWarning("HandleOngoingReadout: No current session object");
					return new StartDataReadoutResponse { CurrentStatus = StartReadoutStatus.NotApproved, };
				}

				// Chassis series and number are compared after trimming and upper-casing, so "
				// abc" and "ABC" match.
				if (session.ChassisSeries.Trim().ToUpper() == req.ChassisId.ChassisSeries.Trim().ToUpper() 
					&& session.ChassisNumber.Trim().ToUpper() == req.ChassisId.ChassisNumber.Trim().ToUpper())
				{
					switch (req.TypeOfReadout)
					{
						// A priority request for the product already being read changes nothing.
						case ReadoutType.Priority:
							break;
						// Switches the running readout to a full dump. From the next completed
						// filter on, HandleCompleted stops saving it as an automatic session,
						// because saveAutomaticReadoutData follows currentReadoutType.
						case ReadoutType.Full:
							currentReadoutType = ReadoutType.Full;
							latManager.SetDumpType(DumpType.FullDump);
							Tracer.TraceInformation("Manual readout continues");
							break;
						// Also replaces the node list used for low-priority reads; a null list
						// becomes an empty one.
						case ReadoutType.Selected:
							currentReadoutType = ReadoutType.Selected;
							requestedNodeList = req.NodeList ?? new List<NodeId>();
							latManager.SetDumpType(DumpType.SelectedDump);
							Tracer.TraceInformation("Manual readout continues, new nodelist added");
							break;
					}
				}
				else
				{
					Tracer.TraceWarning("Ongoing readout on another product with ChassisSeries: {0} and ChassisNumber: {1} already exists", session.ChassisSeries, session.ChassisNumber);
					return new StartDataReadoutResponse { CurrentStatus = StartReadoutStatus.NotApproved, };
				}

				return new StartDataReadoutResponse { requestQueued = true, CurrentStatus = StartReadoutStatus.Approved, };
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}

		/// <summary>
		/// Runs synchronously on the calling thread. Any status but Approved returns without
		/// starting anything, with requestQueued false.
		/// </summary>
		private StartDataReadoutResponse StartManualReadout(DataReadoutRequest req)
		{
			var status = GetReadoutStatus(req);
			if (status != StartReadoutStatus.Approved)
			{
				return new StartDataReadoutResponse { CurrentStatus = status, requestQueued = false };
			}

			StartReadout(req);

			Tracer.TraceInformation("Readout Queued");

			return new StartDataReadoutResponse
			{
				CurrentStatus = status,
				CurrentReadoutStatus = (ReadoutStatus)Enum.Parse(typeof(ReadoutStatus), SubscribableStatus.ToString(), true),
				requestQueued = true
			};
		}

		/// <summary>
		/// The authorization result is taken before the mandatory readout runs and is captured by
		/// the handler. A refused request therefore still has the mandatory filter read first, and
		/// only afterwards is the operation set Idle and Aborted published.
		/// </summary>
		private void StartAutomaticReadout(DataReadoutRequest req)
		{
			StartThread(() =>
			{
				try
				{
					var status = GetReadoutStatus(req);

					if (NeedToRunMandatory(req))
					{
						// Clearing first leaves exactly one handler, so a handler from an earlier
						// automatic start cannot also fire.
						FinishedMandatoryReadout = null;
						FinishedMandatoryReadout += (sender, args) =>
						{
							if (status != StartReadoutStatus.Approved)
							{
								CurrentOperation = OperationType.Idle;
								PublishStatus(SubscribableStatus.Aborted);
							}
							else
							{
								StartReadout(req);
							}
						};

						BeginMandatoryReadout();
					}
					else
					{
						if (status != StartReadoutStatus.Approved)
						{
							CurrentOperation = OperationType.Idle;
							PublishStatus(SubscribableStatus.Aborted);
						}
						else
						{
							StartReadout(req);
						}
					}
				}
				catch (Exception exception)
				{
					// Any failure here, including one from GetReadoutStatus or from starting the
					// mandatory readout, is published as Aborted.
					CurrentOperation = OperationType.Idle;
					PublishStatus(SubscribableStatus.Aborted);
					Tracer.TraceException(exception);
				}
			});
		}

		/// <summary>
		/// When set, StartThread runs the work on the caller's thread and returns after it
		/// finishes.
		/// </summary>
		internal bool threadingDisabled;

		private void StartThread(Action a)
		{
			if (threadingDisabled)
			{
				a();
				return;
			}
			// Otherwise the work runs later on a thread-pool thread, and BeginReadout returns
			// before it.
			System.Threading.ThreadPool.QueueUserWorkItem(o => a());
		}

		protected ushort Progress
		{
			get
			{
				lock (ProgressLock)
					return totalSessionProgress;
			}
			set
			{
				lock (ProgressLock)
					totalSessionProgress = value;
			}
		}

		protected bool HiPrioFiltersExists
		{
			get
			{
				return hiPrioFiltersExists;
			}
			set
			{
				hiPrioFiltersExists = value;
			}
		}

		protected ushort StepSessionProgress
		{
			get
			{
				return stepSessionProgress;
			}
			set
			{
				stepSessionProgress = value;
			}
		}

		private static ISessionController instance;

		/// <summary>
		/// Replaces the current managers with the ones given; for the parameters guarded by a null
		/// check, a null argument keeps the manager already in place.
		/// </summary>
		internal void SetupDomainManagers(IUserManager userManager = null, IProductManager productManager = null, IFilterManager filterManager = null, ISessionManager sessionManager = null,
											IProductProfileManager productProfileManager = null, ILATManager latManager = null, IAuthorizationController authorizationManager = null, IReportingManager reportingManager = null,
											IConcernedParametersReadoutManager concernedParametersReadoutManager = null, IProductHistoryManager productHistoryManager = null)
		{
			if (userManager != null)
			{
				this.userManager = userManager;
			}
			if (productManager != null)
			{
				this.productManager = productManager;
			}
			if (filterManager != null)
			{
				this.filterManager = filterManager;
			}
			if (sessionManager != null)
			{
				this.sessionManager = sessionManager;
			}
			if (productProfileManager != null)
			{
				this.productProfileManager = productProfileManager;
			}
			if (latManager != null)
			{
				this.latManager = latManager;
			}
			if (authorizationManager != null)
			{
				this.authorizationManager = authorizationManager;
			}
			if (reportingManager != null)
			{
				this.reportingManager = reportingManager;
			}
			this.concernedParametersReadoutManager = concernedParametersReadoutManager;
			if (productHistoryManager != null)
			{
				this.productHistoryManager = productHistoryManager;
			}
		}

		/// <summary>
		/// Creates the full set of domain managers; the LAT manager is given an XML serializer
		/// instead of the service factory.
		/// </summary>
		private void InitDomainManagers(IServiceFactory serviceFactory)
		{
			userManager = new UserManager(serviceFactory);
            productManager = new ProductManager(serviceFactory);
			filterManager = new FilterManager();
			sessionManager = new SessionManager();
			productProfileManager = new ProductProfileManager(serviceFactory);
			latManager = new LATManager(new XmlLatFileSerializer());
			authorizationManager = new AuthorizationManager(serviceFactory);
			reportingManager = new ReportingManager(serviceFactory);
			concernedParametersReadoutManager = new ConcernedParametersReadoutManager();
		    productHistoryManager = new ProductHistoryManager(serviceFactory);
		}

		/// <summary>
		/// Built on first access when no instance exists, including after ClearInstance.
		/// </summary>
		public static ISessionController Instance
		{
			get
			{
				if (instance == null)
				{
					instance = new SessionController();
				}

				return instance;
			}
		}

		internal static void ClearInstance()
		{
			instance = null;
		}

		/// <summary>
		/// Loads the filter at filterIndex and the filter counts for the business area and readout
		/// version, and needs currentBusinessArea to be set. Any failure is rethrown wrapped in an
		/// Exception that keeps the original as its inner exception, which aborts the readout that
		/// called it.
		/// </summary>
		private void InitFilters(int filterIndex)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				currentFilter = filterManager.GetFilterByIndex(filterIndex, currentBusinessArea.Name, currentVersion.ToString());
				numberOfAllFilters = filterManager.NumberOfAllFiltersByBusinessArea(currentBusinessArea.Name, currentVersion.ToString());
				numberOfAutomaticFilters = filterManager.NumberOfPrioritizedFiltersByBusinessArea(currentBusinessArea.Name, currentVersion.ToString());
				hiPrioFiltersExists = filterManager.HiPrioFilterExists(currentBusinessArea.Name, currentVersion.ToString());
			}
			catch (Exception e)
			{
				throw new Exception("Not possible to start LPD readout due to failed filter initialization.", e);
			}
			finally
			{
                Tracer.TraceVerboseLeaving();
			}
		}

		/// <summary>
		/// Order matters: the product manager must be initialized with the user and chassis before
		/// its LpdProduct can give the node list and readout version. A null business area is kept
		/// here and turned into ConnectionFault by GetReadoutStatus.
		/// </summary>
		private void SetStateFromRequest(DataReadoutRequest req)
		{
			currentReadoutType = req.TypeOfReadout;

			productManager.InitProductManager(currentSessionUser.CreateProductUser(), req.ChassisId.ChassisSeries, req.ChassisId.ChassisNumber, req.ProductId);

			if (!productManager.HasValidProduct())
			{
				throw new Exception("LPD Product is null");
			}

			// Node IDs are taken once per BeginReadout.
			productNodeList = productManager.LpdProduct.PhysicalProductNodes.ToList().Select(p => p.NodeId).ToList();
			requestedNodeList = req.NodeList ?? new List<NodeId>();

			currentVersion = EstablishCurrentVersionBasedOnLpdProduct(productManager.LpdProduct);

			currentBusinessArea = productProfileManager.GetBusinessAreaByChassisSeries(req.ChassisId.ChassisSeries);
		}

		/// <summary>
		/// Checks run in order and the first failure wins. An unknown business area gives
		/// ConnectionFault, a failed authorization query gives NotAuthorized, and an automatic
		/// priority request for a product the session manager does not report as ready gives
		/// NotApproved.
		/// </summary>
		private StartReadoutStatus GetReadoutStatus(DataReadoutRequest request)
		{
			Tracer.TraceVerboseEntered(); 

			var chassisSeries = request.ChassisId.ChassisSeries;
			var chassisNumber = request.ChassisId.ChassisNumber;
			Tracer.TraceInformation("Current ChassisSeries: {0}, Current ChassisNumber: {1}", chassisSeries, chassisNumber);

			if (currentBusinessArea == null)
			{
				Tracer.TraceInformation("Not possible to readout data from products of an unknown BA.");
				return StartReadoutStatus.ConnectionFault;
			}

			// Fluent authorization query: the user's right for the task derived from the readout
			// type, limited to the business area; Execute returns the decision.
			var approved = authorizationManager.HasUser(currentSessionUser.UserId)
						.AuthorizationToReadoutByType(request.TypeOfReadout.ToAuthorizationTaskType())
						.OnBusinessArea(currentBusinessArea.Name)
						.Execute();
			if (!approved)
			{
				Tracer.TraceInformation("Not Authorizated to readout {0}, UserId: {1} ", request.TypeOfReadout.ToAuthorizationTaskType(), currentSessionUser.UserId);
				Tracer.TraceVerboseLeaving();
				return StartReadoutStatus.NotAuthorized;
			}

			if (request.TypeOfReadout.ToAuthorizationTaskType() == Tasks.ReadoutAutomaticData && !sessionManager.ReadyForAutomaticReadout(chassisSeries, chassisNumber))
			{
				Tracer.TraceInformation("Not Ready for automatic readout ChassisID: {0} {1}", chassisSeries, chassisNumber);
				Tracer.TraceVerboseLeaving();
				return StartReadoutStatus.NotApproved;
			}

			Tracer.TraceVerboseLeaving();
			return StartReadoutStatus.Approved;
		}

		/// <summary>
		/// True only for automatic priority readouts with a known business area where at least one
		/// mandatory filter for this version accepts the product.
		/// </summary>
		private bool NeedToRunMandatory(DataReadoutRequest request)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				if (request.TypeOfReadout.ToAuthorizationTaskType() != Tasks.ReadoutAutomaticData)
				{
					return false;
				}

				if (currentBusinessArea == null)
				{
					return false;
				}

				if (!filterManager.MandatoryFilterExists(currentBusinessArea.Name, currentVersion.ToString()))
				{
					return false;
				}

				var mandatoryFilters = filterManager.GetMandatoryFilters(currentBusinessArea.Name, currentVersion.ToString());
				// Each filter is cast to MandatoryFilter, so GetMandatoryFilters must return only
				// that type here or the cast throws.
				return mandatoryFilters.Any(f => ((MandatoryFilter)f).IsValidToRunOnProduct(productManager.LpdProduct));
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}

		/// <summary>
		/// Reads the product clock and creates the mandatory LAT object before the read. It then
		/// requests only the first mandatory filter at high priority, with no wanted codes, all
		/// product nodes, no exclusion and no level read; the result arrives in
		/// MandatoryStatusChanged.
		/// </summary>
		private void BeginMandatoryReadout()
		{
			Tracer.TraceVerboseEntered();

			var clientTime = DateTime.UtcNow;
			var productData = productManager.GetProductTime(clientTime);
			var productTime = productData.ProductTime;

			CreateLatObjectForMandatoryReadout(clientTime, productTime);

			try
			{
				// Both handlers are detached first so repeated starts never leave StatusChanged or
				// a second MandatoryStatusChanged attached; failures here are only traced.
				productManager.StatusChangedEvent -= StatusChanged;
				productManager.StatusChangedEvent -= MandatoryStatusChanged;
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
			}

			Tracer.TraceInformation("Create event handlers");

			productManager.StatusChangedEvent += MandatoryStatusChanged;


			var mandatoryFilters = filterManager.GetMandatoryFilters(currentBusinessArea.Name, currentVersion.ToString());
			// Set before the request is issued; from here HandleOngoingOperation refuses new
			// requests.
			CurrentOperation = OperationType.MandatoryFilterAutomaticReadout;
			productManager.ReadoutData(mandatoryFilters[0].ID, new List<Code>(), productManager.LpdProduct.ProductId, productNodeList, false, RequestPriorityType.High, false);
			
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Starts the readout proper, after authorization and any mandatory readout. Cancelling is
		/// checked after each slow step because CancelReadout can run on another thread meanwhile,
		/// and each check closes the readout and publishes Cancelled. Failures set Idle and publish
		/// Aborted.
		/// </summary>
		private void StartReadout(DataReadoutRequest request)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				// Marks the session busy at once; GetSubscribableStatus replaces the value once
				// the first filter is known.
				SubscribableStatus = SubscribableStatus.HiPrioritizedRunning;

				var productData = productManager.GetProductTime(DateTime.UtcNow);
				var productTime = productData.ProductTime;

				if (SubscribableStatus == SubscribableStatus.Cancelling)
				{
					CloseReadout();
					PublishStatus(SubscribableStatus.Cancelled);
					return;
				}

				// Automatic priority readouts may resume a saved session; every other readout type
				// starts a fresh manual readout.
				if (request.TypeOfReadout.ToAuthorizationTaskType() == Tasks.ReadoutAutomaticData)
				{
					InitAutomaticReadout(productTime, productData.EngineHours);
				}
				else
				{
					InitManualReadout(productTime);
				}

				if (SubscribableStatus == SubscribableStatus.Cancelling)
				{
					CloseReadout();
					PublishStatus(SubscribableStatus.Cancelled);
					return;
				}

				SubscribableStatus = GetSubscribableStatus();

				// For priority readouts, subscribers are told the high-priority stage is over when
				// no high-priority filter exists or the first filter already runs at low priority.
				// For example, a first filter of type LowPrioritized publishes HiPrioritizedEnded,
				// then LowPrioritizedRunning.
				if (currentReadoutType == ReadoutType.Priority)
				{
					if (hiPrioFiltersExists)
					{
						if (SubscribableStatus != SubscribableStatus.HiPrioritizedRunning)
						{
							PublishStatus(SubscribableStatus.HiPrioritizedEnded);
							PublishStatus(SubscribableStatus.LowPrioritizedRunning);
						}
					}
					else
					{
						PublishStatus(SubscribableStatus.HiPrioritizedEnded);
						PublishStatus(SubscribableStatus.LowPrioritizedRunning);
					}
				}

				if (SubscribableStatus == SubscribableStatus.Cancelling)
				{
					CloseReadout();
					PublishStatus(SubscribableStatus.Cancelled);
					return;
				}

				// With no node list in the request, all product nodes are used.
				requestedNodeList = request.NodeList ?? productNodeList;

				// Engine hours are formatted in the invariant culture, so the decimal separator is
				// always a point.
				productManager.StartMovementCheck(productData.EngineHours.ToString(CultureInfo.InvariantCulture), currentVersion);

				StartReadout();

			}
			catch (Exception exception)
			{
				Tracer.TraceException(exception);

				CurrentOperation = OperationType.Idle;
				PublishStatus(SubscribableStatus.Aborted);

			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}

		/// <summary>
		/// Decides the version from the node ID types. Tea2 and Tea2Plus nodes together give v3,
		/// only Tea2Plus nodes give v2, and only Tea2 nodes, no nodes or no product give v1.
		/// </summary>
		private static ReadoutVersion EstablishCurrentVersionBasedOnLpdProduct(LPDProduct lpdProduct)
		{
			var readoutVersion = ReadoutVersion.v1;

			if (lpdProduct == null)
			{
				return readoutVersion;
			}

			var nodeListHasTea2 = false;
			var nodeListHasTea2Plus = false;

			foreach (ProductNode productNode in lpdProduct.PhysicalProductNodes)
			{
				if (productNode.NodeId is Tea2NodeId)
				{
					nodeListHasTea2 = true;
				}
				if (productNode.NodeId is Tea2PlusNodeId)
				{
					nodeListHasTea2Plus = true;
				}
			}

			if (nodeListHasTea2 && nodeListHasTea2Plus)
			{
				readoutVersion = ReadoutVersion.v3;
			}
			else if (nodeListHasTea2Plus)
			{
				readoutVersion = ReadoutVersion.v2;
			}
			else
			{
				readoutVersion = ReadoutVersion.v1;
			}

			Tracer.TraceInformation("Current Version: {0}", readoutVersion);

			return readoutVersion;
		}

		/// <summary>
		/// Issues the read for currentFilter and returns; the product manager reports back through
		/// ProgressChanged, StatusChanged and, at high priority, filter_readout_completed.
		/// HandleCompleted calls it again for each next filter, so handlers are detached before
		/// being attached to keep one subscription each.
		/// </summary>
		private void StartReadout()
		{
			Tracer.TraceVerboseEntered();
			try
			{
				try
				{
					productManager.StatusChangedEvent -= StatusChanged;
					productManager.StatusChangedEvent -= MandatoryStatusChanged;
					productManager.ProgressChangedEvent -= ProgressChanged;
					productManager.FilterReadoutCompletedEvent -= filter_readout_completed;
				}
				catch (Exception ex)
				{
					Tracer.TraceException(ex);
				}

				Tracer.TraceInformation("Create event handlers");

				productManager.ProgressChangedEvent += ProgressChanged;
				productManager.StatusChangedEvent += StatusChanged;

				var wantedCodes = new List<Code>();

				// A resumed automatic session asks only for the codes left unread when it was
				// saved; otherwise an empty list is passed.
				if (saveAutomaticReadoutData)
				{
					wantedCodes = currentLpdSession.CodesLeftToReadout;
				}

				RequestPriorityType reqType;
				List<NodeId> nodeList;

				// High-priority filters read all product nodes at high priority and also listen
				// for the end of the filter to announce the switch to low priority.
				if (currentFilterReadoutProgress == FilterReadoutProgress.HiPrioReadout)
				{
					productManager.FilterReadoutCompletedEvent += filter_readout_completed;
					reqType = RequestPriorityType.High;
					nodeList = productNodeList;
				}
				else
				{
					reqType = RequestPriorityType.Low;
					if (currentReadoutType == ReadoutType.Selected)
					{
						nodeList = requestedNodeList;
					}
					else
					{
						nodeList = productNodeList;
					}
				}

				// Include and Exclude filters are read as level readouts; only Exclude marks the
				// filter as excluding its codes.
				var reqLevelRead = currentFilterReadoutProgress == FilterReadoutProgress.LevelReadout;
				var excludedFilter = currentFilter.FilterType == FilterType.Exclude;

				productManager.ReadoutData(currentFilter.ID, wantedCodes, productManager.LpdProduct.ProductId, nodeList, excludedFilter, reqType, reqLevelRead);

			}
			catch (Exception exception)
			{
				Tracer.TraceException(exception);
				try
				{
					productManager.ProgressChangedEvent -= ProgressChanged;
					productManager.StatusChangedEvent -= StatusChanged;
				}
				catch (Exception exception2)
				{
					Tracer.TraceException(exception2);
				}

				// A failed request is treated as a cancel with no data: HandleCanceled exports or
				// discards what was collected and closes the readout.
				HandleCanceled();
			}
			finally
			{
				Tracer.TraceVerboseLeaving();
			}
		}

		/// <summary>
		/// Publishes the high-to-low transition as soon as the last high-priority filter finishes,
		/// before HandleCompleted moves to the next filter.
		/// </summary>
		private void filter_readout_completed(object sender, FilterReadoutCompletedEventArgs e)
		{
			Tracer.TraceVerboseEntered();

            if (IsChangedFromHighPrioReadoutToLow())
			{
                PublishStatus(SubscribableStatus.HiPrioritizedEnded);
                PublishStatus(SubscribableStatus.LowPrioritizedRunning);
			}

			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Reuses a saved session when it matches the product's chassis and engine hours, resuming
		/// from its filter and stored LAT object. A saved session that does not match is exported
		/// and sent if it is ready, or discarded if not, and is replaced by a new session starting
		/// at currentFilterIndex.
		/// </summary>
		private void InitAutomaticReadout(DateTime productTime, double engineHours)
		{
			Tracer.TraceVerboseEntered();

			var readoutDataInit = true;
			saveAutomaticReadoutData = true;

			var session = sessionManager.GetSession();
			if (session != null)
			{
				Tracer.TraceInformation("PriorityReadout already exists");
				if (session.IsMatching(productManager.LpdProduct.ChassisNumber, productManager.LpdProduct.ChassisSeries, engineHours))
				{
					Tracer.TraceInformation("Use existing session");
					InitAutomaticReadoutFromSession(session);
					// When the stored LAT object opens, its collected data is kept and no new LAT
					// object is made; otherwise a fresh one is built below while the session
					// position is kept.
					if (latManager.OpenLATObject() == true)
					{
						readoutDataInit = false;
					}
				}
				else
				{
					Tracer.TraceInformation("Can not use existing session");
					if (session.ReadyToSend)
					{
						Tracer.TraceInformation("PriorityReadout is Ready To send, send the session");
						// Only a priority session is marked closed with the session manager; its
						// LAT data is exported either way.
						if (session.CurrentReadoutType == ReadoutType.Priority)
						{
							sessionManager.SetAutomaticSessionClosed(session.ChassisSeries, session.ChassisNumber, DateTime.Now);
						}
						latManager.OpenLATObject();
						var exportFilePath = latManager.GenerateExportFilePath();
						latManager.ExportLATXML(exportFilePath);
						latManager.RemoveLATObject();
						reportingManager.SendLPDReports(exportFilePath);
					}
					else
					{
						Tracer.TraceInformation("PriorityReadout is NOT Ready To send, delete the old session");
						latManager.RemoveLATObject();
					}

					sessionManager.RemoveSession();
					// The engine hours stored in the new session later decide whether it matches
					// on reconnect.
					currentLpdSession = new LPDSession(productManager.LpdProduct.ChassisNumber, productManager.LpdProduct.ChassisSeries, currentBusinessArea.Name, engineHours);

					InitFilters(currentFilterIndex);
				}
			}
			else
			{
				currentLpdSession = new LPDSession(productManager.LpdProduct.ChassisNumber, productManager.LpdProduct.ChassisSeries, currentBusinessArea.Name, engineHours);
				InitFilters(currentFilterIndex);
			}

			if (readoutDataInit)
			{
				InitLatObject(productTime);
			}

			SetStatusAccordingToFilter(currentFilter);
			CurrentOperation = OperationType.AutomaticReadout;
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// v1 products get three parameters read as Tea2 PIDs, while v2 and v3 get one parameter
		/// read by Tea2Plus code. These become the LAT object's first parameter list, stamped with
		/// the current UTC client time.
		/// </summary>
		private void InitLatObject(DateTime productTime)
		{
			var parameters = new List<Parameter>();
			if (currentVersion == ReadoutVersion.v1)
			{
				var special = ReadSpecialParametersTea2();
				parameters.AddRange(special);
			}
			else
			{
				var special = ReadSpecialParametersTea2Plus();
				parameters.AddRange(special);
			}

			CreateLatObject(parameters, DateTime.UtcNow, productTime);
		}

		/// <summary>
		/// Marks the operation manual and turns off session saving, so a pause or stop never writes
		/// this readout as an automatic session. A new LAT object is created before the filter at
		/// currentFilterIndex is loaded.
		/// </summary>
		private void InitManualReadout(DateTime productTime)
		{
			Tracer.TraceVerboseEntered();

			CurrentOperation = OperationType.ManualReadout;
			saveAutomaticReadoutData = false;

			InitLatObject(productTime);
			InitFilters(currentFilterIndex);
			SetStatusAccordingToFilter(currentFilter);

			Tracer.TraceVerboseLeaving();

		}

		private void CreateLatObject(IEnumerable<Parameter> parameters, DateTime clientTime, DateTime productTime)
		{
			Tracer.TraceVerboseEntered();

			var readoutData = CreateReadoutData(parameters);
			var sessionData = CreateSessionData(clientTime, productTime, currentReadoutType.ToLatDumpType());

			latManager.CreateLATObject(readoutData, sessionData);

			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// The mandatory LAT object has no parameters and dump type EmissionLegislationReadout, so
		/// CreateSessionData adds no node list.
		/// </summary>
		private void CreateLatObjectForMandatoryReadout(DateTime clientTime, DateTime productTime)
		{
			Tracer.TraceVerboseEntered();

			var readoutData = CreateReadoutData(new List<Parameter>());

			var sessionData = CreateSessionData(clientTime, productTime, DumpType.EmissionLegislationReadout);

			latManager.CreateMandatoryLATObject(readoutData, sessionData);

			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Converts product nodes to LAT nodes. Tea2Plus nodes carry data, patch, hardware and
		/// software lists, while other nodes carry only Tea2 software and main hardware. A node
		/// that throws is traced and left out, so the result can be shorter than the input.
		/// </summary>
		private static List<LatNode> CreateLatNodes(IEnumerable<ProductNode> productNodes)
		{
			var latNodeList = new List<LatNode>();

			foreach (var productNode in productNodes)
			{
				var latNode = new LatNode();
				try
				{
					if (productNode.NodeId.IsTea2PlusNodeId())
					{
						latNode.DataComponentList = productNode.DataList.GetDataList();
						latNode.DataPatchList = productNode.DataList.GetDataPatchList();
						latNode.MainHardware = productNode.HardwareList.GetMainHardware();
						latNode.MainSoftware = productNode.SoftwareList.GetMainSoftware();
						latNode.SoftwareList = productNode.SoftwareList.GetExtraSoftware();
						latNode.SubHardware = productNode.HardwareList.GetExtraHardware();
					}
					else
					{
						latNode.SoftwareList = productNode.GetTea2Software();
						latNode.MainHardware = productNode.HardwareList.GetTea2MainHardware();
					}

					latNode.NodeId = productNode.NodeId.CreateLatNodeId();

					// The type description uses the hardware caption, or the hardware description
					// when the caption is null or empty.
					if (latNode.MainHardware != null)
					{
						latNode.SerialNumber = latNode.MainHardware.SerialNumber;
						if (!string.IsNullOrEmpty(latNode.MainHardware.Caption))
						{
							latNode.TypeDescription = latNode.MainHardware.Caption;
						}
						else
						{
							latNode.TypeDescription = latNode.MainHardware.Description;
						}
					}

					latNode.Timestamp = productNode.Timestamp;

					latNodeList.Add(latNode);

				}
				catch (Exception ex)
				{
					Tracer.TraceException(ex);
				}
			}
			return latNodeList;
		}

		private LATSessionData CreateSessionData(DateTime clientTime, DateTime productTime, DumpType dumptype)
		{
			Tracer.TraceInformation("Number of PhysicalProductNodes: {0}", productManager.LpdProduct.PhysicalProductNodes.Count);
			var sessionData = new LATSessionData
			{
				Client = new LatClient(currentSessionUser.ClientId, this.ApplicationInformation.ApplicationName, this.ApplicationInformation.Version),
				DumpType = dumptype,
				Product = new LatProduct(productManager.LpdProduct.ChassisSeries, productManager.LpdProduct.ChassisNumber, productManager.LpdProduct.VIN, currentBusinessArea.Code),
				ReadoutVersion = currentVersion,
				TimeStampClient = clientTime,
				TimeStampProduct = productTime,
				User = new LatUser(currentSessionUser.UserId, currentSessionUser.Type.ToString()),
			};

			// Only dumps other than the mandatory one list the product's nodes.
			if (dumptype != DumpType.EmissionLegislationReadout)
			{
				sessionData.NodeList = CreateLatNodes(productManager.LpdProduct.PhysicalProductNodes);
			}

			return sessionData;
		}

		/// <summary>
		/// Copies each non-null parameter, keeping only its XML value and node; a null input gives
		/// an empty list. The version comes from DetermineReadoutVersion with currentFilter.
		/// </summary>
		private LATReadoutData CreateReadoutData(IEnumerable<Parameter> parameters)
		{
			var readoutData = new LATReadoutData();

			var parameterList = new List<Parameter>();

			if (parameters != null)
			{
				foreach (var parameter in parameters)
				{
					if (parameter != null)
					{
						parameterList.Add(new Parameter { ValueAsXml = parameter.ValueAsXml, Node = parameter.Node });
					}
				}
			}

			readoutData.ParameterList = parameterList;
			readoutData.Version = DetermineReadoutVersion(currentVersion, currentFilter);

			return readoutData;
		}

		/// <summary>
		/// Only v3 is mapped: a null filter or one of Tea2Plus node type gives v2, and any other
		/// filter gives v1, while v1 and v2 pass through. For example, a mixed product read with a
		/// Tea2 filter stores v1 data, and one whose LAT object is made before InitFilters stores
		/// v2.
		/// </summary>
		private ReadoutVersion DetermineReadoutVersion(ReadoutVersion readoutVersion, IFilter filter)
		{
			if (readoutVersion == ReadoutVersion.v3)
			{
				if ((filter == null) || (filter.FilterNodeType == FilterNodeType.Tea2PlusNodeType))
				{
					return ReadoutVersion.v2;
				}

				return ReadoutVersion.v1;
			}

			return readoutVersion;
		}

		/// <summary>
		/// Asks for the total fuel code with no node attached.
		/// </summary>
		private List<Parameter> ReadSpecialParametersTea2Plus()
		{
			Tracer.TraceVerboseEntered();
			////Read parameters
			var parameters = new List<Parameter>();
			var wantedParameters = new List<Code>
						{
							new Code(Properties.Settings.Default.TotalFuelUsedV2, null)
						};

			parameters.AddRange(productManager.GetParametersByCodes(wantedParameters));
			Tracer.TraceVerboseLeaving();
			return parameters;
		}

		/// <summary>
		/// Each setting is split at ':' into a Mid part at index 0 and a code part at index 1, and
		/// each code is addressed to a Tea2 node with that Mid.
		/// </summary>
		private List<Parameter> ReadSpecialParametersTea2()
		{
			Tracer.TraceVerboseEntered();

			var totalEngineHoursV1Code = Properties.Settings.Default.TotalEngineHoursV1.GetSubStringByIndex(1, ":");
			var totalEngineHoursV1Mid = Properties.Settings.Default.TotalEngineHoursV1.GetSubStringByIndex(0, ":");

			var totalProductDistanceV1Code = Properties.Settings.Default.TotalProductDistanceV1.GetSubStringByIndex(1, ":");
			var totalProductDistanceV1Mid = Properties.Settings.Default.TotalProductDistanceV1.GetSubStringByIndex(0, ":");

			var totalFuelUsedV1Code = Properties.Settings.Default.TotalFuelUsedV1.GetSubStringByIndex(1, ":");
			var totalFuelUsedV1Mid = Properties.Settings.Default.TotalFuelUsedV1.GetSubStringByIndex(0, ":");

			var wantedCodes = new List<Code>{
		        new Code(totalEngineHoursV1Code, new Tea2NodeId { Mid = totalEngineHoursV1Mid }),
		        new Code(totalProductDistanceV1Code, new Tea2NodeId { Mid = totalProductDistanceV1Mid }),
		        new Code(totalFuelUsedV1Code, new Tea2NodeId{ Mid = totalFuelUsedV1Mid })  
		    };

			var parameters = new List<Parameter>();
			parameters.AddRange(productManager.GetTea2Pids(wantedCodes));

			Tracer.TraceVerboseLeaving();

			return parameters;
		}

		/// <summary>
		/// Runs on the product manager's callback without readoutLock; it stores the filter's
		/// progress and publishes the recomputed total.
		/// </summary>
		private void ProgressChanged(object src, ProgressEventArgs args)
		{
			currentFilterProgress = (ushort)args.ReadProgress;
			Progress = CountTotalSessionProgress();
			PublishProgress(Progress);
		}

		/// <summary>
		/// Fills in the filter ID, report category and interruptions; with no current filter the
		/// statistics pass through unchanged.
		/// </summary>
		private ReadoutStatistics GetUpdatedStatistics(ReadoutStatistics statistics)
		{
			if (currentFilter == null)
			{
				return statistics;
			}

			statistics.FilterId = currentFilter.ID;
			statistics.ReadoutCategory = ResolveCategory(currentFilter);
			statistics.Interruptions = UpdateInterruptions(statistics.Interruptions);
			return statistics;
		}

		/// <summary>
		/// Only automatic sessions report interruptions. A stop or pause saves the time the product
		/// was left, and a resume adds the reconnect time, so exactly two times give one
		/// ProductDisconnected interruption in local time. The list is then reset in any case, so
		/// each interruption is reported with one filter only and other counts are dropped.
		/// </summary>
		private List<Interruption> UpdateInterruptions(List<Interruption> interruptionList)
		{
			try
			{
				if (saveAutomaticReadoutData && currentLpdSession != null && currentLpdSession.InterruptionTimes != null)
				{
					if (currentLpdSession.InterruptionTimes.Count == 2)
					{
						var interruptionInfo = new Interruption { InterruptionType = "ProductDisconnected", StartTime = currentLpdSession.InterruptionTimes[0].ToLocalTime(), EndTime = currentLpdSession.InterruptionTimes[1].ToLocalTime() };
						if (interruptionList == null)
						{
							interruptionList = new List<Interruption>();
						}
						interruptionList.Add(interruptionInfo);
					}
					currentLpdSession.InterruptionTimes = new List<DateTime>();
				}
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex, "Exception appeared while updating Interruptions");
			}
			return interruptionList;
		}

		/// <summary>
		/// Handles the mandatory filter's result under readoutLock. Only Completed adds the data to
		/// the mandatory LAT object, exports it and sends the report; a failure while adding data
		/// is traced and the export still runs. FinishedMandatoryReadout is raised in finally, so
		/// the main readout follows whatever the mandatory state or error.
		/// </summary>
		private void MandatoryStatusChanged(object src, StateEventArgs args)
		{
			lock (readoutLock)
			{
				try
				{
					if (args.ReadState == SubscribableStatus.Completed)
					{
						try
						{
							var readoutData = CreateReadoutData(args.ParameterList);
							latManager.AddReadoutDataForMandatory(readoutData);
						}
						catch (Exception ex)
						{
							Tracer.TraceException(ex);
						}

						var exportFilePath = latManager.GenerateExportFilePath();
						latManager.ExportMandatoryLATXML(exportFilePath);
						reportingManager.SendLPDReports(exportFilePath);
					}
				}
				finally
				{
					if (FinishedMandatoryReadout != null)
					{
						FinishedMandatoryReadout(this, EventArgs.Empty);
					}
				}
			}
		}

		/// <summary>
		/// Handles every status of the main readout under readoutLock, after completing its
		/// statistics; states not listed are handled as a pause.
		/// </summary>
		private void StatusChanged(object src, StateEventArgs args)
		{
			lock (readoutLock)
			{
				if (args.Statistics != null)
				{
					args.Statistics = GetUpdatedStatistics(args.Statistics);
				}

				switch (args.ReadState)
				{
					case SubscribableStatus.Completed:
						HandleCompleted(args.ParameterList, args.Statistics);
						break;
					case SubscribableStatus.Cancelled:
						HandleCanceled(args.ParameterList, args.Statistics);
						break;
					case SubscribableStatus.Stopped:
						HandleStopped(args.Statistics);
						break;
					case SubscribableStatus.Paused:
						HandlePaused(args.ParameterList, args.CodesLeft, args.ReadState, args.Statistics);
						break;
					case SubscribableStatus.Aborted:
						HandleAborted(SubscribableStatus.Aborted);
						break;
					case SubscribableStatus.AbortedKeyOff:
						HandleAbortedKeyOff();
						break;
					case SubscribableStatus.AbortedEngineRunning:
						HandleAbortedEngineRunning();
						break;
					default:
						HandlePaused(args.ParameterList, args.CodesLeft, args.ReadState, args.Statistics);
						break;
				}
			}
		}

		private void HandleAbortedKeyOff()
		{
			Tracer.TraceVerboseEntered();
			HandleAborted(SubscribableStatus.AbortedKeyOff);
			Tracer.TraceVerboseLeaving();
		}

		private void HandleAbortedEngineRunning()
		{
			Tracer.TraceVerboseEntered();
			HandleAborted(SubscribableStatus.AbortedEngineRunning);
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Discards everything, namely the saved session, the LAT object and the readout state,
		/// then publishes the given abort status. Errors are only traced.
		/// </summary>
		private void HandleAborted(SubscribableStatus status = SubscribableStatus.Aborted)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				RemoveSession();
				latManager.RemoveLATObject();
				CloseReadout();

				CurrentOperation = OperationType.Idle;
				SubscribableStatus = status;

				PublishStatus(status);
			}
			catch (Exception e)
			{
				Tracer.TraceException(e);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Stores the last data, then keeps an automatic session for resuming with the stop time as
		/// its first interruption time, or drops the LAT object when no session is held. Stopped is
		/// published before the data is stored.
		/// </summary>
		private void HandleStopped(ReadoutStatistics statistics)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				CurrentOperation = OperationType.Idle;
				SubscribableStatus = SubscribableStatus.Stopped;

				PublishStatus(SubscribableStatus.Stopped);
				AddReadoutData(null, statistics);
				
				if (currentLpdSession != null)
				{
					currentLpdSession.InterruptionTimes = new List<DateTime>() { DateTime.UtcNow };
					sessionManager.SaveSession(currentLpdSession);
					latManager.SaveLATObject();
				}
				else
				{
					latManager.RemoveLATObject();
				}
				CloseReadout();
			}
			catch (Exception e)
			{
				Tracer.TraceException(e);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Mandatory filters give "Prio1", prioritized filters "Prio" plus their priority (priority
		/// 2 gives "Prio2"), Include and Exclude give "LogParameters", and other types an empty
		/// string.
		/// </summary>
		private string ResolveCategory(IFilter iFilter)
		{
			var category = string.Empty;
			switch (iFilter.FilterType)
			{
				case FilterType.Mandatory:
					category = "Prio1";
					break;
				case FilterType.HiPrioritized:
				case FilterType.LowPrioritized:
					category = "Prio" + ((PrioritizedFilter)iFilter).Priority;
					break;
				case FilterType.Include:
				case FilterType.Exclude:
					category = "LogParameters";
					break;
			}
			return category;
		}

		/// <summary>
		/// Stores the partial data and sets step progress from the total so far. An automatic
		/// readout saves its session with the codes still unread, and its LAT object; a manual
		/// readout saves the held automatic session, if any, or drops its LAT object. Errors end as
		/// Aborted through ProcessCallbackException.
		/// </summary>
		private void HandlePaused(IEnumerable<Parameter> parameters, List<Code> codes, SubscribableStatus state, ReadoutStatistics statistics)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				AddReadoutData(parameters, statistics);
				UpdateStepProgress(false);

				if (saveAutomaticReadoutData)
				{
					SaveSessionData(codes);
					latManager.SaveLATObject();
				}

				CurrentOperation = OperationType.Idle;
				SubscribableStatus = SubscribableStatus.Paused;

				PublishStatus(SubscribableStatus.Paused);

				CloseReadout();

				if (!saveAutomaticReadoutData)
				{
					if (currentLpdSession != null)
					{
						sessionManager.SaveSession(currentLpdSession);
					}
					else
					{
						latManager.RemoveLATObject();
					}
				}
			}
			catch (Exception exception)
			{
				ProcessCallbackException(exception);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Also called with no arguments when a read request fails. Past the high-priority stage,
		/// an automatic readout exports what it has, sends it and marks its session closed; during
		/// that stage its LAT object is discarded. A manual readout keeps its LAT object.
		/// </summary>
		private void HandleCanceled(IEnumerable<Parameter> parameters = null, ReadoutStatistics statistics = null)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				AddReadoutData(parameters, statistics);
				if (currentFilterReadoutProgress != FilterReadoutProgress.HiPrioReadout && saveAutomaticReadoutData)
				{
					var exportFilePath = latManager.GenerateExportFilePath();
					latManager.ExportLATXML(exportFilePath);
					latManager.RemoveLATObject();
					reportingManager.SendLPDReports(exportFilePath);
					sessionManager.SetAutomaticSessionClosed(currentLpdSession.ChassisSeries, currentLpdSession.ChassisNumber, DateTime.Now);
					SubscribableStatus = SubscribableStatus.Cancelled;
				}
				else
				{
					if (saveAutomaticReadoutData)
					{
						latManager.RemoveLATObject();
					}
				}

				CloseReadout();

				if (saveAutomaticReadoutData)
				{
					RemoveSession();
				}

				PublishStatus(SubscribableStatus.Cancelled);

				// A session is still held here only when saving was off, for example after a
				// manual readout run while an automatic session existed; that automatic readout
				// then resumes.
				if (currentLpdSession != null)
				{
					ResumeAutomaticReadout(currentLpdSession);
				}
			}
			catch (Exception exception)
			{
				ProcessCallbackException(exception);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Picks the saved session up again and reads from its filter, but only when its stored LAT
		/// object opens; otherwise nothing is started.
		/// </summary>
		private void ResumeAutomaticReadout(LPDSession session)
		{
			Tracer.TraceVerbose("Resuming priority LPD readout from saved session...");

			InitAutomaticReadoutFromSession(session);

			if (latManager.OpenLATObject())
			{
				latManager.SetDumpType(DumpType.Automatic);
				productManager.StartMovementCheck(currentLpdSession.EngineHours, currentVersion);
				StartReadout();
			}
		}

		/// <summary>
		/// Runs after each filter; a pending cancel turns the completion into a cancel. Otherwise
		/// the data is stored, progress and filter advance, the session is saved for automatic
		/// readouts, and the next filter is read. After the last filter the LAT file is exported,
		/// sent and recorded in product history, and a held automatic session resumes.
		/// </summary>
		private void HandleCompleted(IEnumerable<Parameter> parameters = null, ReadoutStatistics statistics = null)
		{
			Tracer.TraceVerboseEntered();

			try
			{
				if (SubscribableStatus == SubscribableStatus.Cancelling)
				{
					HandleCanceled(parameters, statistics);
					return;
				}

				AddReadoutData(parameters, statistics);

				UpdateStepProgress(true);

				// Kept to detect the move from the high-priority stage to the low-priority one
				// that UpdateReadout may cause.
				var subscribablestatus = SubscribableStatus;
				UpdateReadout();

				if (saveAutomaticReadoutData)
				{
					UpdateSession();
					latManager.SaveLATObject();
				}

				// From here saving follows the readout type, so a request switched to Full or
				// Selected stops saving the session.
				saveAutomaticReadoutData = currentReadoutType == ReadoutType.Priority;


				SubscribableStatus = GetSubscribableStatus();

				if (subscribablestatus == SubscribableStatus.HiPrioritizedRunning && SubscribableStatus != SubscribableStatus.HiPrioritizedRunning)
				{
					PublishStatus(SubscribableStatus.HiPrioritizedEnded);
					PublishStatus(SubscribableStatus.LowPrioritizedRunning);
				}

				if (currentFilterReadoutProgress == FilterReadoutProgress.Completed)
				{
					// The same timestamp is used for the export and the product history entry.
					var dateTimeNow = DateTime.Now;
					var exportFilePath = latManager.GenerateExportFilePath();
					latManager.ExportLATXML(exportFilePath, dateTimeNow);
					if (saveAutomaticReadoutData)
					{
						latManager.RemoveLATObject();
					}
					reportingManager.SendLPDReports(exportFilePath);

					if (currentReadoutType == ReadoutType.Priority)
					{
						sessionManager.SetAutomaticSessionClosed(currentLpdSession.ChassisSeries, currentLpdSession.ChassisNumber, DateTime.Now);
					}

                    productHistoryManager.ReportReadout(currentReadoutType.ToLatDumpType(), productManager.LpdProduct.ChassisSeries, productManager.LpdProduct.ChassisNumber, dateTimeNow);

					CloseReadout();

					if (saveAutomaticReadoutData)
					{
						RemoveSession();
					}

					PublishStatus(SubscribableStatus.Completed);

					if (currentLpdSession != null)
					{
						ResumeAutomaticReadout(currentLpdSession);
					}
				}
				else
				{
					StartReadout();
				}
			}
			catch (Exception exception)
			{
				ProcessCallbackException(exception);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Shared error path for callbacks: it closes the readout, drops an automatic session and
		/// publishes Aborted, while the LAT object is left as it is.
		/// </summary>
		private void ProcessCallbackException(Exception ex)
		{
			Tracer.TraceException(ex);
			CloseReadout();
			if (saveAutomaticReadoutData)
			{
				RemoveSession();
			}
			PublishStatus(SubscribableStatus.Aborted);
		}

		/// <summary>
		/// The reconnect time is appended so UpdateInterruptions can pair it with the saved
		/// disconnect time.
		/// </summary>
		private void InitAutomaticReadoutFromSession(LPDSession session)
		{
			CurrentOperation = OperationType.AutomaticReadout;
			currentLpdSession = session;

			if (currentLpdSession.InterruptionTimes != null)
			{
				currentLpdSession.InterruptionTimes.Add(DateTime.UtcNow);
			}

			saveAutomaticReadoutData = true;
			currentFilterIndex = currentLpdSession.CurrentFilterIndex;
			InitFilters(currentFilterIndex);
			SubscribableStatus = GetSubscribableStatus();

			StepSessionProgress = currentLpdSession.StepSessionProgress;
		}

		/// <summary>
		/// A completed filter sets progress to the share of filters done, with the last filter
		/// forced to 100; for example, index 1 of 4 filters gives (2 * 100) / 4 = 50. A pause keeps
		/// the total progress so far.
		/// </summary>
		private void UpdateStepProgress(bool completed)
		{
			if (completed)
			{
				var numberOfFilters = numberOfAllFilters;
				if (currentReadoutType == ReadoutType.Priority)
				{
					numberOfFilters = numberOfAutomaticFilters;
				}

				if (currentFilterIndex + 1 == numberOfFilters)
				{
					StepSessionProgress = 100;
				}
				else
				{
					StepSessionProgress = (ushort)Math.Abs((currentFilterIndex + 1) * 100 / numberOfFilters);
				}
			}
			else
			{
				StepSessionProgress = Progress;
			}
		}

		/// <summary>
		/// True when the current filter is high priority and the next one is missing or not high
		/// priority. For example, with 3 filters and index 2 there is no next filter, so a
		/// high-priority current filter gives true. Errors give false.
		/// </summary>
		private bool IsChangedFromHighPrioReadoutToLow()
		{
			Tracer.TraceVerboseEntered();

			bool isChanged;
			var numberOfFilters = numberOfAllFilters;
			IFilter tempFilter = null;
			try
			{
				if (currentReadoutType == ReadoutType.Priority)
				{
					numberOfFilters = numberOfAutomaticFilters;
				}

				var tempFilterIndex = currentFilterIndex + 1;

				if (numberOfFilters > tempFilterIndex)
				{
					tempFilter = filterManager.GetFilterByIndex(tempFilterIndex, currentBusinessArea.Name, currentVersion.ToString());
				}

				if (currentFilter.FilterType == FilterType.HiPrioritized)
				{
					if (tempFilter != null && tempFilter.FilterType == FilterType.HiPrioritized)
					{
						isChanged = false;
					}
					else
					{
						isChanged = true;
					}
				}
				else
				{
					isChanged = false;
				}
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
				isChanged = false;
			}

			Tracer.TraceInformation("Is changed: {0}", isChanged);

			Tracer.TraceVerboseLeaving();
			return isChanged;
		}

		/// <summary>
		/// Moves to the next filter within the limit for the readout type. When there is none,
		/// currentFilter stays null and the progress becomes Completed, which HandleCompleted takes
		/// as the end of the readout.
		/// </summary>
		private void UpdateReadout()
		{
			Tracer.TraceVerboseEntered();

			var numberOfFilters = numberOfAllFilters;
			currentFilter = null;
			try
			{
				if (currentReadoutType == ReadoutType.Priority)
				{
					numberOfFilters = numberOfAutomaticFilters;
				}

				var tempFilterIndex = currentFilterIndex + 1;

				if (numberOfFilters > tempFilterIndex)
				{
					currentFilter = filterManager.GetFilterByIndex(tempFilterIndex, currentBusinessArea.Name, currentVersion.ToString());
				}

				if (currentFilter != null)
				{
					currentFilterIndex = tempFilterIndex;
					SetStatusAccordingToFilter(currentFilter);
				}
				else
				{
					currentFilterReadoutProgress = FilterReadoutProgress.Completed;
				}
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
			}

			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Records the position after a finished filter: no codes left, the current index and
		/// filter, and Priority as readout type. The session becomes ready to send once it is past
		/// the high-priority stage.
		/// </summary>
		private void UpdateSession()
		{
			Tracer.TraceVerboseEntered();
			try
			{
				currentLpdSession.CodesLeftToReadout = new List<Code>();
				currentLpdSession.StepSessionProgress = StepSessionProgress;
				currentLpdSession.CurrentFilterIndex = currentFilterIndex;
				if (currentFilter != null)
				{
					currentLpdSession.CurrentFilterId = currentFilter.ID;
					currentLpdSession.CurrentFilterType = currentFilter.FilterType;
				}
				else
				{
					currentLpdSession.CurrentFilterId = string.Empty;
				}
				currentLpdSession.CurrentFilterReadoutProgress = currentFilterReadoutProgress;
				currentLpdSession.CurrentReadoutType = ReadoutType.Priority;

				if (currentLpdSession.CurrentFilterReadoutProgress != FilterReadoutProgress.HiPrioReadout)
				{
					currentLpdSession.ReadyToSend = true;
				}
			}
			catch (Exception ex)
			{
				Tracer.TraceException(ex);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Mandatory and high-priority filters map to HiPrioritizedRunning and all other types to
		/// LowPrioritizedRunning; no filter gives Unknown.
		/// </summary>
		private SubscribableStatus GetSubscribableStatus()
		{
			var tempStatus = SubscribableStatus.Unknown;
			if (currentFilter != null)
			{
				switch (currentFilter.FilterType)
				{
					case FilterType.HiPrioritized:
					case FilterType.Mandatory:
						tempStatus = SubscribableStatus.HiPrioritizedRunning;
						break;
					case FilterType.LowPrioritized:
						tempStatus = SubscribableStatus.LowPrioritizedRunning;
						break;
					case FilterType.Include:
						tempStatus = SubscribableStatus.LowPrioritizedRunning;
						break;
					case FilterType.Exclude:
						tempStatus = SubscribableStatus.LowPrioritizedRunning;
						break;
				}
			}

			return tempStatus;
		}

		//Sets the specific filter read out progress
		private void SetStatusAccordingToFilter(IFilter filter)
		{
			switch (filter.FilterType)
			{
				case FilterType.HiPrioritized:
				case FilterType.Mandatory:
					currentFilterReadoutProgress = FilterReadoutProgress.HiPrioReadout;
					break;
				case FilterType.LowPrioritized:
					currentFilterReadoutProgress = FilterReadoutProgress.LowPrioReadout;
					break;
				case FilterType.Include:
					currentFilterReadoutProgress = FilterReadoutProgress.LevelReadout;
					break;
				case FilterType.Exclude:
					currentFilterReadoutProgress = FilterReadoutProgress.LevelReadout;
					break;
			}
		}

		/// <summary>
		/// Stops the product manager's movement check and callbacks and resets the per-readout
		/// state to Idle. It leaves the session and LAT object alone, so callers deal with those
		/// first.
		/// </summary>
		private void CloseReadout()
		{
			productManager.StopMovementCheck();
			productManager.UnregisterForProductServiceStatusCallbacks();

			SubscribableStatus = SubscribableStatus.Unknown;

			HiPrioFiltersExists = false;
			currentFilter = null;
			currentFilterIndex = 0;
			currentFilterProgress = 0;
			currentReadoutType = ReadoutType.Priority;
			hiPrioFiltersExists = false;
			stepSessionProgress = 0;
			totalSessionProgress = 0;
			numberOfAllFilters = 0;
			numberOfAutomaticFilters = 0;

			CurrentOperation = OperationType.Idle;
		}

		private void RemoveSession()
		{
			sessionManager.RemoveSession();
			currentLpdSession = null;
		}

		/// <summary>
		/// With no codes left the filter counts as finished, and currentFilter moves to the next
		/// one before its ID is stored. The pause time becomes the first interruption time, and
		/// errors are only traced.
		/// </summary>
		private void SaveSessionData(List<Code> codes)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				if (codes == null || codes.Count == 0)
				{
					UpdateReadout();
					currentLpdSession.CurrentFilterIndex = currentFilterIndex;
				}

				currentLpdSession.CodesLeftToReadout = codes;

				if (currentLpdSession.CurrentFilterReadoutProgress != FilterReadoutProgress.HiPrioReadout)
				{
					currentLpdSession.ReadyToSend = true;
				}

				currentLpdSession.CurrentFilterId = currentFilter != null ? currentFilter.ID : string.Empty;
				currentLpdSession.InterruptionTimes = new List<DateTime>() { DateTime.UtcNow };
				currentLpdSession.StepSessionProgress = StepSessionProgress;
				sessionManager.SaveSession(currentLpdSession);
			}
			catch (Exception exception)
			{
				Tracer.TraceException(exception);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// Failures are only traced, so the readout goes on without that batch.
		/// </summary>
		private void AddReadoutData(IEnumerable<Parameter> parameters, ReadoutStatistics statistics)
		{
			Tracer.TraceVerboseEntered();
			try
			{
				var readoutData = CreateReadoutData(parameters);
				latManager.AddReadoutData(readoutData, statistics);
			}
			catch (Exception exception)
			{
				Tracer.TraceException(exception);
			}
			Tracer.TraceVerboseLeaving();
		}

		/// <summary>
		/// The current filter adds its progress divided by the filter count to the finished share;
		/// for example, step 25, filter progress 60 and 4 filters give 25 + 15 = 40. With no
		/// filters, or with step progress at 100, it reports 100.
		/// </summary>
		private ushort CountTotalSessionProgress()
		{
			if (StepSessionProgress == 100)
			{
				return 100;
			}

			var tempProgress = currentFilterProgress;
			var number = 0;
			if (currentReadoutType == ReadoutType.Priority)
			{
				number = numberOfAutomaticFilters;
			}
			else
			{
				number = numberOfAllFilters;
			}

			if (number == 0)
			{
				return 100;
			}

			var tempProgress2 = (ushort)Math.Abs(tempProgress / number);
			var finalProgress = (ushort)(StepSessionProgress + tempProgress2);

			return finalProgress;
		}

		/// <summary>
		/// The status is set at once, and subscribers are notified later from the thread pool.
		/// </summary>
		private void PublishStatus(SubscribableStatus state)
		{
			SubscribableStatus = state;
			ThreadPool.QueueUserWorkItem(MessageService.PublishStatusChanged, state);
		}

		private void PublishProgress(int progress)
		{
			Tracer.TraceVerboseTM("LoggedProductData", "PublishProgress", "progress : ", progress);
			ThreadPool.QueueUserWorkItem(MessageService.PublishProgressChanged, progress);
		}
	}
}
