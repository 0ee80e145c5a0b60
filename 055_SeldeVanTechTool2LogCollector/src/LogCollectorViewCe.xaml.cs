/*
 * Backs a second log collector window with the same administrator check and the same open and
 * clean-up buttons. It adds a collect action that gathers logs from many sources into the log
 * folder and compresses it. Collecting asks for an archive name on a worker thread, which hands
 * the name back through a static field. It checks the name, lists tasks, and stops the Baf
 * service, which also kills Tech Tool. Then it runs every copy step, compresses the folder last,
 * and restarts the service. If any step fails, the service is restarted before the error reaches
 * the handler's catch block, which logs and shows it.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Security.Principal;
using System.ServiceProcess;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Navigation;
using Microsoft.VisualBasic;
using SeldeVan.TechTool2.LogCollector.Core.Helper;
using SeldeVan.TechTool2.LogCollector.Core.Properties;
using SeldeVan.TechTool2.LogCollector.ViewModel;

namespace SeldeVan.TechTool2.LogCollector
{
    /// <summary>
    /// Interaction logic for LogCollectorViewCe.xaml
    /// </summary>
    public partial class LogCollectorViewCe
	{
		/// <summary>
		/// Shared between the input-box thread, which writes it, and the UI thread, which reads it
		/// after that thread ends. Because it is static, it keeps the last name entered.
		/// </summary>
		private static string _compressedFileName = string.Empty;

		public LogCollectorViewCe()
        {
            this.InitializeComponent();
			bool isElevated;
			WindowsIdentity identity = WindowsIdentity.GetCurrent();
			WindowsPrincipal principal = new WindowsPrincipal(identity);
			isElevated = principal.IsInRole(WindowsBuiltInRole.Administrator);

			// Shutdown is only queued here, so construction still finishes.
			if (!isElevated)
			{
				MessageBox.Show(string.Format("You must be logged with an administrator user to access this application"), "Information", MessageBoxButton.OK, MessageBoxImage.Information);
				Application.Current.Shutdown();
			}
        }

		/// <summary>
		/// Runs the default constructor's setup first, then sets the given view model as the data
		/// context.
		/// </summary>
		public LogCollectorViewCe(IMainViewModel viewModel) : this()
		{
			if (viewModel == null)
			{
				throw new ArgumentNullException("viewModel");
			}

			this.DataContext = viewModel;
		}

		/// <summary>
		/// Returns true once Tech Tool has been killed and the service stopped. This also happens
		/// with no prompt if the service was already stopped. A declined prompt or a stop timeout
		/// returns false. Other exceptions reach the caller.
		/// </summary>
		private bool StopServiceBaf()
		{
			var returnValue = true;

			ServiceControllerStatus serviceStatus;
			using (ServiceController serviceController = new ServiceController(Settings.Default.BafServiceName))
			{
				LogCollectorHelper.IsServiceStopped = true;
				serviceStatus = serviceController.Status;
			}

			if (serviceStatus != ServiceControllerStatus.Stopped)
			{
				returnValue = MessageBox.Show(
					string.Format("Service Baf must be stopped before proceed this operation!{0}Tech Tool will be closed!{0}Stop service Baf?", Environment.NewLine),
					"Confirmation",
					MessageBoxButton.YesNo,
					MessageBoxImage.Question,
					MessageBoxResult.No) == MessageBoxResult.Yes;
				LogCollectorHelper.IsServiceStopped = false;
			}

			if (returnValue)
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
		/// Swallows and reports every exception, so the result is only a success flag.
		/// </summary>
		private bool StartServiceBaf()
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

		private static void GetCompressedFileName()
		{
			// The suggested name is "AllLogFiles" followed by the current time as
			// _MMddyyyy_HHmmss, so it has only letters, digits and underscores and passes the
			// check below. Cancelling the dialog returns an empty string.
			var InputBox =Interaction.InputBox("If you want to change the name of the Zip file, type the new name in the input box, otherwise press Ok!", "All log files ZIP name", string.Format("AllLogFiles{0}", string.Format("{0:_MMddyyyy_HHmmss}", DateTime.Now)));
			_compressedFileName = InputBox;
		}

		private void Hyperlink_RequestNavigate(object sender, RequestNavigateEventArgs e)
		{
			Process.Start(new ProcessStartInfo(e.Uri.AbsoluteUri));
			e.Handled = true;
		}

		private void ButtonLogFolderClick(object sender, RoutedEventArgs e)
		{
			try
			{
				this.Cursor = Cursors.Wait;
				if (!Directory.Exists(LogCollectorHelper.LogPath))
				{
					// Creating the folder first means Explorer always gets a path that exists.
					Directory.CreateDirectory(LogCollectorHelper.LogPath);
				}

				Process.Start("explorer.exe", LogCollectorHelper.LogPath);
			}
			finally
			{
				this.Cursor = null;
			}
		}

		private void ButtonCollectAllLogFilesClick(object sender, RoutedEventArgs e)
		{
			try
			{
				this.Cursor = Cursors.Wait;
				ThreadStart work = GetCompressedFileName;
				Thread thread = new Thread(work);
				thread.Start();

				// The UI thread waits here until the input-box thread ends, so _compressedFileName
				// has been written before it is read.
				do
				{
				} while (thread.IsAlive);
				
				// \W matches any character that isn't a letter, digit or underscore. A name like
				// "my logs" fails because of its space, while "AllLogFiles_2" passes.
				var rgx = new Regex(@"\W");
				Match match = rgx.Match(_compressedFileName);
				// An empty name, which is what a cancelled dialog gives, ends the handler with no
				// message.
				if (string.IsNullOrEmpty(_compressedFileName))
				{
					return;
				}
				else
				{
					if (match.Success)
					{
						MessageBox.Show(string.Format("File name just accept alphanumeric & underscore values."), "Information", MessageBoxButton.OK, MessageBoxImage.Information);

						return;
					}
					
				}

				this.Cursor = Cursors.Wait;
				this.UpdateLayout();

				// Runs before StopServiceBaf kills Tech Tool and stops the service, so it sees the
				// processes as they were.
				LogCollectorHelper.GetTaskList();

				if (StopServiceBaf())
				{
					try
					{
					LogCollectorHelper.CopyVCadsLogsToLogPath();
					LogCollectorHelper.CopyApciPlusToLogPath();
					LogCollectorHelper.CopyGradeXToLogPath();
					LogCollectorHelper.CopyClupConsoleToLogPath();
					LogCollectorHelper.CopyClupAgentToLogPath();
					LogCollectorHelper.CopyFidoAgentToLogPath();
					LogCollectorHelper.CopyInstalledVersionsToLogPath();
					LogCollectorHelper.CopyTechToolInstallerToLogPath();
					LogCollectorHelper.CopyTechToolInstallerTempToLogPath();
					LogCollectorHelper.GetCommonFilesLogs();
					LogCollectorHelper.GetTechToolFolderLogs();
					LogCollectorHelper.GetClupLog();
					LogCollectorHelper.GetFidoLog();
					LogCollectorHelper.GetDiagnosticCommunicationLog();
					LogCollectorHelper.CopyVocom2ToLogPath();
					LogCollectorHelper.WriteEventViewer();
					// Compression comes last so the archive holds everything the steps above
					// copied or wrote into LogPath.
					LogCollectorHelper.Compress(LogCollectorHelper.LogPath, _compressedFileName);
					}
					catch
					{
						// Restarts the service before rethrowing, so a failed step doesn't leave
						// Baf stopped. The outer catch logs and reports the error.
						StartServiceBaf();
						throw;
					}

					// The confirmation appears only when the restart succeeds. Otherwise
					// StartServiceBaf has already shown the failure.
					if (StartServiceBaf())
					{
						MessageBox.Show(string.Format("Log files collected."), "Information", MessageBoxButton.OK, MessageBoxImage.Information);
					}
				}

				return;
			}
			catch (Exception ex)
			{
				LogCollectorHelper.LogMessageToFile("LogCollectorViewCE.ButtonCollectAllLogFilesClick", ex);
				MessageBox.Show(string.Format("Error Collecting all logs. {0}{1}", Environment.NewLine, ex.Message), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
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
				// The dialog defaults to No, so deletion needs an explicit Yes.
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
							// Restarts the service before rethrowing a failed deletion to the
							// outer catch.
							StartServiceBaf();
							throw;
						}
						if (StartServiceBaf())
						{
							MessageBox.Show(string.Format("Log files deleted."), "Information", MessageBoxButton.OK, MessageBoxImage.Information);
						}
					}
				}

				return;
			}
			catch (Exception ex)
			{
				LogCollectorHelper.LogMessageToFile("LogCollectorViewCE.ButtonCleanUpLogFilesClick", ex);
				MessageBox.Show(string.Format("Error Cleaning logs. {0}{1}", Environment.NewLine, ex.Message), "Error", MessageBoxButton.OK, MessageBoxImage.Error);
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

			// The same wheel delta is raised as a MouseWheel event on the parent, so an enclosing
			// scroll container scrolls instead.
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
