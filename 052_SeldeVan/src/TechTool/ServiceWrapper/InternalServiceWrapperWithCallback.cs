/*
 * Sends requests to TService through a communication strategy that the factory creates for each
 * request, and routes callback invocations to actions subscribed per callback method. Every
 * Request overload reaches ExecuteCommunication, which builds a description of the expression,
 * asks the factory for a strategy, hooks its Faulted event so faults resurface as this object's
 * Faulted, and runs the call with a callback object. The actionCache maps a callback method to one
 * IExecutable; when the callback proxy reports an executed method, the matching action runs with
 * that call's arguments. Dispose unhooks and releases every strategy it created, the factory and the
 * callback proxy.
 */
using System;
using System.Collections.Generic;
using System.Linq.Expressions;
using System.Reflection;
using System.ServiceModel;
using SeldeVan.Baf.Utility.Extensions;
using SeldeVan.TechTool.ServiceWrapper.Interceptors;

namespace SeldeVan.TechTool.ServiceWrapper
{
    internal class InternalServiceWrapperWithCallback<TService, TCallback> : IServiceWrapperWithCallback<TService, TCallback>
    {
        /// <summary>
        /// One action per callback method: subscribing again for a method overwrites its entry
        /// instead of adding a second.
        /// </summary>
        private readonly Dictionary<MethodInfo, IExecutable> actionCache = new Dictionary<MethodInfo, IExecutable>();
        private readonly IProxyFactory proxyFactory;
        private bool isDisposed;
        private ICommunicationStrategy<TService> communicationStrategy;
        private readonly List<ICommunicationStrategy<TService>> earlierCommunicationStrategies = new List<ICommunicationStrategy<TService>>();
        private ICommunicationStrategyFactory<TService> communicationStrategyFactory;
        private IProxy<TCallback> proxyCallback;

        internal InternalServiceWrapperWithCallback(
            ICommunicationStrategyFactory<TService> communicationStrategyFactory,
            IProxyFactory proxyFactory)
        {
            if (communicationStrategyFactory == null)
            {
                throw new ArgumentNullException("communicationStrategyFactory");
            }
            if (proxyFactory == null)
            {
                throw new ArgumentNullException("proxyFactory");
            }

            this.communicationStrategyFactory = communicationStrategyFactory;
            this.proxyFactory = proxyFactory;
            this.proxyCallback = proxyFactory.CreateProxy<TCallback>();
            this.proxyCallback.MethodExecuted += this.ProxyCallbackOnMethodExecuted;
        }

        ~InternalServiceWrapperWithCallback()
        {
            this.Dispose(false);
        }

        /// <summary>
        /// Counts callback methods that currently have an action, not individual subscriptions or
        /// calls.
        /// </summary>
        public int AmountOfActionsSubscribed => this.actionCache.Count;

        public event EventHandler Faulted;
        
        /// <summary>
        /// Without an explicit callback, the callback proxy's object is passed on as the callback.
        /// </summary>
        public void Request(Expression<Action<TService>> expression)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            this.Execute(expression, this.proxyCallback.Object);
        }

