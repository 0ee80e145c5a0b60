using System;
using System.ComponentModel;
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.Settings.DownloadPhonebook.Models;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.ViewModels
{
	/// <summary>
	/// Main view model
	/// </summary>
	internal class DownloadPhonebookViewModel : NotifyPropertyChanged, IDownloadPhonebookViewModel
	{
		#region Properties

		/// <summary>
		/// Gets or sets the model.
		/// </summary>
		protected IDownloadPhonebookModel Model { get; set; }

		/// <summary>
		/// Occurs when the download has finished successfully.
		/// </summary>
		public event EventHandler DownloadSuccessful;

		/// <summary>
		/// Gets the message that shows the current download state.
		/// </summary>
		public string Message
		{
			get
			{
				return Model.Message;
			}
		}

		/// <summary>
		/// Gets the current value of the progress
		/// </summary>
		public double Progress
		{
			get
			{
				return Model.Progress;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the download has finished.
		/// </summary>
		public bool IsDownloadFinished
		{
			get
			{
				return Model.IsDownloadFinished;
			}
		}

		/// <summary>
		/// Gets a value indicating whether the download was successful.
		/// </summary>
		public bool IsDownloadSuccessful
		{
			get
			{
				return Model.IsDownloadSuccessful;
			}
		}

		private DelegateCommand startDownloadCommand;

		/// <summary>
		/// Gets the command that starts the download 
		/// </summary>
		public ICommand StartDownloadCommand
		{
			get
			{
				if (startDownloadCommand == null)
				{
					startDownloadCommand = new DelegateCommand(StartDownload);
				}

				return startDownloadCommand;
			}
		}

		#endregion

		#region Constructors

		/// <summary>
		/// Initializes a new instance of the DownloadPhonebookViewModel class.
		/// </summary>
		public DownloadPhonebookViewModel()
			: this(new DownloadPhonebookModel())
		{
		}

		/// <summary>
		/// Initializes a new instance of the DownloadPhonebookViewModel class.
		/// </summary>
		/// <param name="model">Instance of <see cref="IDownloadPhonebookModel"/></param>
		public DownloadPhonebookViewModel(IDownloadPhonebookModel model)
		{
			if (model == null) throw new ArgumentNullException("model");

			Model = model;
			Model.DownloadSuccessful += OnDownloadSuccessful;

			if (Model is INotifyPropertyChanged)
			{
				((INotifyPropertyChanged)Model).PropertyChanged += (sender, e) => RaisePropertyChanged(e.PropertyName);
			}
		}
		#endregion
		#region Methods

		/// <summary>
		/// Starts download
		/// </summary>
		public void StartDownload()
		{
			Model.Download();
		}

		#endregion

		#region Private Event Handling

		private void OnDownloadSuccessful(object sender, EventArgs e)
		{
			RaiseDownloadSuccessful();
		}

		#endregion

		#region Private Event Raising

		private void RaiseDownloadSuccessful()
		{
			if (DownloadSuccessful != null)
			{
				DownloadSuccessful(this, new EventArgs());
			}
		}

		#endregion
	}
}
