/*
 * A modal progress window for work that runs on a BackgroundWorker: a header, a message, a progress bar and a
 * Cancel (and optionally OK) button. ShowProgress(worker...) starts the work, shows the window until the work ends and
 * returns the work's Result; Cancel asks the worker to cancel. Without reported progress the bar loops between the
 * limits set by SetProgressBarLoopLimits.
 */
using System;
using System.ComponentModel;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Threading;

namespace SeldeVan.Waf.Utility.Ui
{
    public class WafProgressBox : Window
    {
        private readonly ProgressBar progressBar = new ProgressBar { Height = 18, Margin = new Thickness(0, 8, 0, 8) };
        private readonly Button cancelButton = new Button { MinWidth = 80, Margin = new Thickness(4, 0, 0, 0), IsCancel = true };
        private readonly Button okButton = new Button { MinWidth = 80, Visibility = Visibility.Collapsed, IsDefault = true };
        private double loopMin;
        private double loopMax = 100;
        private int loopSleepTime = 50;
        private bool cancelled;
        private bool workDone;
        private object result;

        public WafProgressBox(string windowTitle, string cancelButtonText)
            : this(windowTitle, cancelButtonText, string.Empty, string.Empty)
        {
        }

        public WafProgressBox(string windowTitle, string cancelButtonText, string message, string header)
        {
            Title = windowTitle;
            SizeToContent = SizeToContent.WidthAndHeight;
            ResizeMode = ResizeMode.NoResize;
            WindowStartupLocation = WindowStartupLocation.CenterOwner;
            MinWidth = 360;

            cancelButton.Content = cancelButtonText;
            cancelButton.Click += (s, e) => Cancel();
            okButton.Click += (s, e) => { DialogResult = true; };

            var buttons = new StackPanel { Orientation = Orientation.Horizontal, HorizontalAlignment = HorizontalAlignment.Right };
            buttons.Children.Add(okButton);
            buttons.Children.Add(cancelButton);

            var panel = new StackPanel { Margin = new Thickness(12) };
            panel.Children.Add(new TextBlock { Text = header, FontWeight = FontWeights.Bold });
            panel.Children.Add(new TextBlock { Text = message, TextWrapping = TextWrapping.Wrap });
            panel.Children.Add(progressBar);
            panel.Children.Add(buttons);
            Content = panel;

            BackgroundWorker = new BackgroundWorker { WorkerSupportsCancellation = true };
            BackgroundWorker.ProgressChanged += (s, e) => UpdateProgress(e.ProgressPercentage);
            BackgroundWorker.RunWorkerCompleted += OnWorkCompleted;
        }

        public BackgroundWorker BackgroundWorker { get; private set; }

        public void SetProgressBarLoopLimits(double min, double max, int threadSleepTime)
        {
            loopMin = min;
            loopMax = max;
            loopSleepTime = threadSleepTime;
            progressBar.Minimum = min;
            progressBar.Maximum = max;
        }

        public void SetWorkerReportsProgress(bool workerReportsProgress)
        {
            BackgroundWorker.WorkerReportsProgress = workerReportsProgress;
        }

        public void EnableOkButton(string okButtonText)
        {
            okButton.Content = okButtonText;
            okButton.Visibility = Visibility.Visible;
        }

        public void HideCancelButton()
        {
            cancelButton.Visibility = Visibility.Collapsed;
        }

        /// <summary>Shows the window without work of its own; the caller closes it.</summary>
        public void ShowProgress()
        {
            Show();
        }

        public void UpdateProgress(int progress)
        {
            Dispatcher.BeginInvoke(new Action(() => progressBar.Value = Math.Max(progressBar.Minimum, Math.Min(progressBar.Maximum, progress))));
        }

        public object ShowProgress(DoWorkEventHandler worker_DoWork)
        {
            bool wasCancelled;
            return ShowProgress(worker_DoWork, null, out wasCancelled);
        }

        public object ShowProgress(DoWorkEventHandler worker_DoWork, object args)
        {
            bool wasCancelled;
            return ShowProgress(worker_DoWork, args, out wasCancelled);
        }

        public object ShowProgress(DoWorkEventHandler worker_DoWork, object args, out bool wasCancelled)
        {
            BackgroundWorker.DoWork += worker_DoWork;
            if (!BackgroundWorker.WorkerReportsProgress)
            {
                StartLoop();
            }

            BackgroundWorker.RunWorkerAsync(args);
            ShowDialog();
            wasCancelled = cancelled;
            return result;
        }

        private void Cancel()
        {
            cancelled = true;
            if (BackgroundWorker.IsBusy)
            {
                BackgroundWorker.CancelAsync();
            }
            else
            {
                Close();
            }
        }

        private void StartLoop()
        {
            var loop = new Thread(() =>
            {
                var value = loopMin;
                while (!workDone)
                {
                    value = value >= loopMax ? loopMin : value + 1;
                    var shown = value;
                    Dispatcher.BeginInvoke(new Action(() => progressBar.Value = shown));
                    Thread.Sleep(Math.Max(loopSleepTime, 1));
                }
            }) { IsBackground = true };
            loop.Start();
        }

        private void OnWorkCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            workDone = true;
            cancelled = cancelled || e.Cancelled;
            result = e.Error == null && !e.Cancelled ? e.Result : null;
            if (e.Error != null)
            {
                Baf.Utility.Tracing.Tracer.TraceException(e.Error);
            }

            if (okButton.Visibility != Visibility.Visible || cancelled)
            {
                Close();
            }
        }
    }

    /// <summary>A message line inside a view (hidden while empty).</summary>
    public class WafMessageBoxPanel : TextBlock
    {
        public WafMessageBoxPanel()
        {
            TextWrapping = TextWrapping.Wrap;
            Visibility = Visibility.Collapsed;
        }

        public string MessageText
        {
            get { return Text; }
            set
            {
                Text = value;
                Visibility = string.IsNullOrEmpty(value) ? Visibility.Collapsed : Visibility.Visible;
            }
        }
    }
}