        public TResult Request<TResult>(Expression<Func<TService, TResult>> expression)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            return this.Execute(expression, this.proxyCallback.Object);
        }

        public void Request(Expression<Action<TService>> expression, TCallback callback)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            // Equals(callback, null) works for an unconstrained TCallback, where == cannot be
            // applied; a value-type callback never equals null.
            if (Equals(callback, null))
            {
                throw new ArgumentNullException("callback");
            }

            this.Execute(expression, callback);
        }

        public TResult Request<TResult>(Expression<Func<TService, TResult>> expression, TCallback callback)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }
            if (Equals(callback, null))
            {
                throw new ArgumentNullException("callback");
            }

            return this.Execute(expression, callback);
        }

        /// <summary>
        /// TArg1 must be the runtime type of the callback method's only argument; otherwise
        /// Executable throws ArgumentException when that callback arrives.
        /// </summary>
        public void SubscribeFor<TArg1>(Expression<Action<TCallback>> expression, Action<TArg1> action)
        {
            var methodInfo = expression.GetMethodInfo();
            if (this.actionCache.ContainsKey(methodInfo))
            {
                this.actionCache[methodInfo] = new Executable<TArg1>(action);
            }
            else
            {
                this.actionCache.Add(methodInfo, new Executable<TArg1>(action));
            }
        }

        /// <summary>
        /// Removing a method that has no subscription does nothing.
        /// </summary>
        public void Unsubscribe(Expression<Action<TCallback>> expression)
        {
            var methodInfo = expression.GetMethodInfo();
            if (this.actionCache.ContainsKey(methodInfo))
            {
                this.actionCache.Remove(methodInfo);
            }
        }

        public void UnsubscribeAll()
        {
            this.actionCache.Clear();
        }

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        #region Protected class members.
        protected virtual void CommunicationStrategyOnFaulted(object sender, EventArgs eventArgs)
        {
            this.RaiseFaulted();
        }

        protected virtual void RaiseFaulted()
        {
            this.Faulted?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Both Execute overloads wrap the call in a closure, so the void and result-returning
        /// paths share one ExecuteCommunication.
        /// </summary>
        protected virtual void Execute(Expression<Action<TService>> expression, object callback = null)
        {
            this.ExecuteCommunication(c => c.PerformCommunication(expression, callback), expression);
        }

        protected virtual TResult Execute<TResult>(Expression<Func<TService, TResult>> expression, object callback = null)
        {
            return this.ExecuteCommunication(d => d.PerformCommunication(expression, callback), expression);
        }

        /// <summary>
        /// Cleanup runs only once and only from Dispose; the finalizer passes false and returns at
        /// once, because the referenced objects may already be finalized. Each handler is removed
        /// before its source is disposed, so no Faulted or callback event reaches this object
        /// during teardown.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (this.isDisposed || !isDisposing)
            {
                return;
            }

            if (this.communicationStrategy != null)
            {
                this.communicationStrategy.Faulted -= this.CommunicationStrategyOnFaulted;
                this.communicationStrategy.Dispose();
                this.communicationStrategy = null;
            }

            foreach (var earlierCommunicationStrategy in this.earlierCommunicationStrategies)
            {
                earlierCommunicationStrategy.Faulted -= this.CommunicationStrategyOnFaulted;
                earlierCommunicationStrategy.Dispose();
            }
            this.earlierCommunicationStrategies.Clear();

            if (this.communicationStrategyFactory != null)
            {
                this.communicationStrategyFactory.Dispose();
                this.communicationStrategyFactory = null;
            }

            if (this.proxyCallback != null)
            {
                this.proxyCallback.MethodExecuted -= this.ProxyCallbackOnMethodExecuted;
                this.proxyCallback.Dispose();
                this.proxyCallback = null;
            }

            this.isDisposed = true;
        }
        #endregion

        #region Private class members.
        private void ExecuteCommunication(Action<ICommunicationStrategy<TService>> action, LambdaExpression lambdaExpression)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            // The description of the called member lets the factory pick a strategy for this
            // specific request.
            var description = lambdaExpression.GetFullDescription();
            // The previous strategy may still carry callbacks of its request, so it is kept and
            // released with this wrapper; the field takes the newest one.
            if (this.communicationStrategy != null)
            {
                this.earlierCommunicationStrategies.Add(this.communicationStrategy);
            }
            this.communicationStrategy = this.communicationStrategyFactory.Create(description);
            // Hooking before the call means a fault raised during the communication is already
            // relayed.
            this.communicationStrategy.Faulted += this.CommunicationStrategyOnFaulted;
            action(this.communicationStrategy);
        }

        private TResult ExecuteCommunication<TResult>(Func<ICommunicationStrategy<TService>, TResult> func, LambdaExpression lambdaExpression)
        {
            // The closure captures the result; if the call throws, the exception propagates and
            // the default value is never returned.
            var result = default(TResult);
            this.ExecuteCommunication(concreteCommunicationStrategy => { result = func(concreteCommunicationStrategy); }, lambdaExpression);
            return result;
        }
        #endregion

        #region EventHandler's.
        /// <summary>
        /// Calls to callback methods without a subscription are ignored.
        /// </summary>
        private void ProxyCallbackOnMethodExecuted(object sender, MethodExecutionEventArgs eventArgs)
        {
            var methodInfo = eventArgs.MethodInfo;
            if (this.actionCache.ContainsKey(methodInfo))
            {
                // The executable rejects argument arrays that do not hold exactly one value of the
                // subscribed type.
                this.actionCache[methodInfo].Execute(eventArgs.Args);
            }
        }
        #endregion
    }
}
