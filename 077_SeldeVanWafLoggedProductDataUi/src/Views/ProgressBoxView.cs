/*
 * Adapts WafProgressBox to IProgressBoxView, so presenters can drive a progress dialog through an
 * interface. Every member except IsCancelButtonClicked forwards to the single box created in the
 * constructor. The ShowProgress overloads that take a DoWorkEventHandler return whatever the
 * wrapped box returns. The overloads with an out parameter also report whether the work was
 * cancelled.
 */
using System;
using System.ComponentModel;
using System.Windows.Threading;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.LoggedProductData.Ui.Views
{
    public class ProgressBoxView : IProgressBoxView
    {
        private readonly WafProgressBox wafProgressBox;

        public ProgressBoxView(string windowTitle, string cancelButtonText, string message, string header)
        {
            wafProgressBox = new WafProgressBox(windowTitle, cancelButtonText, message, header);
        }

        public void SetProgressBarLoopLimits(double min, double max, int threadSleepTime)
        {
            wafProgressBox.SetProgressBarLoopLimits(min, max, threadSleepTime);
        }

        public void SetWorkerReportsProgress(bool workerReportsProgress)
        {
            wafProgressBox.SetWorkerReportsProgress(workerReportsProgress);
        }

        public void EnableOkButton(string okButtonText)
        {
            wafProgressBox.EnableOkButton(okButtonText);
        }

        public void HideCancelButton()
        {
            wafProgressBox.HideCancelButton();
        }

        /// <summary>
        /// An auto-property stored in this wrapper. Nothing shown here reads it from the progress
        /// box or passes it to the box.
        /// </summary>
        public bool IsCancelButtonClicked { get; set; }

        public void ShowProgress()
        {
            wafProgressBox.ShowProgress();
        }

        public void UpdateProgress(int progress)
        {
            wafProgressBox.UpdateProgress(progress);
        }

        public object ShowProgress(DoWorkEventHandler worker_DoWork)
        {
            return wafProgressBox.ShowProgress(worker_DoWork);
        }

        public object ShowProgress(DoWorkEventHandler worker_DoWork, object args)
        {
            return wafProgressBox.ShowProgress(worker_DoWork, args);
        }

        public object ShowProgress(DoWorkEventHandler worker_DoWork, out bool wasCancelled)
        {
            // Supplies null as the worker argument when the caller gives none.
            return wafProgressBox.ShowProgress(worker_DoWork, null, out wasCancelled);
        }

        public object ShowProgress(DoWorkEventHandler worker_DoWork, object args, out bool wasCancelled)
        {
            return wafProgressBox.ShowProgress(worker_DoWork, args, out wasCancelled);
        }

        public void Close()
        {
            wafProgressBox.Close();
        }

        public BackgroundWorker BackgroundWorker
        {
            // Returns the worker owned by the wrapped box, the same one its ShowProgress calls
            // run.
            get { return wafProgressBox.BackgroundWorker; }
        }

        public void ExecuteAsync(Action action, DispatcherPriority priority)
        {
            // BeginInvoke queues the action on the box's dispatcher at the given priority and
            // returns without waiting for it to run.
            wafProgressBox.Dispatcher.BeginInvoke(action, priority);
        }
    }
}
