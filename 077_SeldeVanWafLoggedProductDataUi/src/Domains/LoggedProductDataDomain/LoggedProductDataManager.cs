/*
 * Wraps the logged product data service for the UI. Readout commands (start full, start selected,
 * cancel, query status) each get a fresh connection from the service factory, make one call and
 * then close both the connection and its factory. Progress and status arrive through duplex
 * subscriptions, and this class implements their callback interfaces itself. Callback messages
 * that carry an error are dropped, and the rest are raised as ProgressChanged or
 * ReadoutStatusChanged. The chassis id for a readout comes from the ProductManager's selected
 * product, which Refresh can replace. When the status channel faults, it is aborted and recreated,
 * and ReadoutStatusChannelFaulted is raised.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Services;
using SeldeVan.Waf.LoggedProductData.Ui.Domains.ProductDomain;
using SeldeVan.Waf.LoggedProductData.Ui.Proxies;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.LoggedProductData.Ui.Domains.LoggedProductDataDomain
{
  /// <summary>
  /// Logged product data manager based on the LoggedProductData service.
  /// </summary>
  internal class LoggedProductDataManager : ILoggedProductDataManager, ILoggedProductDataProgressCallback, ILoggedProductDataStatusCallback
  {
    #region Fields

    /// <summary>
    /// Source of every connection; each command method asks it for a new connection instead of
    /// reusing the one opened in the constructor.
    /// </summary>
    private readonly IServiceFactory _serviceFactory;

    #endregion

    #region Events

    /// <summary>
    /// Event that triggers when progress in the readout changes
    /// </summary>
    public event ProgressChangedEventHandler ProgressChanged;

    /// <summary>
    /// Event that triggers when status in the readout changes
    /// </summary>
    public event StatusChangedEventHandler ReadoutStatusChanged;

    /// <summary>
    /// Event for the faulted event of the logged product data service
    /// </summary>
    public event StatusChannelFaultedEventHandler ReadoutStatusChannelFaulted;

    #endregion

    #region Properties

    /// <summary>
    /// Supplies the selected product's chassis id for readout requests; built from the same factory
    /// in the constructor and replaceable through Refresh.
    /// </summary>
    protected IProductManager ProductManager { get; set; }
    /// <summary>
    /// Holds the most recent command connection; each command method overwrites it and closes it
    /// before returning.
    /// </summary>
    protected IService<ILoggedProductData> LoggedProductDataService { get; set; }
    /// <summary>
    /// Progress subscription connection, whose callbacks arrive at ReadOutProgress on this
    /// instance; the Unsubscribe method uses whichever connection is held here.
    /// </summary>
    protected IService<ILoggedProductDataSubscribeProgress> LoggedProductDataSubscribeProgressService { get; set; }
    /// <summary>
    /// Status subscription connection, whose callbacks arrive at StatusChanged; it is replaced when
    /// the channel faults.
    /// </summary>
    protected IService<ILoggedProductDataSubscribeStatus> LoggedProductDataSubscribeStatusService { get; set; }

    #endregion

    #region Constructors, Destructors

    public LoggedProductDataManager()
      : this(new ServiceFactory())
    {

    }

    public LoggedProductDataManager(IServiceFactory serviceFactory)
    {
      if (serviceFactory == null)
      {
        throw new ArgumentNullException("serviceFactory");
      }

      _serviceFactory = serviceFactory;
      ProductManager = new ProductManager(serviceFactory);

      // Connections are opened up front only when a binding can be created; otherwise these
      // properties stay null until a method fetches them.
      if (serviceFactory.CanCreateBinding())
      {
        LoggedProductDataService = serviceFactory.GetLoggedProductDataService();
        // Passing an InstanceContext around this object routes the service's duplex callbacks back
        // to its callback methods.
        LoggedProductDataSubscribeProgressService = serviceFactory.GetLoggedProductDataSubscribeProgressService(new InstanceContext(this));
        LoggedProductDataSubscribeStatusService = serviceFactory.GetLoggedProductDataSubscribeStatusService(new InstanceContext(this));
      }
    }

    /// <summary>
    /// Closes any connections still held when the object is collected; all exceptions are
    /// swallowed, because an unhandled exception in a finalizer would end the process.
    /// </summary>
    ~LoggedProductDataManager()
    {
      try
      {
        if (LoggedProductDataService != null)
        {
          LoggedProductDataService.Close();
        }

        if (LoggedProductDataSubscribeProgressService != null)
        {
          LoggedProductDataSubscribeProgressService.Close();
        }

        if (LoggedProductDataSubscribeStatusService != null)
        {
          LoggedProductDataSubscribeStatusService.Close();
        }
      }
      catch { }

    }

    #endregion

    #region Public Methods

    /// <summary>
    /// Cancel the currently executed readout procedure
    /// </summary>
    public bool CancelReadout()
    {
      try
      {
        // Gets a fresh connection per call; the finally block closes it and its factory, so it is
        // not usable after the method returns.
        LoggedProductDataService = _serviceFactory.GetLoggedProductDataService();
        var request = new CancelReadoutRequest();
        var response = LoggedProductDataService.Proxy.CancelDataReadOut(request);
      	// True only when the service reports the cancel as queued; any failure, including failing
      	// to connect, yields false instead of an exception.
      	return response.CancelationQueued;
      }
      catch (Exception)
      {
        return false;
      }
      finally
      {
        // Closing errors are only traced, so they never replace the method's result or its
        // exception.
        try
        {
          LoggedProductDataService.Close();
          LoggedProductDataService.Factory.Close();
        }
        catch (Exception exception)
        {
          Tracer.TraceException(exception);
        }
      }
    }

    /// <summary>
    /// Start a full readout
    /// </summary>
    public void StartFullReadout()
    {
      try
      {
        LoggedProductDataService = _serviceFactory.GetLoggedProductDataService();
        // Reading SelectedProductIdentifier may query the product service for the first time, so
        // this step can throw before the readout service is called.
        var request = new DataReadoutRequest()
        {
          ChassisId = ProductManager.SelectedProductIdentifier.ChassisId,
          TypeOfReadout = ReadoutType.Full
        };
        // Unlike CancelReadout, failures here propagate to the caller once the finally block has
        // closed the connection.
        LoggedProductDataService.Proxy.StartDataReadOut(request);
      }
      finally
      {
        try
        {
          LoggedProductDataService.Close();
          LoggedProductDataService.Factory.Close();
        }
        catch (Exception exception)
        {
          Tracer.TraceException(exception);
        }
      }
    }

    /// <summary>
    /// Start a readout of selected nodes
    /// </summary>
    public void StartSelectedReadout(IList<NodeId> nodeIds)
    {
      try
      {
        LoggedProductDataService = _serviceFactory.GetLoggedProductDataService();
        var request = new DataReadoutRequest
        {
          ChassisId = ProductManager.SelectedProductIdentifier.ChassisId,
          NodeList = new List<NodeId>(nodeIds),
          TypeOfReadout = ReadoutType.Selected
        };
        LoggedProductDataService.Proxy.StartDataReadOut(request);
      }
      finally
      {
        try
        {
          LoggedProductDataService.Close();
          LoggedProductDataService.Factory.Close();
        }
        catch (Exception exception)
        {
          Tracer.TraceException(exception);
        }
      }
    }

    /// <summary>
    /// Get the status from the ongoing readout procedure 
    /// </summary>
    public ReadoutStatus GetReadoutStatus()
    {
      try
      {
        LoggedProductDataService = _serviceFactory.GetLoggedProductDataService();
        var request = new GetReadoutStatusRequest();
        var response = LoggedProductDataService.Proxy.GetReadoutStatus(request);
        // A response that carries an error maps to ReadoutStatus.Unknown rather than throwing;
        // transport failures still propagate.
        return response.Error == null ? response.ReadoutStatus : ReadoutStatus.Unknown;
      }
      finally
      {
        try
        {
          LoggedProductDataService.Close();
          LoggedProductDataService.Factory.Close();
        }
        catch (Exception exception)
        {
          Tracer.TraceException(exception);
        }
      }
    }

    /// <summary>
    /// Replace the internal product manager.
    /// </summary>
    public void Refresh(IProductManager productManager)
    {
      // Only swaps the reference, so readouts started after this use the new manager's selected
      // product.
      ProductManager = productManager;
    }

    /// <summary>
    /// Subscribe to readouts progress
    /// </summary>
    public void SubscribeToReadoutProgress()
    {
      // Opens a new duplex connection before subscribing, replacing whatever progress connection
      // was held.
      LoggedProductDataSubscribeProgressService = _serviceFactory.GetLoggedProductDataSubscribeProgressService(new InstanceContext(this));
      LoggedProductDataSubscribeProgressService.Proxy.Subscribe();
    }

    /// <summary>
    /// Unsubscribe from readouts progress
    /// </summary>
    public void UnsubscribeFromReadoutProgress()
    {
      try
      {
        // Uses the connection that is already held; without one from the constructor or
        // SubscribeToReadoutProgress, this call throws. Close failures below are not caught and
        // reach the caller.
        LoggedProductDataSubscribeProgressService.Proxy.Unsubscribe();
      }
      finally
      {
        LoggedProductDataSubscribeProgressService.Close();
        LoggedProductDataSubscribeProgressService.Factory.Close();
      }
    }

    /// <summary>
    /// The actual trigger for progress changes that is triggered on service side
    /// </summary>
    public void ReadOutProgress(ReadoutProgressResponse response)
    {
      // Service-side callback for the progress subscription; the PercentProgress value is
      // forwarded to ProgressChanged handlers.
      if (response.Error != null)
      {
        return;
      }

      if (ProgressChanged != null)
      {
        ProgressChanged(response.PercentProgress);
      }
    }

    /// <summary>
    /// Subscribe to readouts status
    /// </summary>
    public void SubscribeToReadoutStatus()
    {
      LoggedProductDataSubscribeStatusService = _serviceFactory.GetLoggedProductDataSubscribeStatusService(new InstanceContext(this));

      LoggedProductDataSubscribeStatusService.Proxy.SubscribeStatus();

      // The Faulted handler is attached only after the subscribe call succeeds, so a later fault
      // leads to ResetLoggedProductDataSubscribeStatusService.
      LoggedProductDataSubscribeStatusService.Faulted += LoggedProductDataSubscribeStatusService_Faulted;
    }

    /// <summary>
    /// Unsubscribe from readouts status
    /// </summary>
    public void UnsubscribeFromReadoutStatus()
    {
      try
      {
        // Needs a held status connection; unlike the progress variant, close failures are traced
        // rather than thrown.
        LoggedProductDataSubscribeStatusService.Proxy.UnsubscribeStatus();
      }
      finally
      {
        try
        {
          LoggedProductDataSubscribeStatusService.Close();
          LoggedProductDataSubscribeStatusService.Factory.Close();
        }
        catch (Exception exception)
        {
          Tracer.TraceException(exception);
        }
      }
    }

    /// <summary>
    /// The actual trigger for status changes that is triggered on service side
    /// </summary>
    public void StatusChanged(DataReadoutResponse response)
    {
      // Drops messages with an error and the NotStarted status, so ReadoutStatusChanged handlers
      // never receive NotStarted.
      if (response.Error != null)
      {
        return;
      }

      if (ReadoutStatusChanged != null && response.CurrentStatus != ReadoutStatus.NotStarted)
      {
        ReadoutStatusChanged(response.CurrentStatus);
      }
    }

    #endregion

    #region Private Methods

    /// <summary>
    /// Runs when the status channel faults; any failure while rebuilding it is traced and swallowed
    /// so that it does not escape the event.
    /// </summary>
    void LoggedProductDataSubscribeStatusService_Faulted()
    {
      try
      {
        ResetLoggedProductDataSubscribeStatusService();
      }
      catch (Exception exception)
      {
        Tracer.TraceError("Could not restore channel!");
        Tracer.TraceException(exception);
        return;
      }
    }

    private void ResetLoggedProductDataSubscribeStatusService()
    {
      try
      {
        // Detaching first keeps the old channel from calling this handler again; Abort is used
        // because a faulted WCF channel cannot be closed normally. Failures here are only traced,
        // so the rebuild still happens.
        LoggedProductDataSubscribeStatusService.Faulted -= LoggedProductDataSubscribeStatusService_Faulted;
        ((ICommunicationObject)LoggedProductDataSubscribeStatusService.Proxy).Abort();
        ((ICommunicationObject)LoggedProductDataSubscribeStatusService.Factory).Abort();
      }
      catch (Exception exception)
      {
        Tracer.TraceException(exception);
      }

      // The new connection is not subscribed again; the ReadoutStatusChannelFaulted handlers are
      // raised after it is in place.
      LoggedProductDataSubscribeStatusService =
        _serviceFactory.GetLoggedProductDataSubscribeStatusService(new InstanceContext(this));

      LoggedProductDataSubscribeStatusService.Faulted += LoggedProductDataSubscribeStatusService_Faulted;

      if (ReadoutStatusChannelFaulted != null)
      {
        ReadoutStatusChannelFaulted();
      }
    }

    #endregion

  }
}
