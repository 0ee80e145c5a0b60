/*
 * View model for the phonebook download that passes the model's state straight through: each
 * property reads the model, model property changes are raised again under the same names, and the
 * model's success event is forwarded with this view model as sender. StartDownloadCommand and
 * StartDownload both start the model's download.
 */
using System;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Models;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.ViewModels
{
    internal class DownloadPhonebookViewModel : NotifyPropertyChanged, IDownloadPhonebookViewModel
    {
        #region Fields
        private DelegateCommand startDownloadCommand;
        #endregion Fields

        #region Properties
        protected IDownloadPhonebookModel Model { get; set; }
        #endregion Properties

        #region Events
        public event EventHandler DownloadSuccessful;
        #endregion Events

        #region Constructors & Destructor
        /// <summary>
        /// Without an injected model, a new DownloadPhonebookModel is used.
        /// </summary>
        public DownloadPhonebookViewModel()
            : this(new DownloadPhonebookModel())
        {
        }

        public DownloadPhonebookViewModel(IDownloadPhonebookModel model)
        {
            // A null model is rejected at once instead of failing on first use.
            if (model == null)
            {
                throw new ArgumentNullException("model");
            }
            Model = model;

            Model.DownloadSuccessful += OnDownloadSuccessful;

            // Forwarding works because this class's properties share the model's names; a model
            // without INotifyPropertyChanged is still accepted, but views then see no updates.
            if (Model is INotifyPropertyChanged)
            {
                ((INotifyPropertyChanged)Model).PropertyChanged += (sender, e) => base.RaisePropertyChanged(e.PropertyName);
            }
        }
        #endregion Constructors & Destructor

        #region IDownloadPhonebookViewModel Members
        public string Message
        {
            get
            {
                return Model.Message;
            }
        }

        public double Progress
        {
            get
            {
                return Model.Progress;
            }
        }

        public bool IsDownloadFinished
        {
            get
            {
                return Model.IsDownloadFinished;
            }
        }

        public bool IsDownloadSuccessful
        {
            get
            {
                return Model.IsDownloadSuccessful;
            }
        }

        public ICommand StartDownloadCommand
        {
            get
            {
                // Created once on first read, so bindings always get the same command.
                if (startDownloadCommand == null)
                {
                    startDownloadCommand = new DelegateCommand(StartDownload);
                }
                return startDownloadCommand;
            }
        }

        public void StartDownload()
        {
            Model.Download();
        }
        #endregion IDownloadPhonebookViewModel Members

        #region EventHandling
        private void OnDownloadSuccessful(object sender, EventArgs e)
        {
            RaiseDownloadSuccessful();
        }

        /// <summary>
        /// Raised with this view model as sender rather than the model, and skipped when nothing
        /// has subscribed.
        /// </summary>
        private void RaiseDownloadSuccessful()
        {
            if (DownloadSuccessful != null)
            {
                DownloadSuccessful(this, new EventArgs());
            }
        }
        #endregion EventHandling
    }
}
