/*
 * Public entry point for a duplex contract: forwards requests and callback subscriptions to an
 * inner callback-capable wrapper while enforcing that both TService and TCallback are interfaces.
 * All public members, including SubscribeFor and Unsubscribe, pass through Execute, which lets
 * ServiceWrapperException, FaultException and UnityConfigurationException through, wraps any other
 * exception in a ServiceWrapperException and traces every exception. The inner wrapper's Faulted
 * event is re-raised with this object as sender; Dispose unhooks and disposes the inner wrapper.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies;
using SeldeVan.TechTool.ServiceWrapper.Exceptions;
using SeldeVan.TechTool.ServiceWrapper.Factories.Exceptions;
using SeldeVan.TechTool.ServiceWrapper.Interceptors;

namespace SeldeVan.TechTool.ServiceWrapper
{
    public class ServiceWrapperWithCallback<TService, TCallback> : IServiceWrapperWithCallback<TService, TCallback>
    {
        private bool isDisposed;
        private IServiceWrapperWithCallback<TService, TCallback> internalServiceWrapperWithCallback;

        /// <summary>
        /// Unity uses this constructor; it supplies the default communication strategy factory and
        /// proxy factory.
        /// </summary>
        [InjectionConstructor]
        public ServiceWrapperWithCallback()
            : this(new CommunicationStrategyFactory<TService>(), new ProxyFactory())
        {
        }

        public ServiceWrapperWithCallback(ICommunicationStrategyFactory<TService> communicationStrategyFactory, IProxyFactory proxyFactory)
            : this(new InternalServiceWrapperWithCallback<TService, TCallback>(communicationStrategyFactory, proxyFactory))
        {
        }

        /// <summary>
        /// Faults are relayed from the moment the inner wrapper is attached.
        /// </summary>
        public ServiceWrapperWithCallback(IServiceWrapperWithCallback<TService, TCallback> internalServiceWrapperWithCallback)
        {
            if (internalServiceWrapperWithCallback == null)
            {
                throw new ArgumentNullException("internalServiceWrapperWithCallback");
            }

            this.internalServiceWrapperWithCallback = internalServiceWrapperWithCallback;
            this.internalServiceWrapperWithCallback.Faulted += this.InternalServiceWrapperOnFaulted;
        }

        ~ServiceWrapperWithCallback()
        {
            this.Dispose(false);
        }

        public event EventHandler Faulted;

        public void Request(Expression<Action<TService>> expression)
        {
            this.Execute(sw => sw.Request(expression));
        }

        public TResult Request<TResult>(Expression<Func<TService, TResult>> expression)
        {
            return this.Execute(sw => sw.Request(expression));
        }

        /// <summary>
        /// With the default inner wrapper, a null callback raises ArgumentNullException there,
        /// which reaches the caller wrapped in a ServiceWrapperException.
        /// </summary>
        public void Request(Expression<Action<TService>> expression, TCallback callback)
        {
            this.Execute(sw => sw.Request(expression, callback));
        }

        public TResult Request<TResult>(Expression<Func<TService, TResult>> expression, TCallback callback)
        {
            return this.Execute(sw => sw.Request(expression, callback));
        }

        /// <summary>
        /// Subscription changes pass the same checks, so they also fail for non-interface types and
        /// after disposal, and their errors are wrapped and traced like requests.
        /// </summary>
        public void SubscribeFor<TArg1>(Expression<Action<TCallback>> expression, Action<TArg1> action)
        {
            this.Execute(sw => sw.SubscribeFor(expression, action));
        }

        public void Unsubscribe(Expression<Action<TCallback>> expression)
        {
            this.Execute(sw => sw.Unsubscribe(expression));
        }

        public void UnsubscribeAll()
        {
            this.Execute(sw => sw.UnsubscribeAll());
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Private members.
        private void InternalServiceWrapperOnFaulted(object sender, EventArgs eventArgs)
        {
            this.RaiseFaulted();
        }

        private void RaiseFaulted()
        {
            this.Faulted?.Invoke(this, EventArgs.Empty);
        }

        private void Execute(Action<IServiceWrapperWithCallback<TService, TCallback>> action)
        {
            if (this.isDisposed)
            {
                // Outside the try, so this exception is neither wrapped nor traced.
                throw new ObjectDisposedException(GetType().FullName);
            }

            try
            {
                var typeOfService = typeof(TService);
                if (!typeOfService.IsInterface)
                {
                    throw new ServiceWrapperException($"Type '{typeOfService.FullName}' is NOT an interface.");
                }
                // The callback type is validated on every call too, including pure subscription
                // calls.
                var typeOfCallback = typeof(TCallback);
                if (!typeOfCallback.IsInterface)
                {
                    throw new ServiceWrapperException($"Type '{typeOfCallback.FullName}' is NOT an interface.");
                }

                // Known exception types pass through unchanged; any other exception becomes a
                // ServiceWrapperException carrying the original as its inner exception.
                try
                {
                    action(this.internalServiceWrapperWithCallback);
                }
                catch (ServiceWrapperException)
                {
                    throw;
                }
                catch (FaultException)
                {
                    throw;
                }
                catch (UnityConfigurationException)
                {
                    throw;
                }
                catch (Exception exception)
                {
                    // Exception handling
                    // Unknown exception, throw a ServiceWrapperException.
                    throw new ServiceWrapperException("Unhandled Exception.", exception);
                }
            }
            catch (Exception exception)
            {
                // Traces every exception leaving the call, including the interface checks above,
                // and rethrows with the stack trace kept.
                Tracer.TraceException(exception);
                throw;
            }
        }

        private TResult Execute<TResult>(Func<IServiceWrapperWithCallback<TService, TCallback>, TResult> func)
        {
            // The closure captures the result so the result-returning path reuses the void one.
            TResult result = default(TResult);
            this.Execute(s => { result = func(s); });
            return result;
        }

        /// <summary>
        /// Cleanup runs once and only from Dispose; the handler is removed before the inner wrapper
        /// is disposed, so no fault event arrives during teardown.
        /// </summary>
        private void Dispose(bool isDisposing)
        {
            if (this.isDisposed || !isDisposing)
            {
                return;
            }

            if (this.internalServiceWrapperWithCallback != null)
            {
                this.internalServiceWrapperWithCallback.Faulted -= this.InternalServiceWrapperOnFaulted;
                this.internalServiceWrapperWithCallback.Dispose();
                this.internalServiceWrapperWithCallback = null;
            }

            this.isDisposed = true;
        }
        #endregion
    }
}
