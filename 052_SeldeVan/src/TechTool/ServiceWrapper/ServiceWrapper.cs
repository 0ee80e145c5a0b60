/*
 * Public entry point for calling a TService contract: it checks that TService is an interface,
 * forwards each request to an inner wrapper and normalizes errors. Both Request overloads meet in
 * Execute, where ServiceWrapperException, FaultException and UnityConfigurationException pass
 * through unchanged while any other exception is wrapped in a ServiceWrapperException; every
 * exception is traced before it leaves. The inner wrapper's Faulted event is re-raised with this
 * object as sender, and Dispose unhooks and disposes the inner wrapper.
 */
using System;
using System.Linq.Expressions;
using System.ServiceModel;
using Microsoft.Practices.Unity;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies;
using SeldeVan.TechTool.ServiceWrapper.Exceptions;
using SeldeVan.TechTool.ServiceWrapper.Factories.Exceptions;

namespace SeldeVan.TechTool.ServiceWrapper
{
    public class ServiceWrapper<TService> : IServiceWrapper<TService>
    {
        private bool isDisposed;
        private IServiceWrapper<TService> internalServiceWrapper;

        /// <summary>
        /// Unity builds instances through this constructor, which uses the default communication
        /// strategy factory.
        /// </summary>
        [InjectionConstructor]
        public ServiceWrapper()
            : this(new CommunicationStrategyFactory<TService>())
        {

        }

        internal ServiceWrapper(ICommunicationStrategyFactory<TService> communicationStrategyFactory)
            : this(new InternalServiceWrapper<TService>(communicationStrategyFactory))
        {
        }

        /// <summary>
        /// Subscribing here means faults are relayed from the first request onward.
        /// </summary>
        internal ServiceWrapper(IServiceWrapper<TService> internalServiceWrapper)
        {
            if (internalServiceWrapper == null)
            {
                throw new ArgumentNullException("internalServiceWrapper");
            }

            this.internalServiceWrapper = internalServiceWrapper;
            this.internalServiceWrapper.Faulted += this.InternalServiceWrapperOnFaulted;
        }

        ~ServiceWrapper()
        {
            this.Dispose(false);
        }

        public event EventHandler Faulted;

        public void Request(Expression<Action<TService>> expression)
        {
            this.Execute(c => c.Request(expression));
        }

        public TResult Request<TResult>(Expression<Func<TService, TResult>> expression)
        {
            return this.Execute(c => c.Request(expression));
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        private void InternalServiceWrapperOnFaulted(object sender, EventArgs eventArgs)
        {
            this.RaiseFaulted();
        }

        private void RaiseFaulted()
        {
            this.Faulted?.Invoke(this, EventArgs.Empty);
        }

        private void Execute(Action<IServiceWrapper<TService>> action)
        {
            // The disposed check sits outside the try, so this exception is neither wrapped nor
            // traced.
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            try
            {
                var typeOfService = typeof(TService);
                // Checked on every request; a non-interface TService fails before any
                // communication, and the outer catch traces the error.
                if (!typeOfService.IsInterface)
                {
                    throw new ServiceWrapperException($"Type '{typeOfService.FullName}' is NOT an interface.");
                }

                // Known exception types are rethrown as they are, so callers can still catch
                // service faults and configuration errors; anything else becomes a
                // ServiceWrapperException carrying the original as its inner exception.
                try
                {
                    action(this.internalServiceWrapper);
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
                // Traces both the passed-through and the freshly wrapped exceptions; throw keeps
                // the original stack trace.
                Tracer.TraceException(exception);
                throw;
            }
        }

        private TResult Execute<TResult>(Func<IServiceWrapper<TService>, TResult> func)
        {
            // The closure captures the result so the result-returning path reuses the void one.
            TResult result = default(TResult);
            this.Execute(concreteServiceWrapper => { result = func(concreteServiceWrapper); });
            return result;
        }

        private void Dispose(bool isDisposing)
        {
            if (this.isDisposed || !isDisposing)
            {
                return;
            }

            if (this.internalServiceWrapper != null)
            {
                this.internalServiceWrapper.Faulted -= this.InternalServiceWrapperOnFaulted;
                this.internalServiceWrapper.Dispose();
                this.internalServiceWrapper = null;
            }

            // isDisposing is always true here, because the false case returned above.
            this.isDisposed = isDisposing;
        }
    }
}
