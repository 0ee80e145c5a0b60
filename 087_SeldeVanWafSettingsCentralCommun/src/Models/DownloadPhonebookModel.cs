/*
 * Runs the phonebook download on a BackgroundWorker and mirrors its course in observable
 * properties: each reported step sets a message and a progress value, and completion marks the
 * download finished, then either shows an error message or marks success and raises
 * DownloadSuccessful. The work itself is done by the DialUpManager singleton, which receives the
 * worker. Each setter raises a change only when the value differs, so views update only on real
 * changes.
 */
using System;
using System.ComponentModel;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Entities;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Resources;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.Models
{
    internal class DownloadPhonebookModel : NotifyPropertyChanged, IDownloadPhonebookModel
    {
        #region Fields
        private string message;
        private double progress;
        private bool isDownloadFinished;
        private bool isDownloadSuccessful;
        #endregion Fields

        #region Events
        public event EventHandler DownloadSuccessful;
        #endregion Events

        #region Properties
        public string Message
        {
            get
            {
                return message;
            }
            protected set
            {
                if (message != value)
                {
                    message = value;
                    RaisePropertyChanged(() => this.Message);
                }
            }
        }

        public double Progress
        {
            get
            {
                return progress;
            }
            protected set
            {
                if (progress != value)
                {
                    progress = value;
                    RaisePropertyChanged(() => this.Progress);
                }
            }
        }

        public bool IsDownloadFinished
        {
            get
            {
                return isDownloadFinished;
            }
            protected set
            {
                if (isDownloadFinished != value)
                {
                    isDownloadFinished = value;
                    RaisePropertyChanged(() => this.IsDownloadFinished);
                }
            }
        }

        public bool IsDownloadSuccessful
        {
            get
            {
                return isDownloadSuccessful;
            }
            protected set
            {
                if (isDownloadSuccessful != value)
                {
                    isDownloadSuccessful = value;
                    RaisePropertyChanged(() => this.IsDownloadSuccessful);
                }
            }
        }
        #endregion Properties

        #region IDownloadPhonebookModel Members
        /// <summary>
        /// Each call starts a new worker; BackgroundWorker raises ProgressChanged and
        /// RunWorkerCompleted through the synchronization context of the thread calling
        /// RunWorkerAsync, so when started from the UI thread the handlers can set bound properties
        /// directly.
        /// </summary>
        public void Download()
        {
            var worker = new BackgroundWorker()
            {
                WorkerReportsProgress = true
            };
            worker.DoWork += (sender, e) => DialUpManager.SingletonInstance.CheckForNewDialupNetworkConnection(worker);
            worker.ProgressChanged += OnProgressChanged;
            worker.RunWorkerCompleted += OnRunWorkerCompleted;
            worker.RunWorkerAsync();
        }
        #endregion IDownloadPhonebookModel Members

        #region EventHandling
        private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
        {
            // Steps 1 to 3 choose a message; any other value leaves the message unchanged but
            // still sets Progress.
            switch (e.ProgressPercentage)
            {
                case 1:
                    Message = Texts.msgDownloadProgress1;
                    break;
                case 2:
                    Message = Texts.msgDownloadProgress2;
                    break;
                case 3:
                    Message = Texts.msgDownloadProgress3;
                    break;
            }
            // Progress is the step times 33, so step 2 gives 66 and step 3 gives 99, not 100.
            Progress = (e.ProgressPercentage * 33);
        }

        private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
        {
            // An exception thrown in DoWork arrives here as e.Error instead of being thrown, so
            // this check is the only failure path; progress resets to 0 either way.
            Progress = 0;
            IsDownloadFinished = true;
            if (e.Error != null)
            {
                Message = Texts.msgDownloadProgress99;
                IsDownloadSuccessful = false;
                return;
            }
            // On success the last progress message stays shown.
            IsDownloadSuccessful = true;
            RaiseDownloadSuccessful();
        }

        private void RaiseDownloadSuccessful()
        {
            // With no subscribers the event is skipped.
            if (DownloadSuccessful != null)
            {
                DownloadSuccessful(this, new EventArgs());
            }
        }
        #endregion EventHandling
    }
}
