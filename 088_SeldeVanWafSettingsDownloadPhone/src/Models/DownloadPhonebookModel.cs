/*
 * Runs the phonebook download on a BackgroundWorker and exposes its state as change-notifying
 * properties for binding. Download hands the worker to
 * DialUpManager.SingletonInstance.CheckForNewDialupNetworkConnection, and reported steps 1 to 3
 * become a message and a percentage. On completion the model marks itself finished, then either
 * sets a failure message or raises DownloadSuccessful.
 */
using System;
using System.ComponentModel;
using SeldeVan.Baf.Ui.Common;
using SeldeVan.Waf.Settings.DownloadPhonebook.Entities;
using SeldeVan.Waf.Settings.DownloadPhonebook.Resources;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Models
{
	class DownloadPhonebookModel : NotifyPropertyChanged, IDownloadPhonebookModel
	{
		#region Properties

		public event EventHandler DownloadSuccessful;


		private string message;

		public string Message
		{
			get { return message; }

			protected set
			{
				// Notifies only on an actual change, so setting the same text twice raises
				// PropertyChanged once.
				if (this.message != value)
				{
					this.message = value;
					this.RaisePropertyChanged(() => this.Message);
				}
			}
		}

		private double progress;

		public double Progress
		{
			get { return progress; }

			protected set
			{
				if (this.progress != value)
				{
					this.progress = value;
					this.RaisePropertyChanged(() => this.Progress);
				}
			}
		}

		private bool isDownloadFinished;

		public bool IsDownloadFinished
		{
			get { return isDownloadFinished; }

			protected set
			{
				if (this.isDownloadFinished != value)
				{
					this.isDownloadFinished = value;
					this.RaisePropertyChanged(() => this.IsDownloadFinished);
				}
			}
		}

		private bool isDownloadSuccessful;

		public bool IsDownloadSuccessful
		{
			get { return isDownloadSuccessful; }

			protected set
			{
				if (this.isDownloadSuccessful != value)
				{
					this.isDownloadSuccessful = value;
					this.RaisePropertyChanged(() => this.IsDownloadSuccessful);
				}
			}
		}

		#endregion

		#region Methods

		/// <summary>
		/// Starts the download.
		/// </summary>
		public void Download()
		{
			BackgroundWorker bw = new BackgroundWorker();
			bw.WorkerReportsProgress = true;
			// The work delegate runs on a pool thread; ProgressChanged and RunWorkerCompleted are
			// raised back on the context that called RunWorkerAsync, such as the UI thread.
			bw.DoWork += (sender, e) =>
			{
                DialUpManager.SingletonInstance.CheckForNewDialupNetworkConnection(bw);
			};
			bw.ProgressChanged += OnProgressChanged;
			bw.RunWorkerCompleted += OnRunWorkerCompleted;
			bw.RunWorkerAsync();
		}

		#endregion

		#region Private Event Handlers

		private void OnProgressChanged(object sender, ProgressChangedEventArgs e)
		{
			switch (e.ProgressPercentage)
			{
				case 1:
					{
						this.Message = Texts.msgDownloadProgress1;
					} break;
				case 2:
					{
						this.Message = Texts.msgDownloadProgress2;
					} break;
				case 3:
					{
						this.Message = Texts.msgDownloadProgress3;
					} break;
			}

			// Step 3 gives 99, not 100; a step outside 1 to 3 keeps the old message but still
			// scales, so step 4 gives 132.
			this.Progress = e.ProgressPercentage * 33;
		}

		private void OnRunWorkerCompleted(object sender, RunWorkerCompletedEventArgs e)
		{
			// Progress goes back to 0 whether or not the work failed.
			Progress = 0;
			IsDownloadFinished = true;
			// A failed download raises no event; only IsDownloadSuccessful and the message report
			// it.
			if (e.Error != null)
			{
				this.Message = Texts.msgDownloadProgress99;
				IsDownloadSuccessful = false;
			}
			else
			{
				IsDownloadSuccessful = true;

				RaiseDownloadSuccessful();
			}
		}

		#endregion

		#region Private Event Raising

		private void RaiseDownloadSuccessful()
		{
			if (this.DownloadSuccessful != null)
			{
				DownloadSuccessful(this, new EventArgs());
			}
		}


		#endregion
	}
}
