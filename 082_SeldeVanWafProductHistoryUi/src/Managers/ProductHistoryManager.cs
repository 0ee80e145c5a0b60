/*
 * Receives product history change notifications from the product history event service over a
 * callback channel and raises them again as ProductHistoryChanged events from a background task.
 * RegisterProductHistoryEvents registers this object as the callback target, stores the returned
 * callback id and starts the loop. NotifyUpdate is called through the callback and only enqueues.
 * The loop drains the queue, then waits up to the configured EventInterval milliseconds before
 * draining again. UnregisterProductHistoryEvents cancels the callback by id and stops the loop; it
 * must follow a registration, because it uses the fields that registration creates.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.ServiceModel;
using System.Threading;
using System.Threading.Tasks;

using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductHistory.Ui.Domain;
using SeldeVan.Waf.ProductHistory.Ui.Domain.Events;
using SeldeVan.Waf.ProductHistory.Ui.Proxies;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.ProductHistory.Ui.Managers
{
  internal class ProductHistoryManager : IProductHistoryManager, IProductHistoryNotifierClient, IKeepAlive
  {
    private readonly IServiceFactory serviceFactory;

    /// <summary>
    /// The concurrent queue lets the callback thread that enqueues and the loop task that dequeues
    /// work without a lock.
    /// </summary>
    private readonly ConcurrentQueue<ProductHistoryChangedEventArgs> eventQueue = new ConcurrentQueue<ProductHistoryChangedEventArgs>();
    private CancellationTokenSource cancellationTokenSource;
    private ManualResetEvent resetEvent;

    public ProductHistoryManager(IServiceFactory serviceFactory)
    {
      this.serviceFactory = serviceFactory;
    }

    private Guid CallbackId { get; set; }

    public event ProductHistoryChangedEventHandler ProductHistoryChanged;

    public void RegisterProductHistoryEvents()
    {
      Tracer.TraceVerboseEntered();

	  // The InstanceContext wraps this instance so the service can call NotifyUpdate and Ping on
	  // it.
	  InstanceContext instanceContext = new InstanceContext(this);
	  var proxy = serviceFactory.GetProductHistoryEventService(instanceContext).Proxy;

      RegisterNotifierCallbackResponse response = proxy.RegisterNotifierCallback(new RegisterNotifierCallbackRequest());

      CallbackId = response.NotifierCallbackId;
      Tracer.TraceInformation("Got registered for callback. CallbackId: {0}.", CallbackId);

      StartRaiseEventLoop();

      Tracer.TraceVerboseLeaving();
    }

    public void NotifyUpdate(UpdateNotification update)
    {
      ProductHistoryChangedEventArgs deliveryDetailsChangedEventArgs = new ProductHistoryChangedEventArgs
      {
	      NotificationType = update.UpdatedChildObject.NotificationType,
	      Id = update.UpdatedChildObject.Id,
	      TaskType = update.UpdatedChildObject.TaskType,
	      StartTime = update.UpdatedChildObject.StartTime,
	      Description = update.UpdatedChildObject.Description,
      };

	  // Handlers are not called here. They run later on the loop task, so a slow handler does not
	  // hold up the callback.
	  eventQueue.Enqueue(deliveryDetailsChangedEventArgs);
    }

    public void UnregisterProductHistoryEvents()
    {
      Tracer.TraceVerboseEntered();

	  InstanceContext instanceContext = new InstanceContext(this);
	  var proxy = serviceFactory.GetProductHistoryEventService(instanceContext).Proxy;

      CancelNotifierCallbackResponse response = proxy.CancelNotifierCallback(new CancelNotifierCallbackRequest {NotifierCallbacks = new List<Guid> { CallbackId }});

      if (response.IsSuccess)
      {
        Tracer.TraceInformation("Unregistered ProductHistoryManager {0}.", CallbackId);
      }

      StopRaiseEventLoop();

      Tracer.TraceVerboseLeaving();
    }

    public void Ping()
    {
      Tracer.TraceVerbose("Ping received. CallbackId: {0}", CallbackId);
    }

    private void RaiseProductHistoryChanged(ProductHistoryChangedEventArgs e)
    {
      if (ProductHistoryChanged != null)
      {
        ProductHistoryChanged(this, e);
      }
    }

    private void StartRaiseEventLoop()
    {
      cancellationTokenSource = new CancellationTokenSource();
      resetEvent = new ManualResetEvent(false);
      // The token and event are copied into locals, so the running loop keeps its own instances
      // even if a later start replaces these fields.
      CancellationToken token = cancellationTokenSource.Token;
      ManualResetEvent loopResetEvent = resetEvent;
      Task.Factory.StartNew(
        () =>
        {
          do
          {
            while (eventQueue.TryDequeue(out ProductHistoryChangedEventArgs e))
            {
              Tracer.TraceVerbose("Event: {0}", e);
              this.RaiseProductHistoryChanged(e);
            }

            // The wait ends early when StopRaiseEventLoop sets the event, so stopping does not
            // have to sit out a full interval.
            loopResetEvent.WaitOne(TimeSpan.FromMilliseconds(Properties.Settings.Default.EventInterval));
          }
          while (!token.IsCancellationRequested);
          loopResetEvent.Dispose();
        },
        token);
    }

    private void StopRaiseEventLoop()
    {
      // A set manual-reset event stays signalled, so every later wait returns at once until the
      // loop sees the cancellation. The loop task, not this method, disposes the event.
      resetEvent.Set();
      cancellationTokenSource.Cancel();
      cancellationTokenSource.Dispose();
    }
  }
}
