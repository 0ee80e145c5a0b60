/*
 * Runs a callback on a task from the given factory, handing it the token of a private
 * CancellationTokenSource, and later waits for that task with a time limit. StartNew is the only
 * way to build an instance; CancelAndWait and Wait both go through WaitCore, which can cancel
 * first and drops cancellation errors from the outcome. Dispose releases the token source.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Utility.Threading;

namespace SeldeVan.Waf.ProductHistory.Ui.Common.Util
{
    public class CancelableTask : IDisposable
    {
        /// <summary>
        /// Owned by this instance and freed in Dispose, so Cancel should not be requested after
        /// disposal.
        /// </summary>
        private readonly CancellationTokenSource cancellationTokenSource;
        private readonly ITask task;
        private bool isDisposed;

        private CancelableTask(ITask task, CancellationTokenSource cancellationTokenSource)
        {
            this.task = task;
            this.cancellationTokenSource = cancellationTokenSource;
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        public void CancelAndWait(TimeSpan timeout)
        {
            Tracer.TraceVerboseEntered();
            WaitCore(true, timeout);
            Tracer.TraceVerbose("The task was successfully canceled.", new object[0]);
        }

        public void Wait(TimeSpan timeout)
        {
            Tracer.TraceVerboseEntered();
            WaitCore(false, timeout);
            Tracer.TraceVerboseLeaving();
        }

        public static CancelableTask StartNew(ITaskFactory taskFactory, Action<CancellationToken> callback)
        {
            var cancellationTokenSource = new CancellationTokenSource();
            var cancellationToken = cancellationTokenSource.Token;
            // The same token reaches both the factory and the callback, so the single Cancel in
            // WaitCore is seen by the running work through its argument.
            var task = taskFactory.StartNew(() => { callback(cancellationToken); }, cancellationToken);
            return new CancelableTask(task, cancellationTokenSource);
        }

        private void Dispose(bool disposing)
        {
            // Repeated Dispose calls return here and do nothing.
            if (isDisposed)
            {
                return;
            }
            if (disposing)
            {
                cancellationTokenSource.Dispose();
            }
            isDisposed = true;
        }

        private void WaitCore(bool cancel, TimeSpan timeout)
        {
            try
            {
                if (cancel)
                {
                    Tracer.TraceVerbose("Requesting the task to be canceled...", new object[0]);
                    // Cancel is requested before the wait so the work can observe it while this
                    // thread waits.
                    cancellationTokenSource.Cancel();
                }
                Tracer.TraceVerbose("Waiting for the task to complete... (timeout={0})", new object[] { timeout });
                task.Wait(timeout);
            }
            catch (AggregateException ex)
            {
                foreach (var ie in ex.InnerExceptions)
                {
                    // TaskCanceledException entries are skipped, so a task that ends only by
                    // cancellation makes this method return normally; the first other inner
                    // exception is rethrown alone, wrapped in a new AggregateException with its
                    // message.
                    if (ie is TaskCanceledException) continue;
                    throw new AggregateException(ie.Message, ie);
                }
            }
        }
    }
}
