/*
 * Runs a DoWork handler on a BackgroundWorker while the calling thread waits in a polling loop.
 * The loop pumps the main view's dispatcher every 100 ms, so a call from the UI thread behaves
 * like a blocking call without freezing the window. The completion handler stores the result,
 * error or cancellation in fields, which Run reads once the loop ends, throwing any stored error.
 * A static flag set by CancelAllThreads makes every waiting loop give up. The disposed worker is
 * replaced after each run, so an instance can be reused.
 */
using System;
using System.ComponentModel;
using System.Windows;
using System.Windows.Threading;
using SeldeVan.Waf.ProductIdentification.Ui.Views;

namespace SeldeVan.Waf.ProductIdentification.Ui.Views
{
    public class MyBackgroundWorker
    {
        private BackgroundWorker worker = new BackgroundWorker();
        private bool workerCancelled;
        private Exception workerException;
        private object workerResult;
        /// <summary>
        /// Static, so it is shared by all instances. Each constructor resets it to false, so
        /// creating any new worker clears an earlier cancel-all.
        /// </summary>
        static private bool s_IsCancelling;

        private IMainView mainView;

        /// <summary>
        /// A no-op run at ContextIdle priority. Invoke returns only after the dispatcher has
        /// handled queued higher-priority work such as input and rendering, which is what lets the
        /// UI respond during the loop.
        /// </summary>
        private Action EmptyDelegate = delegate() { };

        public MyBackgroundWorker(IMainView mainView)
        {
            s_IsCancelling = false;
            this.mainView = mainView;
        }

        public static void CancelAllThreads()
        {
            s_IsCancelling = true;
        }

        public object Run(DoWorkEventHandler worker_DoWork, out bool wasCancelled)
        {
            return Run(worker_DoWork, null, out wasCancelled);
        }

        public object Run(DoWorkEventHandler worker_DoWork, object args, out bool wasCancelled)
        {
            // Handlers attach to the current worker. Because the worker is replaced after each
            // run, they do not pile up across calls.
            this.worker.DoWork += worker_DoWork;
            this.worker.RunWorkerCompleted += worker_RunWorkerCompleted;

            if (args == null)
                this.worker.RunWorkerAsync();
            else
                this.worker.RunWorkerAsync(args);

            try
            {
                while (this.worker.IsBusy)
                {
                    // Keep UI messages moving, so the form remains
                    // responsive during the asynchronous operation.
                    if (this.worker.CancellationPending)
                    {
                        break;
                    }

                    
                    // Sets workerCancelled itself and stops waiting without waiting for the
                    // completed event.
                    if (s_IsCancelling)
                    {
                        this.workerCancelled = true;
                        break;
                    }


                    // When Run is on the UI thread, the completed event is posted to the
                    // dispatcher, so this pumping is what lets it run and clears IsBusy.
                    RefreshUiThread();

                    System.Threading.Thread.Sleep(100);
                }
            }
            catch
            {
            }

            try
            {
                this.worker.Dispose();
            }
            catch
            {
            }

            // Gives the next Run a worker with no handlers attached.
            this.worker = new BackgroundWorker();

            wasCancelled = this.workerCancelled;
            // The error from DoWork is thrown on the caller's thread, after the worker is
            // disposed.
            if (this.workerException != null)
                throw (this.workerException);


            RefreshUiThread();

            return this.workerResult;
        }

        private void worker_RunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            try
            {
                // Cancellation takes precedence over everything else. If a cancel-all has already
                // set workerCancelled, both the error and the result are ignored.
                if (e.Cancelled)
                {
                    this.workerCancelled = true;
                }
                else if (!this.workerCancelled)
                {
                    if (e.Error != null)
                        this.workerException = e.Error;
                    else
                        this.workerResult = e.Result;
                }
            }
            catch (Exception ex)
            {
                this.workerException = ex;
            }
        }

        public Exception WorkerException
        {
            get { return this.workerException; }
            set { this.workerException = value; }
        }

        /// <summary>
        /// The main view must be a UIElement. A failed cast or Invoke is swallowed, so a refresh
        /// problem never stops Run.
        /// </summary>
        private void RefreshUiThread()
        {
            try
            {
                ((UIElement)this.mainView).Dispatcher.Invoke(DispatcherPriority.ContextIdle, this.EmptyDelegate);
            }
            catch { }
        }
    }
}
