/*
 * Bridges state-provider notifications to the ESW management proxy. SubscribeToProductUpdates
 * attaches a handler and starts the central-data reading subscription. After that, each update
 * that carries a chassis id triggers a lookup of cached product information and an ECU lock update
 * with the result. A second handler does the same, keyed by product id. Dispose detaches the
 * handlers and stops the reading subscription once; it shares a flag with the subscribe method,
 * which refuses to run after disposal.
 */
using JetBrains.Annotations;
using System;
using System.Collections.Concurrent;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Model;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.ProductService;
using SeldeVan.TechTool.BusinessOrchestrator.Proxies.StateProvider;

namespace SeldeVan.TechTool.BusinessOrchestrator.Services
{
  /// <summary>
  /// Implements the sync functionality of the XEM ECU Lock.
  /// </summary>
  public class EcuLockSynchronizationService : IEcuLockSynchronizationService, IDisposable
  {
    /// <summary>
    /// Set only after a disposing cleanup completes, which makes a later Dispose do nothing and
    /// makes SubscribeToProductUpdates throw.
    /// </summary>
    private bool isDisposed;
    private readonly IEswManagementProxy eswManagementProxy;
    private readonly IProductServiceProxy productServiceProxy;
    private readonly IStateProviderWatcherProxy stateProviderWatcherProxy;

    /// <summary>
    /// Initializes a new instance of the <see cref="EcuLockSynchronizationService"/> class.
    /// </summary>
    /// <param name="eswManagementProxy">The proxy to the ESW Management service.</param>
    /// <param name="productServiceProxy">The proxy to the Product Service service.</param>
    /// <param name="stateProviderWatcherProxy">The proxy to the State Provider service.</param>
    public EcuLockSynchronizationService(
      [NotNull] IEswManagementProxy eswManagementProxy,
      [NotNull] IProductServiceProxy productServiceProxy,
      [NotNull] IStateProviderWatcherProxy stateProviderWatcherProxy)
    {
      // All three checks run before any field is assigned. The NotNull attributes only guide
      // analysis tools and enforce nothing at run time.
      if (eswManagementProxy == null)
      {
        throw new ArgumentNullException(nameof(eswManagementProxy));
      }

      if (productServiceProxy == null)
      {
        throw new ArgumentNullException(nameof(productServiceProxy));
      }

      if (stateProviderWatcherProxy == null)
      {
        throw new ArgumentNullException(nameof(stateProviderWatcherProxy));
      }

      this.eswManagementProxy = eswManagementProxy;
      this.productServiceProxy = productServiceProxy;
      this.stateProviderWatcherProxy = stateProviderWatcherProxy;
    }

    /// <summary>
    /// Subscribes to 'any Product information updated' events.
    /// Note: Not ChassisId specific, at this stage
    /// </summary>
    public void SubscribeToProductUpdates()
    {
      if (isDisposed)
      {
        throw new ObjectDisposedException(this.GetType().FullName);
      }

      //Subscribe to State Provider Subscriptions
      stateProviderWatcherProxy.CentralDataUpdated += StateProviderWatcherProxyOnCentralDataUpdated;
      // The handler is attached before reading starts, so the first update already finds it. A
      // second call attaches the handler again, and each update then pushes the lock twice.
      stateProviderWatcherProxy.SubscribeToCentralDataReading();
      // Subscribing registers the product service's status callback; the central data reading
      // above already runs if that registration fails.
      productServiceProxy.ProductUpdated += ProductServiceProxyOnProductUpdated;
      Tracer.TraceInformation("Subscribed to StateProvider callbacks.");
    }

    private void StateProviderWatcherProxyOnCentralDataUpdated(
      object sender,
      CentralDataReadingEventArgs eventArgs)
    {
      Tracer.TraceInformation("Received callback from StateProviderWatcher.");

      // Updates without arguments or chassis id are dropped, with no lookup and no lock update.
      if (eventArgs == null || eventArgs.ChassisId == null)
      {
        return;
      }

      // Nothing here catches exceptions, so a failing lookup or lock update propagates to whoever
      // raised the event.
      var product = productServiceProxy.GetCachedProductInformation(eventArgs.ChassisId);
      eswManagementProxy.UpdateProductEcuLock(product);
    }

    private void ProductServiceProxyOnProductUpdated(
      object sender,
      ProductUpdateEventArgs eventArgs)
    {
      Tracer.TraceInformation("Received callback from ProductServiceProxy.");

      // Unlike the chassis path, which checks only for null, this also ignores empty or whitespace
      // ids such as "  ".
      if (eventArgs == null || string.IsNullOrWhiteSpace(eventArgs.ProductId))
      {
        return;
      }

      var product = productServiceProxy.GetCachedProductInformation(eventArgs.ProductId);
      eswManagementProxy.UpdateProductEcuLock(product);
    }

    private void Dispose(bool isDisposing)
    {
      // The finalizer passes false, so it never touches the proxies, which may already be
      // finalized.
      if (!isDisposing || isDisposed)
      {
        return;
      }

      if (productServiceProxy != null)
      {
        productServiceProxy.ProductUpdated -= ProductServiceProxyOnProductUpdated;
      }

      if (stateProviderWatcherProxy != null)
      {
        stateProviderWatcherProxy.CentralDataUpdated -= StateProviderWatcherProxyOnCentralDataUpdated;
        // Runs after the handler is removed, so no callback reaches this instance while reading
        // shuts down.
        stateProviderWatcherProxy.UnsubscribeToCentralDataReading();
      }

      // Set last: if an unsubscribe call throws, the flag stays false and Dispose can be called
      // again.
      isDisposed = true;
    }

    /// <inheritdoc />
    public void Dispose()
    {
      Dispose(true);
      // Skips the finalizer, whose Dispose(false) call would return at once anyway.
      GC.SuppressFinalize(this);
    }

    /// <summary>Perform cleanup necessary to prepare this object for garbage collection.</summary>
    ~EcuLockSynchronizationService()
    {
      Dispose(false);
    }
  }
}
