/*
 * Runs calls on a service contract through one lazily created gateway and reports that gateway's
 * faults. Each call arrives as an expression. The inherited GetServiceInformation resolves the
 * binding, configuration, timeout and URL for it, and the expression is compiled. Both go to the
 * gateway's Execute inside a wrapper that checks disposal, creates the gateway on first use and
 * traces the start, elapsed time and end. The gateway and its factory are shared across calls and
 * disposed together, after which every call throws ObjectDisposedException.
 */
using System;
using System.Diagnostics;
using System.Linq.Expressions;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.ServiceWrapper.Adapters;
using SeldeVan.TechTool.ServiceWrapper.Communication;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies
{
    /// <summary>
    /// Concrete strategy that provides access to WCF service.
    /// </summary>
    /// <typeparam name="T">The service contract type.</typeparam>
    /// <remarks>
    /// This implementation of <see cref="ICommunicationStrategy{T}"/> uses the strategy pattern to hide
    /// from its context the particular aspects of WCF web service communication.
    /// </remarks>
    public class WcfCommunicationStrategy<T> : CommunicationStrategyBase, ICommunicationStrategy<T>, IDisposable
    {
        #region constructor

        public WcfCommunicationStrategy(
                                        IGatewayFactory<T> gatewayFactory,
                                        IAdapterFactory<IServiceAdapter> serviceAdapterFactory
                                       )
                             : base(serviceAdapterFactory)
        {
            // The factory is the only way the strategy gets a gateway, so a null one is rejected
            // here instead of failing at the first call.
            if (gatewayFactory == null)
            {
                throw new ArgumentNullException("gatewayFactory");
            }

            this.gatewayFactory = gatewayFactory;
        }

        #endregion // constructor

        #region ICommunicationStrategy

        public virtual void PerformCommunication(Expression<Action<T>> expression, object callback = null)
        {
            Execute(expression, callback);
        }

        public virtual TResult PerformCommunication<TResult>(Expression<Func<T, TResult>> expression, object callback = null)
        {
            return Execute(expression, callback);
        }

        #endregion // ICommunicationStrategy

        #region IDisposable

        public void Dispose()
        {
            Dispose(isDisposing: true);
            GC.SuppressFinalize(this);
        }

        ~WcfCommunicationStrategy()
        {
            // Passing false makes Dispose return at once, so the finalizer never touches the
            // gateway or factory, which may already have been finalized.
            Dispose(isDisposing: false);
        }

        #endregion // IDisposable

        public event EventHandler Faulted;

        // Methods

        #region event handlers

        protected virtual void GatewayOnFaulted(object sender, EventArgs eventArgs)
        {
            RaiseFaulted();
        }

        #endregion // event handlers

        #region protected methods

        protected virtual void RaiseFaulted()
        {
            // Copying the delegate first means a handler removed on another thread between the
            // null check and the call cannot cause a NullReferenceException.
            var local = Faulted;

            if (local != null)
            {
                local(this, EventArgs.Empty);
            }
        }

        protected virtual string GetKey(LambdaExpression lambdaExpression)
        {
            return lambdaExpression.GetFullDescription();
        }

        protected virtual void Execute(Expression<Action<T>> expression, object callback)
        {
            // The service information is resolved before compiling, so a failed lookup throws
            // before any compile work. The expression itself is kept only for the trace
            // description, while the compiled delegate is what the gateway runs.
            ServiceInformation serviceInformation = GetServiceInformation<T>(expression);
            Action<T> action = expression.Compile();

            ExecuteGateway
            (
                 wg => wg.Execute
                           (
                            action,
                            callback,
                            serviceInformation.BindingName,
                            serviceInformation.BindingConfigurationName,
                            serviceInformation.Timeout,
                            serviceInformation.Url
                           ),
                 expression
            );
        }

        protected virtual TResult Execute<TResult>(Expression<Func<T, TResult>> expression, object callback)
        {
            ServiceInformation serviceInformation = GetServiceInformation<T>(expression);
            // Same steps as the void overload; the gateway's return value comes back through the
            // generic ExecuteGateway.
            Func<T, TResult> func = expression.Compile();

            return ExecuteGateway
                   (
                    wg => wg.Execute
                              (
                               func,
                               callback,
                               serviceInformation.BindingName,
                               serviceInformation.BindingConfigurationName,
                               serviceInformation.Timeout,
                               serviceInformation.Url
                              ),
                    expression
                   );
        }

        protected virtual void Dispose(bool isDisposing)
        {
            // A repeated call, or the finalizer path, does nothing, so each owned object is
            // disposed at most once.
            if (isDisposed || (!isDisposing))
            {
                return;
            }

            if (gateway != null)
            {
                // Unsubscribing before disposing keeps a fault raised while the gateway shuts down
                // from reaching Faulted subscribers.
                gateway.Faulted -= GatewayOnFaulted;
                gateway.Dispose();
                gateway = null;
            }

            if (gatewayFactory != null)
            {
                // The strategy owns the factory it was given, so disposing the strategy also
                // disposes the factory.
                gatewayFactory.Dispose();
                gatewayFactory = null;
            }

            isDisposed = true;
        }

        #endregion // protected methods

        #region private methods

        /// <summary>
        /// Commonly used method to retrieve a gateway instance and handle the faulted event.
        /// </summary>
        private void ExecuteGateway(Action<IGateway<T>> action, LambdaExpression lambdaExpression)
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            string expressionDescription = lambdaExpression.GetFullDescription();
            Tracer.TraceInformation("Communication INIT: {0}", expressionDescription);

            var stopWatch = new Stopwatch();
            stopWatch.Start();

            // The gateway is built on the first call only and reused afterwards. The Faulted
            // handler is attached once, at creation, so one gateway fault raises Faulted once.
            if (gateway == null)
            {
                gateway = gatewayFactory.Create();
                gateway.Faulted += GatewayOnFaulted;
            }

            // If the call throws, the exception propagates and the TIME and END traces are not
            // written.
            action(gateway);

            stopWatch.Stop();
            Tracer.TraceInformation("Communication TIME: {0} ms. ({1:g})", stopWatch.ElapsedMilliseconds, stopWatch.Elapsed);

            Tracer.TraceInformation("Communication END : {0}", expressionDescription);
        }

        private TResult ExecuteGateway<TResult>(Func<IGateway<T>, TResult> func, LambdaExpression lambdaExpression)
        {
            TResult result = default(TResult);

            // The closure stores the gateway result in a local, so the value-returning path reuses
            // the disposal check, gateway creation and tracing of the void overload.
            ExecuteGateway(wg => { result = func(wg); }, lambdaExpression);

            return result;
        }

        private bool isDisposed;

        #endregion // private methods

        // Fields
        private IGatewayFactory<T> gatewayFactory;

        private IGateway<T> gateway;
    }
}
