namespace SeldeVan.Installer.Bootstrapper.Manager
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using System.Threading;

    using ICSharpCode.SharpZipLib.Zip;
    using System.Reflection;

    using log4net;

    /// <summary>
    /// The log copy worker.
    /// </summary>
    internal class LogCopyWorker
    {
        /// <summary>
        /// The Log
        /// </summary>
        private static readonly ILog Log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// The handled files.
        /// </summary>
        private static List<string> handledFiles = new List<string>();

        /// <summary>
        /// Serializes access to the zip file between the worker threads.
        /// </summary>
        private static readonly object ZipLock = new object();

        /// <summary>
        /// The zip stream.
        /// </summary>
        private static ZipOutputStream zipStream;

        /// <summary>
        /// The is running.
        /// </summary>
        private static bool isRunning;

        /// <summary>
        /// The start time.
        /// </summary>
        private static DateTime startTime;

        /// <summary>
        /// The z file path.
        /// </summary>
        private static string zFilePath;

        /// <summary>
        /// The installation finished.
        /// </summary>
        private static bool installationFinished;

        /// <summary>
        /// Gets or sets a value indicating whether enabled.
        /// </summary>
        public static bool Enabled { get; set; }

        /// <summary>
        /// Gets or sets the start time.
        /// </summary>
        public static DateTime StartTime
        {
            get
            {
                return startTime;
            }

            set
            {
                // Set value only first time, after that it is kept
                if (startTime == DateTime.MinValue)
                {
                    startTime = value;
                    Log.Info("############   StartTime: " + startTime.ToString());
                }
            }
        }

        /// <summary>
        /// Sets a value indicating whether installation is finished
        /// </summary>
        public static bool InstallationFinished
        {
            set
            {
                installationFinished = value;
                Log.Info("############   Installation finished  ############");
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether copy installer logs is started
        /// </summary>
        public static bool IsCopyInstallerLogsStarted { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether collect logs is started
        /// </summary>
        public static bool IsCollectLogsStarted { get; set; }

        /// <summary>
        /// Gets or sets the action.
        /// </summary>
        public static string Action { get; set; }

        /// <summary>
        /// Gets or sets the z file path.
        /// </summary>
        private static string ZipFilePath
        {
            get
            {
                return zFilePath;
            }

            set
            {
                // Set only first time after that keep Value
                if (string.IsNullOrEmpty(zFilePath))
                {
                    zFilePath = value;
                }
            }
        }

        /// <summary>
        /// Initializes zip file.
        /// </summary>
        private static void InitZipfile()
        {
            if (Enabled)
            {
                try
                {
                    ZipFilePath = string.Format("{1}\\TechTool{2}_Log{0}.zip", startTime.ToString("yyyy-MM-dd HH-mm-ss"), TechToolInstallerPath(), Action);

                    var file = new FileStream(zFilePath, FileMode.OpenOrCreate, FileAccess.ReadWrite);
                    file.Close();

                    zipStream = new ZipOutputStream(File.Open(zFilePath, FileMode.Append));

                    Log.Info("######################## Zip file created: " + zFilePath);
                    zipStream.SetLevel(5);
                    zipStream.Close();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        /// <summary>
        /// The TechTool install folder.
        /// </summary>
        private static string TechToolInstallerPath()
        {
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), "TechToolInstaller");
        }

        /// <summary>
        /// Runs the collect logs.
        /// </summary>
        /// <param name="action">The action.</param>
        public static void RunCollectLogs(string action)
        {
            if (Enabled && !IsCollectLogsStarted)
            {
                IsCollectLogsStarted = true;
                Action = action;
                Thread collectLogsThread = new Thread(CollectLogs);
                collectLogsThread.Start();
            }
        }

        /// <summary>
        /// The collect logs.
        /// </summary>
        private static void CollectLogs()
        {
            ZipFile zipFile = null;
            lock (ZipLock)
            try
            {
                Log.Info("###################################Start CollectLogs#########################################");

                DirectoryInfo temporaryDirectory = new DirectoryInfo(Path.GetTempPath());

                const int WaitBeforeCompleteLog4netLogging = 2000;

                InitZipfile();

                zipFile = new ZipFile(ZipFilePath);

                while (!installationFinished)
                {
                    IEnumerable<FileInfo> fileinfo = temporaryDirectory
                        .GetFiles("Tech_Tool_Install_*.log", SearchOption.TopDirectoryOnly)
                        .Where(x => x.CreationTime >= startTime.AddMinutes(-5))
                        .Where(x => !handledFiles.Contains(x.FullName));

                    foreach (FileInfo file in fileinfo)
                    {
                        if (!IsFileLocked(file.FullName) && !handledFiles.Contains(file.FullName))
                        {
                            zipFile.BeginUpdate();
                            zipFile.Add(file.FullName, file.Name);
                            Log.Info("####################### Added: " + file.FullName);
                            handledFiles.Add(file.FullName);
                            zipFile.CommitUpdate();
                        }
                    }

                    Thread.Sleep(WaitBeforeCompleteLog4netLogging);
                }

                Log.Info("####################### Installation Finished #######################");
                zipFile.Close();
                IsCollectLogsStarted = false;
                isRunning = false;
            }
            catch (Exception ex)
            {
                Log.Info(ex);
                if (zipFile != null)
                {
                    zipFile.Close();
                }
            }
        }

        /// <summary>
        /// The is file locked.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns>True if the file is locked.</returns>
        private static bool IsFileLocked(string filename)
        {
            bool isLocked = false;
            try
            {
                File.Open(filename, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None).Close();
            }
            catch
            {
                isLocked = true;
            }

            return isLocked;
        }

        /// <summary>
        /// The run copy installer logs.
        /// </summary>
        internal static void RunCopyInstallerLogs()
        {
            if (Enabled)
            {
                InstallationFinished = true;
                Thread.Sleep((int)TimeSpan.FromSeconds(2).TotalMilliseconds);
                if (!IsCopyInstallerLogsStarted)
                {
                    IsCopyInstallerLogsStarted = true;
                    Thread copyLogsThread = new Thread(CopyInstallerLogs);
                    copyLogsThread.Start();
                }
            }
        }

        /// <summary>
        /// The copy installer logs.
        /// </summary>
        private static void CopyInstallerLogs()
        {
            lock (ZipLock)
            try
            {
                if (!installationFinished)
                {
                    installationFinished = true;
                    isRunning = false;
                    Thread.Sleep((int)TimeSpan.FromSeconds(2).TotalMilliseconds);
                }

                if (isRunning)
                {
                    return;
                }

                ZipFile zipFile = new ZipFile(ZipFilePath);
                isRunning = true;

                DirectoryInfo temporaryDirectory = new DirectoryInfo(Path.GetTempPath());
                DirectoryInfo techToolInstallerDirectory = new DirectoryInfo(TechToolInstallerPath());

                IEnumerable<FileInfo> filelist = temporaryDirectory
                    .GetFiles("Tech_Tool_Install*.log", SearchOption.TopDirectoryOnly)
                    .Where(x => x.CreationTime >= startTime.AddMinutes(-5))
                    .Where(x => !handledFiles.Contains(x.FullName));

                LoopResult(filelist, zipFile);

                IEnumerable<FileInfo> filelist2 = techToolInstallerDirectory
                    .GetFiles("*.log", SearchOption.TopDirectoryOnly)
                    .Where(x => x.CreationTime >= startTime.AddMinutes(-5));

                LoopResult(filelist2, zipFile);

                zipFile.Close();
                Log.Info("####################### zipFile.Close #######################");
                Log.Info("####################### Collecting logs Finished, files added:" + handledFiles.Count.ToString());
            }
            catch (Exception ex)
            {
                Log.Info(ex);
            }
        }

        /// <summary>
        /// The loop result.
        /// </summary>
        /// <param name="filelist">The file list.</param>
        /// <param name="zipFile">The z file.</param>
        private static void LoopResult(IEnumerable<FileInfo> filelist, ZipFile zipFile)
        {
            foreach (FileInfo file in filelist)
            {
                try
                {
                    if (!handledFiles.Contains(file.FullName))
                    {
                        zipFile.BeginUpdate();
                        FileInfo copiedFile = CopyLockedFiles(file);
                        zipFile.Add(copiedFile.FullName, file.Name);
                        zipFile.CommitUpdate();

                        handledFiles.Add(file.FullName);
                    }
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                }
            }
        }

        /// <summary>
        /// The copy locked files.
        /// </summary>
        /// <param name="file">The file.</param>
        /// <returns>The file information.</returns>
        private static FileInfo CopyLockedFiles(FileInfo file)
        {
            try
            {
                // Check to see if it's locked first
                File.Open(file.FullName, FileMode.OpenOrCreate, FileAccess.ReadWrite, FileShare.None).Close();
                return file;
            }
            catch
            {
                string newFile = file.FullName.Replace(file.Extension, string.Empty) + "_Copy" + file.Extension;
                File.Copy(file.FullName, newFile, true);
                return new FileInfo(newFile);
            }
        }
    }
}
