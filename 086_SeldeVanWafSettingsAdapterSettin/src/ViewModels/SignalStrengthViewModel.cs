/*
 * Polls one adapter's signal strength on a BackgroundWorker from construction until Dispose. The
 * constructor validates and stores the adapter and manager and starts the loop at once. The loop
 * asks the manager for the strength, stores it in SignalStrength and sleeps 1.5 seconds. Dispose
 * sets CancelRefresh, which the loop checks only between sleeps, so polling stops up to about 1.5
 * seconds later.
 */
namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    using System;
    using System.ComponentModel;
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

    internal class SignalStrengthViewModel : NotifyPropertyChanged, ISignalStrengthViewModel, IDisposable
    {
        /// <summary>
        /// A value indicating the signal strength associated with a usb wireless adapter.
        /// </summary>
        private double signalStrength;
     
        /// <summary>
        /// Created lazily by Worker; the same instance is used for starting and cancelling.
        /// </summary>
        private BackgroundWorker worker;
        private BackgroundWorker Worker
        {
            get
            {
                if (worker == null)
                {
                    worker = new BackgroundWorker() {
                        WorkerSupportsCancellation = true
                    };
                }
                return worker;
            }
        }
        /// <summary>
        /// The loop's only stop condition; CancelAsync in Dispose sets CancellationPending, which
        /// the loop does not read.
        /// </summary>
        private bool CancelRefresh { get; set; }

        /// <summary>
        /// Gets or sets the adapter manager.
        /// </summary>
        private IAdapterManager AdapterManager { get; set; }

        /// <summary>
        /// Gets or sets the usb wireless adapter.
        /// </summary>
        public IUwaAdapter Adapter { get; protected set; }

        public double SignalStrength
        {
            get
            {
                return signalStrength;
            }
            protected set
            {
                // Exact double comparison: only a reading that differs raises PropertyChanged, and
                // the event fires on the worker thread.
                if (signalStrength != value)
                {
                    signalStrength = value;
                    base.RaisePropertyChanged(() => this.SignalStrength);
                }
            }
        }

        #region Constructors
        /// <summary>
        /// Uses the adapter manager singleton.
        /// </summary>
        public SignalStrengthViewModel(IUwaAdapter adapter)
            : this(adapter, Domains.Adapter.AdapterManager.Instance)
        {
        }
        public SignalStrengthViewModel(IUwaAdapter adapter, IAdapterManager adapterManager)
        {
            if (adapterManager == null)
            {
                throw new ArgumentNullException(nameof(adapterManager));
            }
            if (adapter == null)
            {
                throw new ArgumentNullException(nameof(adapter));
            }
            #region data validation
            // None
            #endregion

            AdapterManager = adapterManager;
            Adapter = adapter;
            // Starts polling inside the constructor, so the first reading is requested before any
            // caller can subscribe.
            ContinuoslyRefreshSignalStrength();
        }
        #endregion

        public void Dispose()
        {
            CancelRefresh = true;
            if (Worker.IsBusy && !Worker.CancellationPending)
            {
                Worker.CancelAsync();
            }
        }

        private void ContinuoslyRefreshSignalStrength()
        {
            // The handler runs on a thread-pool thread and refreshes at once, then every 1.5
            // seconds until CancelRefresh is true.
            Worker.DoWork += (sender, e) => {
                while (!CancelRefresh)
                {
                    RefreshSignalStrength();
                    System.Threading.Thread.Sleep(1500);
                }
            };
            Worker.RunWorkerAsync();
        }

        private void RefreshSignalStrength()
        {
            SignalStrength = AdapterManager.GetSignalStrength(Adapter);
        }
    }
}
