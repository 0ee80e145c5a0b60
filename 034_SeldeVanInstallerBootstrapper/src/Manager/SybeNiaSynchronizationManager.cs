/*
 * Runs an external synchronization program: its exe and config are moved from a source folder into
 * a destination folder, started there as a hidden child process on a worker thread, and watched
 * until the process exits or the wait times out. The exit code is mapped to a
 * SybeNiaSyncStatusCode and reported as a SybeNiaSyncSuccessful or SybeNiaSyncFailed
 * property-changed event. The file names and destination folder saved by Start, plus the running
 * thread and process, are shared with CancelSync and with the cleanup that deletes the moved files
 * after the run, on failure or on cancel.
 */
using System;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Threading;
using log4net;
using SeldeVan.Installer.HelperClasses.Enums;
using SeldeVan.Installer.HelperClasses.Interface;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
	public class SybeNiaSynchronizationManager : ManagerBase, ISybeNiaSynchronizationManager
	{
		#region Fields

		/// <summary>
		/// Applied separately to the process exit and to each of the two end-of-stream waits, so a
		/// run can wait up to 3 × 120 s = 6 minutes in the worst case.
		/// </summary>
		private const int WaitTimeoutMilliSeconds = 120000;//2 Minutes, wait until welvolioSync returns

		private static readonly ILog Log = LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

		private readonly object lockObject = new object();
		/// <summary>
		/// Serializes cleanup, which can run on the worker thread and from CancelSync at the same
		/// time.
		/// </summary>
		private readonly object welvolioSyncDeleteLock = new object();

		private Process syncProcess;
		private Thread welvolioSyncThread;

        private string exeFileName;
        private string configFileName;
        private string filePathSourceForDelete;

        #endregion Fields

        #region Methods
        public void Start(string userName, 
						  Process process, 
						  string exeFile, 
						  string configFile, 
						  string filePathSource, 
						  string filePathDest, 
						  string bafServiceName, 
						  int bafStartWaitTimeout,
						  string serializedCookie,
						  string cookieUrl,
						  AuthenticationMethod authenticationMethod)
		{
			exeFileName = exeFile;
			configFileName = configFile;
			// Cleanup works on the destination folder, because that is where the moved copies are.
			filePathSourceForDelete = filePathDest;

			// If the move fails, nothing is started and only SybeNiaSyncFailed is raised.
			if (MoveWelvolioSyncFile(exeFileName, configFileName, filePathSource, filePathDest))
			{
                Log.Info("[LR] Downloading user profiles and partner setting");

				string exeFilePath = filePathDest + "\\" + exeFile;

				Log.Info("[*****] exeFilePath: " + exeFilePath);
				Log.Info(string.Format("[*****] userName {0}, process {1}, exeFilePath {2}, bafServiceName {3}, bafStartWaitTimeout {4}, serializedCookie {5}, cookieUrl {6}, authenticationMethod {7}"
					, userName, process, exeFilePath, bafServiceName, bafStartWaitTimeout, "***", cookieUrl, authenticationMethod));
				// Start returns right after launching the thread; results arrive only as
				// property-changed events.
				welvolioSyncThread = new Thread(
					() => StartWelvolioSync(
						userName,
						process,
						exeFilePath,
						bafServiceName,
						bafStartWaitTimeout,
						serializedCookie,
						cookieUrl,
						authenticationMethod
					)
				);
				welvolioSyncThread.Start();
			}
			else
			{
                Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
				Log.Error("Synchronization failed while trying to move Welvolio Synchronization exe file to its correct location.");
				RaisePropertyChanged("SybeNiaSyncFailed");
			}
		}

		/// <summary>
		/// Aborts the worker, kills the process if it is still running, raises SybeNiaSyncCanceled
		/// and deletes the moved files; any exception is only logged.
		/// </summary>
		public virtual void CancelSync()
		{
			try
			{
				if (welvolioSyncThread != null)
				{
					welvolioSyncThread.Abort();
				}

				if (syncProcess != null && !syncProcess.HasExited)
				{
					syncProcess.Kill();
				}

				Log.Debug("Welvolio Synchronization is canceled (requested).");
				RaisePropertyChanged("SybeNiaSyncCanceled");
				DeleteWelvolioSyncFiles(exeFileName, configFileName, filePathSourceForDelete);
			}
			catch (Exception exception)
			{
				Log.Error(exception);
			}
		}

		private void StartWelvolioSync(string userName, Process process, string completeFilePath, string bafServiceName, int bafStartWaitTimeout, string serializedCookie, string cookieUrl, AuthenticationMethod authenticationMethod)
		{
			try
			{
				if(File.Exists(completeFilePath))
				{
					// Arguments are user name, service name, wait timeout, cookie, cookie URL and
					// authentication method; the number and the enum are not quoted, e.g. user a
					// b, service svc and timeout 30 give "a b" "svc" 30 followed by the rest.
					var completeArguments = QuoteArgument(userName) + " " + QuoteArgument(bafServiceName) + " " + bafStartWaitTimeout + " " + QuoteArgument(serializedCookie) + " " + QuoteArgument(cookieUrl) + " " + authenticationMethod;
					// The caller's Process object is reused, so CancelSync and cleanup can reach
					// it through syncProcess.
					syncProcess = process;
                    var startInfo = new ProcessStartInfo(completeFilePath, completeArguments);
					syncProcess.StartInfo = startInfo;
					syncProcess.StartInfo.CreateNoWindow = true;
					syncProcess.StartInfo.WindowStyle = ProcessWindowStyle.Hidden;
					// UseShellExecute must be false for the output and error streams to be
					// redirected.
					syncProcess.StartInfo.UseShellExecute = false;
					syncProcess.StartInfo.RedirectStandardOutput = true;
					syncProcess.StartInfo.RedirectStandardError = true;

						ProcessMessageHandler();
				}
				else
				{
                    Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
                    Log.Error(new FileNotFoundException("WelvolioSynchronization exe missing in path " + completeFilePath));
					RaisePropertyChanged("SybeNiaSyncFailed");
				}
			}
			catch (ThreadAbortException)
			{
				// Caused by CancelSync aborting the thread; CancelSync itself reports the cancel
				// and deletes the files, so nothing more is done here.
				Log.Debug("Welvolio Synchronization thread aborted.");
			}
			catch (Exception exception)
			{
                Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
			    Log.Error(exception);
				RaisePropertyChanged("SybeNiaSyncFailed");
				DeleteWelvolioSyncFiles(exeFileName, configFileName, filePathSourceForDelete);
				return;
			}
		}

		/// <summary>
		/// Quotes one argument so the usual Windows command-line parsing reads it back unchanged:
		/// backslashes stay literal unless a quote follows, where they are doubled and one more
		/// escapes the quote. E.g. C:\dir\ becomes "C:\dir\\", a\"b becomes "a\\\"b", and null
		/// becomes "".
		/// </summary>
		private static string QuoteArgument(string argument)
		{
			var builder = new StringBuilder("\"");
			var backslashes = 0;

			foreach (var character in argument ?? string.Empty)
			{
				if (character == '\\')
				{
					backslashes++;
					continue;
				}

				if (character == '"')
				{
					builder.Append('\\', backslashes * 2 + 1);
				}
				else
				{
					builder.Append('\\', backslashes);
				}

				builder.Append(character);
				backslashes = 0;
			}

			// Trailing backslashes are doubled so they do not escape the closing quote.
			builder.Append('\\', backslashes * 2);
			builder.Append('"');

			return builder.ToString();
		}

		private void ProcessMessageHandler()
		{
			using (var outputWaitHandle = new AutoResetEvent(false))
			using (var errorWaitHandle = new AutoResetEvent(false))
			{
				syncProcess.OutputDataReceived += (sender, e) =>
				{
						// A null line marks the end of the stream; Set is guarded because the
						// handle may already be disposed if the wait below timed out and the using
						// block was left.
						if (e.Data == null)
						{
							try
							{
								outputWaitHandle.Set();
							}
							catch
							{
							}
						}
						else
						{
						Log.Info(e.Data);
					}
				};

				syncProcess.ErrorDataReceived += (sender, e) =>
				{
						if (e.Data == null)
						{
							try
							{
								errorWaitHandle.Set();
							}
							catch
							{
							}
						}
						else
						{
						Log.Error(new Exception(e.Data));
					}
				};
				
				// Both handlers are attached before the process starts and before asynchronous
				// reading begins.
				syncProcess.Start();

				syncProcess.BeginOutputReadLine();
				syncProcess.BeginErrorReadLine();

				Log.Info("[****] Before WaitForExit");

					// WaitForExit with a timeout can return before all redirected output is read,
					// so both end-of-stream signals are awaited too; the && short-circuits, so a
					// timed-out exit skips the stream waits.
					if (syncProcess.WaitForExit(WaitTimeoutMilliSeconds) &&
						outputWaitHandle.WaitOne(WaitTimeoutMilliSeconds) &&
						errorWaitHandle.WaitOne(WaitTimeoutMilliSeconds))
					{
						Log.Info("[****] Inside WaitForExit, timeout : " + WaitTimeoutMilliSeconds.ToString());
						var statusCode = ParseData(syncProcess.ExitCode);
						HandlePropertyEvent(statusCode);
					}
					else
					{
                        Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
                        Log.Error(new TimeoutException("WelvolioSyncProcess timed out"));
						RaisePropertyChanged("SybeNiaSyncFailed");
					}

					// Runs on both paths; after a timeout it also kills the still-running process
					// before deleting the files.
					DeleteWelvolioSyncFiles(exeFileName, configFileName, filePathSourceForDelete);

			}
		}

		/// <summary>
		/// Enum.TryParse accepts any numeric string, so an exit code that matches no member still
		/// parses to an unnamed value, which HandlePropertyEvent sends to its default failure
		/// branch.
		/// </summary>
		private SybeNiaSyncStatusCode ParseData(int exitCode)
		{
			lock (lockObject)
			{
				SybeNiaSyncStatusCode result;
				return Enum.TryParse(exitCode.ToString(CultureInfo.InvariantCulture), out result) ? result : SybeNiaSyncStatusCode.SyncUnknownStatus;
			}
		}

		/// <summary>
		/// Moves the exe first, then the config, and deletes existing copies at the destination
		/// first because File.Move throws when the target exists. A missing exe returns false with
		/// nothing moved; a missing config returns false with the exe already moved; any exception
		/// is logged and returns false.
		/// </summary>
		private bool MoveWelvolioSyncFile(string exeFile, string configFile, string filePathSource, string filePathDest)
        {
            try
            {
                string sourceFilePathExe = filePathSource + "\\" + exeFile;
                string sourceFilePathConfig = filePathSource + "\\" + configFile;
                string destinationFilePathExe = filePathDest + "\\" + exeFile;
                string destinationFilePathConfig = filePathDest + "\\" + configFile;

                if (File.Exists(sourceFilePathExe))
                {
                    if (File.Exists(destinationFilePathExe))
                    {
                        File.Delete(destinationFilePathExe);
                    }
                }
                else
                {
                    return false;
                }

                File.Move(sourceFilePathExe, destinationFilePathExe);

                if (File.Exists(sourceFilePathConfig))
                {
                    if (File.Exists(destinationFilePathConfig))
                    {
                        File.Delete(destinationFilePathConfig);
                    }
                }
                else
                {
                    return false;
                }

                File.Move(sourceFilePathConfig, destinationFilePathConfig);

                return true;
            }
            catch (Exception exception)
            {
                Log.Error(exception);
                return false;
            }
        }

		private void DeleteWelvolioSyncFiles(string exeFile, string configFile, string filePathSource)
		{
			lock (welvolioSyncDeleteLock)
			{
				try
				{
					// The process is killed and given up to 5 seconds to exit, so its exe file can
					// then be deleted.
					if (syncProcess != null && !syncProcess.HasExited)
					{
						Log.Info("Welvolio synchronization is running. Calling syncProcess.Kill().");
						syncProcess.Kill();
						syncProcess.WaitForExit(5000);
					}

					var completeFilePathExe = filePathSource + "\\" + exeFile;
					var completeFilePathConfig = filePathSource + "\\" + configFile;

					if (File.Exists(completeFilePathExe))
					{
						File.Delete(completeFilePathExe);
					}

					if (File.Exists(completeFilePathConfig))
					{
						File.Delete(completeFilePathConfig);
					}
		    	}
				catch (Exception exception)
				{
					Log.Error(exception);
				}
			}
		}

		/// <summary>
		/// Succeeded raises SybeNiaSyncSuccessful and SyncUserLoginSucceeded only logs; every other
		/// status, unnamed values included, raises SybeNiaSyncFailed.
		/// </summary>
		private void HandlePropertyEvent(SybeNiaSyncStatusCode statusCode)
		{
			switch (statusCode)
			{
				case SybeNiaSyncStatusCode.SyncIncorrectArguments:
					Log.Debug("SybeNia Synchronization received the incorrect number of arguments");
				    Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
					RaisePropertyChanged("SybeNiaSyncFailed");
					break;
				case SybeNiaSyncStatusCode.SyncUserLoginFailed:
					Log.Error("Login to central systems failed");
					RaisePropertyChanged("SybeNiaSyncFailed");
					Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
					break;
				case SybeNiaSyncStatusCode.SyncUserLoginSucceeded:
					Log.Debug("Login to central systems succeeded");
				    break;
				case SybeNiaSyncStatusCode.SyncFailed:
				    Log.Info("SYNCHRONIZATION [FAILED]");
				    Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
					RaisePropertyChanged("SybeNiaSyncFailed");
					break;
				case SybeNiaSyncStatusCode.SyncCriticalError:
                    Log.Error("An unknown error occured while synchronizing with central systems");
					Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
					RaisePropertyChanged("SybeNiaSyncFailed");
					break;
				case SybeNiaSyncStatusCode.Succeeded:
                    Log.Info("SYNCHRONIZATION [SUCCEEDED]");
					Log.Info("[LR] User profiles and partner settings downloaded - <OK>");
					RaisePropertyChanged("SybeNiaSyncSuccessful");
					break;
				default:
					Log.Info("[LR] User profiles and partner settings downloaded - <NOK>");
					RaisePropertyChanged("SybeNiaSyncFailed");
					break;
			}
		}

	    #endregion Methods
	}
}
