/*
 * Collects service calls, each paired with its own proxy, and runs them either one after another
 * or all at once on pool tasks, tracing entry, exit and elapsed milliseconds. Callers chain
 * Register calls, since each returns the same instance, and then call Execute or
 * ExecuteInParallel. Both execute methods throw when nothing is registered and empty the list
 * afterwards, so the instance can take a new batch. Proxies that are registered but never run are
 * disposed by Dispose.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading.Tasks;

using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.AdministrateSoftware.Ui.Proxies
{
    /// <summary>
    /// This class makes easier to execute one or more service calls using the Proxy.
    /// </summary>
    internal class ServiceExecutor : IDisposable
    {
        /// <summary>
        /// A collection of Actions to be performed.
        /// </summary>
        private readonly List<KeyValuePair<Delegate, IExecutor>> _executers = new List<KeyValuePair<Delegate, IExecutor>>();

        /// <summary>
        /// Determines whether the object is disposed.
        /// </summary>
        private bool _isDisposed;

        /// <summary>
        /// Registers the specified action using <see cref="BindingType.NetNamedPipe"/> and no callback.
        /// </summary>
        /// <typeparam name="T">Service contract type</typeparam>
        /// <param name="action">Action that will be performed.</param>
        /// <returns>Instance of ServiceExecutor</returns>
        public ServiceExecutor Register<T>(Action<T> action)
        {
            // Uses named pipes with no callback and, through the chain of overloads, a zero send
            // timeout. Every overload ends in the four-argument Register.
            return this.Register(action, BindingType.NetNamedPipe, null);
        }

        /// <summary>
        /// Registers the specified action using the specified binding with no duplex callback.
        /// </summary>
        /// <typeparam name="T">Service contract type</typeparam>
        /// <param name="action">Action that will be performed.</param>
        /// <param name="bindingType">Type of the binding to be used.</param>
        /// <returns>Instance of ServiceExecutor</returns>
        public ServiceExecutor Register<T>(Action<T> action, BindingType bindingType)
        {
            return this.Register(action, bindingType, null);
        }

        /// <summary>
        /// Registers the specified action using the specified binding and callback.
        /// </summary>
        /// <typeparam name="T">Service contract type</typeparam>
        /// <param name="action">Action that will be performed.</param>
        /// <param name="bindingType">Type of the binding to be used.</param>
        /// <param name="callback">The duplex callback object. Pass null for client callback.</param>
        /// <returns>Instance of ServiceExecutor</returns>
        public ServiceExecutor Register<T>(Action<T> action, BindingType bindingType, object callback)
        {
            // default(TimeSpan) is TimeSpan.Zero, which is handed to the proxy unchanged as the
            // send timeout.
            return this.Register(action, bindingType, callback, default(TimeSpan));
        }

        /// <summary>
        /// Registers the specified action.
        /// </summary>
        /// <typeparam name="T">Service contract type</typeparam>
        /// <param name="action">Action that will be performed.</param>
        /// <param name="bindingType">Type of the binding to be used.</param>
        /// <param name="callback">The duplex callback object. Pass null for client callback.</param>
        /// <param name="sendTimeout">The timeout to be associated with a
        ///  dispatch operation.</param>
        /// <returns>Instance of ServiceExecutor</returns>
        public ServiceExecutor Register<T>(Action<T> action, BindingType bindingType, object callback, TimeSpan sendTimeout)
        {
            // A new proxy is built for each registration, even for a contract type already
            // registered. Registering the same action twice therefore runs it twice, over two
            // proxies.
            var proxy = new Proxy<T>(bindingType, callback, sendTimeout);
            // The action is stored as a plain Delegate, so the typed Action<T> and the Proxy<T>
            // built for the same T stay matched only through this pair.
            this._executers.Add(new KeyValuePair<Delegate, IExecutor>(action, proxy));

            return this;
        }

        /// <summary>
        /// Executes all the registered service calls in parallel.
        /// </summary>
        /// <returns>Instance of ServiceExecutor</returns>
        public ServiceExecutor ExecuteInParallel()
        {
            Tracer.TraceVerboseEntered();
            // The check comes before any task starts, so an empty executor fails at once with
            // InvalidOperationException.
            if (this._executers.Count == 0)
            {
                throw new InvalidOperationException("There are no Actions to be executed");
            }

            var stopwatch = new Stopwatch();
            stopwatch.Start();
            // ToArray starts every call immediately on the task scheduler. Each lambda captures
            // its own pair, so three registrations give three concurrent calls.
            Task[] tasks =
                this._executers.Select(e =>
                                       Task.Factory.StartNew(() =>
                                                             e.Value.Execute(e.Key, false)))
                    .ToArray();

            try
            {
                Tracer.TraceVerbose("Waiting Responses...");
                // WaitAll returns only after every task has ended. If any call threw, it then
                // throws an AggregateException holding all the failures.
                Task.WaitAll(tasks);
                Tracer.TraceVerbose("Responses Received.");
            }
            finally
            {
                // The finally block disposes every proxy whether the calls succeeded or not. It
                // runs before the stopwatch stops, so disposal time is included in the traced
                // elapsed time.
                this._executers.ForEach(e => e.Value.Dispose());
                this._executers.Clear();
            }

            stopwatch.Stop();
            Tracer.TraceVerbose(string.Format("Elapsed Time: {0} ms.", stopwatch.ElapsedMilliseconds));

            // Clearing lets the same instance accept a new batch of registrations.
            this._executers.Clear();
            Tracer.TraceVerboseLeaving();

            return this;
        }

        /// <summary>
        /// Executes all the registered service calls one after another.
        /// </summary>
        /// <returns>Instance of ServiceExecutor</returns>
        public ServiceExecutor Execute()
        {
            Tracer.TraceVerboseEntered();
            if (this._executers.Count == 0)
            {
                throw new InvalidOperationException("There are no Actions to be executed");
            }

            var stopwatch = new Stopwatch();
            stopwatch.Start();
            // Calls run in registration order on the calling thread. An exception from one call
            // leaves the loop, so later calls are not made.
            this._executers.ForEach(e => e.Value.Execute(e.Key, false));
            stopwatch.Stop();
            // The elapsed time covers all calls end to end. For example, three calls of 100 ms
            // each are traced as about 300 ms, where the parallel path would trace about 100 ms.
            Tracer.TraceVerbose(string.Format("Elapsed Time: {0} ms.", stopwatch.ElapsedMilliseconds));

            this._executers.Clear();
            Tracer.TraceVerboseLeaving();

            return this;
        }

        /// <summary>
        /// Performs application-defined tasks associated with freeing,
        /// releasing, or resetting unmanaged resources.
        /// </summary>
        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// Releases unmanaged and - optionally - managed resources
        /// </summary>
        /// <param name="disposing">
        /// <c>true</c> to release both managed and unmanaged resources; <c>false</c> to release only unmanaged resources.
        /// </param>
        private void Dispose(bool disposing)
        {
            // The flag makes a second Dispose call do nothing.
            if (this._isDisposed)
            {
                return;
            }

            this._isDisposed = true;

            // On the finalizer path the proxies are left alone, since other managed objects may
            // already have been finalized by then.
            if (!disposing)
            {
                return;
            }

            if (this._executers != null && this._executers.Count > 0)
            {
                // Disposes the proxies still in the list, that is, those registered but not yet
                // run by either execute method.
                this._executers.ForEach(e => e.Value.Dispose());
            }
        }

        /// <summary>
        /// Allows an <see cref="ServiceExecutor"/> instance to free resources before it is reclaimed by garbage collection.
        /// </summary>
        ~ServiceExecutor()
        {
            this.Dispose(false);
        }
    }
}
