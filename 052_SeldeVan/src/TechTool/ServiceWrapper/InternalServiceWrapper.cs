/*
 * Sends each request to T through a fresh communication strategy that lives only for that call.
 * Request hands the expression to Execute, which reaches ExecuteCommunication: it builds a
 * description of the call, asks the factory for a strategy, relays that strategy's Faulted event
 * as this object's own, runs the communication, and always unhooks and disposes the strategy
 * afterward. The factory outlives individual calls and is released only by Dispose.
 */
using System;
using System.Linq.Expressions;
using SeldeVan.Baf.Utility.Extensions;

namespace SeldeVan.TechTool.ServiceWrapper
{
    internal class InternalServiceWrapper<T> : IServiceWrapper<T>
    {
        private ICommunicationStrategy<T> communicationStrategy;
        private ICommunicationStrategyFactory<T> communicationStrategyFactory;
        private bool isDisposed;

        internal InternalServiceWrapper(ICommunicationStrategyFactory<T> communicationStrategyFactory)
        {
            if (communicationStrategyFactory == null)
            {
                throw new ArgumentNullException("communicationStrategyFactory");
            }

            this.communicationStrategyFactory = communicationStrategyFactory;
        }

        ~InternalServiceWrapper()
        {
            this.Dispose(false);
        }

        public event EventHandler Faulted;

        /// <summary>
        /// No disposed check is needed here; ExecuteCommunication throws ObjectDisposedException
        /// before anything is created.
        /// </summary>
        public void Request(Expression<Action<T>> expression)
        {
            this.Execute(expression);
        }

        public TResult Request<TResult>(Expression<Func<T, TResult>> expression)
        {
            return this.Execute(expression);
        }

        public virtual void Dispose()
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

        protected virtual void Execute(Expression<Action<T>> expression, object callback = null)
        {
            this.ExecuteCommunication(c => c.PerformCommunication(expression, callback), expression);
        }

        protected virtual TResult Execute<TResult>(Expression<Func<T, TResult>> expression, object callback = null)
        {
            return this.ExecuteCommunication(d => d.PerformCommunication(expression, callback), expression);
        }

        /// <summary>
        /// Runs only once and only from Dispose; the finalizer's false argument skips cleanup
        /// because referenced objects may already be finalized.
        /// </summary>
        protected virtual void Dispose(bool isDisposing)
        {
            if (this.isDisposed || !isDisposing)
            {
                return;
            }

            if (this.communicationStrategy != null)
            {
                this.communicationStrategy.Dispose();
                this.communicationStrategy = null;
            }
            if (this.communicationStrategyFactory != null)
            {
                this.communicationStrategyFactory.Dispose();
                this.communicationStrategyFactory = null;
            }

            this.isDisposed = true;
        }
        #endregion

        #region Private class members.
        private void ExecuteCommunication(Action<ICommunicationStrategy<T>> action, LambdaExpression lambdaExpression)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            var description = lambdaExpression.GetFullDescription();
            // The finally block unhooks and disposes the strategy even when hooking or the
            // communication throws, so no strategy stays subscribed between calls.
            try
            {
                this.communicationStrategy = this.communicationStrategyFactory.Create(description);
                this.communicationStrategy.Faulted += this.CommunicationStrategyOnFaulted;
                action(this.communicationStrategy);
            }
            finally
            {
                // If Create itself throws, the field is still null from the previous cleanup, so
                // nothing is released.
                if (this.communicationStrategy != null)
                {
                    this.communicationStrategy.Faulted -= this.CommunicationStrategyOnFaulted;
                    this.communicationStrategy.Dispose();
                    this.communicationStrategy = null;
                }
            }
        }

        /// <summary>
        /// The closure stores the result so this path reuses the void one; an exception propagates
        /// before the default value could be returned.
        /// </summary>
        private TResult ExecuteCommunication<TResult>(Func<ICommunicationStrategy<T>, TResult> func, LambdaExpression lambdaExpression)
        {
            var result = default(TResult);
            this.ExecuteCommunication(concreteCommunicationStrategy => { result = func(concreteCommunicationStrategy); }, lambdaExpression);
            return result;
        }
        #endregion
    }
}
