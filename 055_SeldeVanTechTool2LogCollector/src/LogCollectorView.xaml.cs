/*
 * Backs the log collector window: it checks on startup that the user is an administrator, and it
 * handles the buttons that open or empty the log folder. Emptying the folder runs in a fixed
 * order: confirm with the user, stop the Baf service (which also closes Tech Tool), delete the
 * files, then start the service again. The two private static helpers report success as a bool, so
 * a failed stop skips the deletion. When a MainViewModel is the data context, closing the first
 * application window disposes it.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.ServiceProcess;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using SeldeVan.TechTool2.LogCollector.Core.Helper;
using SeldeVan.TechTool2.LogCollector.Core.Properties;
using SeldeVan.TechTool2.LogCollector.ViewModel;

namespace SeldeVan.TechTool2.LogCollector
{
    /// <summary>
    /// Interaction logic for LogCollectorView.xaml
    /// </summary>
    public partial class LogCollectorView
    {
        /// <summary>
        /// Passes false as the tag, so this overload and the one taking a tag run the same setup.
        /// </summary>
        public LogCollectorView() : this(false)
        {
        }

        public LogCollectorView(object tag)
        {
            this.InitializeComponent();
            this.Tag = tag;

            // If nothing set a data context during InitializeComponent, the view binds to itself.
            // Otherwise it must be a MainViewModel, or the casts below throw.
            if (this.DataContext == null)
            {
                this.DataContext = this;
            }
            else
            {
                ((MainViewModel)this.DataContext).CurrentWindow = Application.Current.Windows[0];
                ((MainViewModel)this.DataContext).CurrentWindow.Closing += this.LogCollectorView_Closing;
            }

            bool isElevated;
            WindowsIdentity identity = WindowsIdentity.GetCurrent();
            WindowsPrincipal principal = new WindowsPrincipal(identity);
            isElevated = principal.IsInRole(WindowsBuiltInRole.Administrator);

            // Shutdown is only queued here, so the rest of the constructor still runs.
            if (!isElevated)
            {
                MessageBox.Show(string.Format("You must be logged with an administrator user to access this application"), "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                Application.Current.Shutdown();
            }

			this.Loaded += LogCollectorViewLoaded;
		}

		/// <summary>
		/// Runs the full setup through the default constructor first, then replaces whatever data
		/// context was chosen there.
		/// </summary>
		public LogCollectorView(IMainViewModel viewModel) : this()
		{
			if (viewModel == null)
			{
				throw new ArgumentNullException("viewModel");
			}

			this.DataContext = viewModel;
		}

		/// <summary>
		/// Returns true only after Tech Tool has been killed and the service stopped. This also
		/// happens when the service was already stopped, because no prompt is shown then. A
		/// declined prompt returns false. A stop timeout is logged, shown and returns false. Any
		/// other exception reaches the caller.
		/// </summary>
		private static bool StopServiceBaf()
		{
			bool retVal = true;

			ServiceControllerStatus serviceStatus;
			using (ServiceController serviceController = new ServiceController(Settings.Default.BafServiceName))
			{
				LogCollectorHelper.IsServiceStopped = true;
				serviceStatus = serviceController.Status;
			}

			if (serviceStatus != ServiceControllerStatus.Stopped)
			{
				retVal = MessageBox.Show(string.Format("Service Baf must be stopped before proceed this operation!{0}Tech Tool will be closed!{0}Stop service Baf?", Environment.NewLine), "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes;
				LogCollectorHelper.IsServiceStopped = false;
			}

			if (retVal)
			{
				try
				{
					LogCollectorHelper.KillTechTool();
					LogCollectorHelper.StopService(Settings.Default.BafServiceName);
					return true;
				}
				catch (System.ServiceProcess.TimeoutException ex)
				{
					LogCollectorHelper.LogMessageToFile("LogCollector", ex);
					MessageBox.Show(string.Format("{0} was not able to be stopped. {1} {2}", Settings.Default.BafServiceName, Environment.NewLine, ex.Message));
				}
			}

			return false;
		}

		/// <summary>
		/// Catches every exception, logs it and shows it, so callers only need to check the
		/// returned bool.
		/// </summary>
		private static bool StartServiceBaf()
		{
			try
			{
				LogCollectorHelper.StartService(Settings.Default.BafServiceName);
				return true;
			}
			catch (Exception ex)
			{
				LogCollectorHelper.LogMessageToFile("LogCollector", ex);
				MessageBox.Show(string.Format("{0} was not able to be started. {1} {2}", Settings.Default.BafServiceName, Environment.NewLine, ex.Message));
			}

			return false;
		}

		private void LogCollectorViewLoaded(object sender, RoutedEventArgs e)
		{
		}

		private void LogCollectorView_Closing(object sender, CancelEventArgs e)
        {
            ((MainViewModel)this.DataContext).Dispose();
        }

        private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            // Opens the URI with its default shell handler. Setting Handled stops the hyperlink
            // from also trying to navigate on its own.
            Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
            e.Handled = true;
        }

        private void ButtonLogFolderClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Wait;
                // Creating the folder first means Explorer always gets a path that exists, even
                // before any log has been written.
                if (!Directory.Exists(LogCollectorHelper.LogPath))
                {
                    Directory.CreateDirectory(LogCollectorHelper.LogPath);
                }

                Process.Start("explorer.exe", LogCollectorHelper.LogPath);
            }
            finally
            {
                this.Cursor = null;
            }
        }

        private void ButtonCleanUpLogFilesClick(object sender, RoutedEventArgs e)
        {
            try
            {
                this.Cursor = Cursors.Wait;
                // The dialog defaults to No, so pressing Enter cancels the deletion.
                if (MessageBox.Show(string.Format("All Log files in {0} will be DELETED! Confirm?", LogCollectorHelper.LogPath), "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                {
                    if (StopServiceBaf())
                    {
                        try
                        {
                            LogCollectorHelper.CleanUpAllLogFiles();
                        }
                        catch
                        {
                            // Tries to restart the service before rethrowing, so a failed deletion
                            // doesn't leave Baf stopped. The outer catch then reports the error.
                            StartServiceBaf();
                            throw;
                        }
                        // The success message appears only if the service restarted. If the
                        // restart fails, StartServiceBaf shows its own error instead.
                        if (StartServiceBaf())
                        {
                            MessageBox.Show(string.Format("Log files deleted."), "Information", MessageBoxButton.OK, MessageBoxImage.Information);
                        }
                    }
                }

				// Returning inside the try still runs the finally block, so the wait cursor is
				// always cleared.
				return;
            }
            catch (Exception ex)
            {
                MessageBox.Show(string.Format("Error Cleaning logs. {0}{1}", Environment.NewLine, ex.Message), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
                LogCollectorHelper.LogMessageToFile("LogCollectorView.ButtonCleanUpLogFilesClick", ex);
            }
            finally
            {
                this.Cursor = null;
            }
        }

        private void ListView_PreviewMouseWheel(object sender, MouseWheelEventArgs e)
        {
            if (e.Handled)
            {
                return;
            }

            // Marking the event handled stops the ListView from scrolling itself.
            e.Handled = true;

            // The same wheel delta is raised as a bubbling MouseWheel event on the parent, so an
            // outer scroll container scrolls instead of the list.
            MouseWheelEventArgs eventArg = new MouseWheelEventArgs(e.MouseDevice, e.Timestamp, e.Delta)
            {
                RoutedEvent = MouseWheelEvent,
                Source = sender
            };
            UIElement parent = ((Control)sender).Parent as UIElement;

            if (parent != null)
            {
                parent.RaiseEvent(eventArg);
            }
        }
    }
}
