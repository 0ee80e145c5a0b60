/*
 * Shows a progress window that, once loaded, starts a worker thread. The worker gathers installer
 * log files created on each chosen date from a local app-data folder and a common program-data
 * folder into one collection folder, then zips that folder. It touches the two progress bars and
 * their labels only through Dispatcher.Invoke, so each update runs on the window's thread while
 * the worker waits for it. Cancelling is cooperative: the button sets a flag, and the worker polls
 * it through CheckCancel between steps.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Shapes;
using System.Threading;
using System.IO;

using SeldeVan.TechTool2.InstallationCheck.Managers.Data;
using SeldeVan.TechTool2.InstallationCheck.Model;
using SeldeVan.TechTool2.InstallationCheck.Properties;
using SeldeVan.TechTool2.InstallationCheck.Managers.Helpers;

namespace SeldeVan.TechTool2.InstallationCheck
{
    /// <summary>
    /// Interaction logic for CollectLogsStatus.xaml
    /// </summary>
    public partial class CollectLogsStatus : Window
    {
        // Custom delegates to allow us to marshal calls onto the UI thread
        public delegate void SetMainProgressMaxCallback(int imax);
        public delegate void SetSubProgressMaxCallback(int imax);
        public delegate void SetMainProgressCallback(string task);
        public delegate void SetSubProgressCallback(string task);
        public delegate void CloseFormCallback();

        /// <summary>
        /// Holds the same value as ProgramData. This one is the output root that OpenFolder shows;
        /// ProgramData is the search root that CollectLogFiles compares by string equality.
        /// </summary>
        private static readonly string InstallationLogPath =
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
            Settings.Default.InstallationLogs_ProgramData;

        private static readonly string ProgramData =
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData) +
            Settings.Default.InstallationLogs_ProgramData;

        /// <summary>
        /// Lies inside the ProgramData folder that CollectLogFiles searches recursively, so files
        /// already collected here show up in those searches.
        /// </summary>
        private readonly string _collectedLogsFolder = InstallationLogPath + "\\TTInstallerCollectedLogs";

        private static readonly string TempAppData =
            Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) +
            Settings.Default.InstallationLogs_Temp;

        /// <summary>
        /// cancel is written by btnCancel_Click on the UI thread and read by the worker. doCancel
        /// makes sure the cleanup in DoCheckCancel is dispatched at most once.
        /// </summary>
        private string[] SelectedDates;
        private bool cancel;
        private bool doCancel;

        private readonly ZipHelper _zipHelper = new ZipHelper();

        /// <summary>
        /// Public constructor : receives the dates whose installation log files are collected
        /// </summary>
        /// <param name="selectedDates"></param>
        public CollectLogsStatus(string[] selectedDates)
        {
            InitializeComponent();
            SelectedDates = selectedDates;
        }

        private void Window_Loaded(object sender, RoutedEventArgs e)
        {
            cancel = false;
            doCancel = false;
            // Collect runs on this separate thread so the window can keep repainting and still
            // receive the Cancel click.
            Thread t = new Thread(Collect);
            t.Start();
        }

        public void SetSubProgressMax(int imax)
        {
            pgSubBar.Maximum = imax;
            pgSubBar.Value = 0;
        }

        public void SetMainProgressMax(int imax)
        {
            pgMainBar.Maximum = imax;
            pgMainBar.Value = 0;
        }

        public void SetMainProgress(string task)
        {
            // Each call advances the bar by exactly one step, so the maximum set in
            // SetMainProgressMax must equal the number of SetMainProgress calls. InvalidateVisual
            // and UpdateLayout force an immediate redraw.
            pgMainBar.Value = pgMainBar.Value + 1;
            lblMain.Content = task;
            pgMainBar.InvalidateVisual();
            lblMain.InvalidateVisual();
            UpdateLayout();
        }

        public void SetSubProgress(string task)
        {
            pgSubBar.Value = pgSubBar.Value + 1;
            lblSubtask.Content = task;
            pgSubBar.InvalidateVisual();
            lblSubtask.InvalidateVisual();
            UpdateLayout();
        }

        /// <summary>
        /// Selects the UI method by its name as a string, and any other name does nothing. Invoke
        /// is synchronous, so the worker blocks until the UI thread has applied the update.
        /// </summary>
        private void UpdateGui(string param, string method)
        {
            if (method == "SetMainProgress")
            {
                this.Dispatcher.Invoke(new SetMainProgressCallback(this.SetMainProgress), new object[] { param });
            }
            else if (method == "SetSubProgress")
            {
                this.Dispatcher.Invoke(new SetSubProgressCallback(this.SetSubProgress), new object[] { param });
            }
        }

        /// <summary>
        /// If SelectedDates is empty, nothing happens and the window stays open.
        /// </summary>
        public void Collect()
        {
            if (SelectedDates.Length > 0)
            {
                // Each date takes five main steps, and the zipping and "Done" messages add two
                // more. For example, three dates give 2 + 3 * 5 = 17.
                this.Dispatcher.Invoke(new SetMainProgressMaxCallback(this.SetMainProgressMax),
                                       new object[] { 2 + SelectedDates.Length * 5 });

                foreach (var date in SelectedDates)
                {
                    // A cancel only takes effect at these polls, so a copy, extraction or zip that
                    // is already running finishes first. After a cancel, Collect just returns,
                    // because DoCheckCancel has already closed the window.
                    if (CheckCancel()) return;

                    UpdateGui(string.Format("{0} Find {1}.* files.", date, "Tech_Tool_Installer_"),
                              "SetMainProgress");
                    CollectLogFiles(TempAppData, "Tech_Tool_Installer_", date);

                    if (CheckCancel()) return;

                    UpdateGui(string.Format("{0} Find {1}.* files.", date, "Tech_Tool_Installation_"),
                              "SetMainProgress");
                    CollectLogFiles(TempAppData, "Tech_Tool_Installation_", date);

                    if (CheckCancel()) return;

                    UpdateGui(string.Format("{0} Find {1}.* files.", date, "TTInstaller"),
                              "SetMainProgress");
                    CollectLogFiles(ProgramData, "TTInstaller", date);

                    if (CheckCancel()) return;

                    UpdateGui(string.Format("{0} Find {1}.* files.", date, "Tech_Tool_Installer_"),
                              "SetMainProgress");
                    CollectLogFiles(ProgramData, "Tech_Tool_Installer_", date);

                    if (CheckCancel()) return;

                    UpdateGui(string.Format("{0} Find {1}.* files.", date, "SupportTool"),
                              "SetMainProgress");
                    CollectLogFiles(ProgramData, "SupportTool", date);
                }

                // Checks whether anything was actually copied or extracted into the collection
                // folder; this decides between zipping and the "nothing found" message.
                if (Directory.EnumerateFileSystemEntries(_collectedLogsFolder).Any())
                {
                    UpdateGui("Zipping files...", "SetMainProgress");

                    if (CheckCancel()) return;

                    // Zips the folder.

                    _zipHelper.CreateZip(_collectedLogsFolder, _collectedLogsFolder);

                    UpdateGui("Done...", "SetMainProgress");

                    // Ask the user to open the folder or not

                    if (MessageBox.Show(String.Format("The Installation Log files are collected. Do you want to open the Folder?"), "Confirmation", MessageBoxButton.YesNo, MessageBoxImage.Question, MessageBoxResult.No) == MessageBoxResult.Yes)
                        OpenFolder();

                    this.Dispatcher.Invoke(new CloseFormCallback(this.DoClose), new object[] { });
                }
                else
                {
                    UpdateGui("Done...", "SetMainProgress");
                    MessageBox.Show("No Installation log was found to collect. No Log is collected.", "Press OK", MessageBoxButton.OK);
                    this.Dispatcher.Invoke(new CloseFormCallback(this.DoClose), new object[] { });
                }
            }
        }

        /// <summary>
        /// Copies every file under path whose name matches "*.log*", whose creation day equals
        /// date, and whose file name contains fileNameHint (a case-sensitive Contains). When path
        /// is the program-data root, it also extracts matching zip archives into the collection
        /// folder and deletes them.
        /// </summary>
        private void CollectLogFiles(string path, string fileNameHint, string date)
        {

            if (!Directory.Exists(_collectedLogsFolder))
            {
                Directory.CreateDirectory(_collectedLogsFolder);
            }
            var filesInDir = new DirectoryInfo(path);
            // DateTime.Parse uses the current culture, so the strings in SelectedDates must be in
            // a format that culture accepts; otherwise an exception is thrown on the worker
            // thread.
            var dt = DateTime.Parse(date);

            var query = from file in filesInDir.GetFiles("*.log*", SearchOption.AllDirectories)
                        where file.CreationTime.Year == dt.Year && file.CreationTime.Month == dt.Month && file.CreationTime.Day == dt.Day
                        select file.FullName;

            var filtered = query.ToArray().Where(x => System.IO.Path.GetFileName(x).Contains(fileNameHint)).ToArray();

            if (filtered.Length > 0)
            {
                // Allows one step per file plus the final "Done...." step. If nothing matches, the
                // previous maximum stays in place.
                this.Dispatcher.Invoke(new SetSubProgressMaxCallback(this.SetSubProgressMax), new object[] { filtered.Length + 1 });
            }
            foreach (var fileName in filtered)
            {
                if (CheckCancel()) return;

                UpdateGui(string.Format("Copying file: {0}.", fileName), "SetSubProgress");
                String sourceFileName = fileName;
                String destFileName = System.IO.Path.Combine(_collectedLogsFolder, System.IO.Path.GetFileName(fileName));

                // A file found in the collected logs folder itself (a subfolder of ProgramData's) is already there.
                if (File.Exists(sourceFileName) && !sourceFileName.Equals(destFileName, StringComparison.OrdinalIgnoreCase))
                {
                    // Files with the same name from different folders or passes overwrite each
                    // other, so the last one copied wins.
                    if (File.Exists(destFileName))
                    {
                        File.Delete(destFileName);
                    }
                    File.Copy(sourceFileName, destFileName);
                }
            }

            UpdateGui("Done....", "SetSubProgress");

            //  Extract zip file into the Collected Log Folder

            if (path.Equals(ProgramData))
            {
                //Zip files in Program Data
                var zipfiles = Directory.GetFiles(path, "*.Zip*", SearchOption.AllDirectories).Where(filepath => filepath.Contains(fileNameHint)).ToArray();

                if (CheckCancel()) return;

                foreach (var zipFile in zipfiles)
                {
                    if (CheckCancel()) return;

                    // Every matched archive is extracted and then removed from its source
                    // location, so one collection run consumes it.
                    _zipHelper.ExtractFiles(zipFile, _collectedLogsFolder);

                    // Deletes the Zip file after it's extract/copy

                    File.Delete(zipFile);
                }
            }
        }

        public void OpenFolder()
        {
            // Check if folder exists and if not, create it
            if (!Directory.Exists(InstallationLogPath))
            {
                // Opens the parent of the collection folder rather than the collection folder
                // itself.
                Directory.CreateDirectory(InstallationLogPath);
            }
            // Open Explorer to the path
            System.Diagnostics.Process.Start("explorer.exe", InstallationLogPath);
        }

        private void btnCancel_Click(object sender, RoutedEventArgs e)
        {
            btnCancel.IsEnabled = false;
            // The wait cursor set here is reset in Window_Closing.
            Mouse.OverrideCursor = Cursors.Wait;

            lblMain.Content = "Canceling..";
            lblSubtask.Content = "Canceling..";
            // The bars are filled at once for visual feedback only; the worker stops at its next
            // poll.
            pgSubBar.Value = pgSubBar.Maximum;
            pgMainBar.Value = pgMainBar.Maximum;

            cancel = true;
        }

        private bool CheckCancel()
        {

            // On the first poll after Cancel, this runs the cleanup synchronously on the UI thread
            // and reports true. Every later poll returns true through doCancel without dispatching
            // again.
            if (cancel && !doCancel)
            {
                // Set bool so cancel is not called multiple time and return true 
                doCancel = true;
                this.Dispatcher.Invoke(new DoCheckCancelCallback(this.DoCheckCancel), new object[] { });

                return true;
            }

            if (doCancel)
            {
                return true;
            }
            return false;
        }

        delegate void DoCheckCancelCallback();

        private void DoCheckCancel()
        {
            // This is to prevent following error from been showed
            /*The calling thread cannot access this object because a different thread owns it */
            // This code is calling by the Dispatcher.Invoke above the calling thread signal to response to it and therefor close the windows and delete the files


            try
            {
                // Deletes only the files at the top level of the collection folder and then the
                // folder itself. Any exception, such as a missing folder or a leftover subfolder,
                // is swallowed by the catch, and in that case Close is not reached.
                if (cancel)
                {
                    DirectoryInfo di = new DirectoryInfo(_collectedLogsFolder);

                    foreach (FileInfo file in di.GetFiles())
                    {
                        // Deletes the file
                        file.Delete();
                    }
                    // Deletes the folder
                    di.Delete();

                    this.Close();
                }

            }
            catch
            {
                // Do not need to do anything
            }
        }

        /// <summary>
        /// Called through CloseFormCallback, because the worker thread cannot close the window
        /// directly.
        /// </summary>
        private void DoClose()
        {
            this.Close();
        }

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Reset Cursor Arrow
            Mouse.OverrideCursor = null;
        }
    }
}
