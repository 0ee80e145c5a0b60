/*
 * Extends BackgroundWorker so that running work can be stopped by aborting its thread. OnDoWork
 * records the worker thread, Abort aborts it, and the resulting abort is turned into a cancelled
 * completion instead of an exception.
 */
using System.ComponentModel;
using System.Threading;

namespace SeldeVan.Waf.ConcernReport.Ui.Infrastructure
{
    internal class AbortableBackgroundWorker : BackgroundWorker
    {
        private Thread workerThread;

        protected override void OnDoWork(DoWorkEventArgs e)
        {
            workerThread = Thread.CurrentThread;
            try
            {
                base.OnDoWork(e);
            }
            catch (ThreadAbortException)
            {
                e.Cancel = true; //We must set Cancel property to true!
                Thread.ResetAbort(); //Prevents ThreadAbortException propagation
            }
            finally
            {
                workerThread = null;
            }
        }

        public void Abort()
        {
            // Reads the field into a local first, because OnDoWork's finally block can clear it at
            // the same time on the worker thread.
            Thread thread = workerThread;
            if (thread != null)
            {
                thread.Abort();
                workerThread = null;
            }
        }
    }
}
