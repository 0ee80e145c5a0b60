namespace SeldeVan.Installer.Bootstrapper.Manager
{
    using System;
    using System.Reflection;
    using System.Threading.Tasks;
    using System.IO;
    using System.Net;
    using System.Linq;
    using System.Diagnostics;
    using System.Collections.Generic;
    using Properties;
    using HelperClasses;
    using HelperClasses.Interface;
    using log4net;

    /// <summary>
    /// TTRemovalManager
    /// </summary>
    public class TTRemovalManager : ManagerBase, ITTRemovalManager
    {
        /// <summary>
        /// The Log
        /// </summary>
        private static readonly ILog Log =
            LogManager.GetLogger(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// A bool that indicates if a newer version of the TTRemoval tool is found.
        /// </summary>
        bool _newerTTRemovalFound = false;

        /// <summary>
        /// Void reference to the 'RunTTRemoval' method in the TTRemoval tool. Needed since we don't know what parameters.
        /// the method will have.
        /// </summary>
        Action _runTTRemoval;

        /// <summary>
        /// Bool reference to the 'IsTTRemovalNeeded' method in the TTRemoval tool. Needed since we don't know what parameters.
        /// the method will have.
        /// </summary>
        Func<bool> _isTTRemovalNeeded;

        /// <summary>
        /// Initializes a new instance of the <see cref="TTRemovalManager"/> class.
        /// </summary>
        public TTRemovalManager()
        {
            UpdateTTRemovalTool();
        }

        public bool IsTTRemovalNeeded()
        {
            return _isTTRemovalNeeded();
        }

        /// <summary>
        /// Runs the TTRemoval Tool.
        /// </summary>
        public void RunTTRemoval()
        {
            Log.Info("Sarting TTRemoval Tool.");
            Task.Factory.StartNew(() =>
            {
                try
                {
                    _runTTRemoval();
                }
                catch (Exception ex)
                {
                    Log.Error(ex);
                    TTRemovalFinished(this, EventArgs.Empty);
                }
            });
        }

        /// <summary>
        /// Updates the TTRemoval tool if there is a new one available and loads it.
        /// </summary>
        void UpdateTTRemovalTool()
        {
            Log.Info("Checking for updates on the TTRemoval tool...");
            TTRemovalXMLData currentTTRemovalData = null;
            try
            {
                currentTTRemovalData = GetLatestTTRemovalTool(Settings.Default.TTRemovalXmlUrl);
                if (_newerTTRemovalFound)
                {
                    string fileTempPath = Path.GetTempPath();
                    foreach (string dependency in currentTTRemovalData.DependencyURLs)
                    {
                        DownloadFile(dependency, fileTempPath + ExtractFileNameFromUrl(dependency));
                    }
                    string filePath = fileTempPath + ExtractFileNameFromUrl(currentTTRemovalData.DownloadURL);
                    DownloadFile(currentTTRemovalData.DownloadURL, filePath);
                    if (IsHashEqual(filePath, currentTTRemovalData.Hash))
                    {
                        LoadTTRemoval(filePath);
                    }
                }
            }
            catch (Exception ex)
            {
                Log.Error(ex);
            }
            finally
            {
                if (_newerTTRemovalFound == false || _runTTRemoval == null)
                {
                    Log.Info("No new versions of the TTRemoval tool found. Loading the local TTRemoval tool...");
                    try
                    {
                        LoadTTRemoval(AppDomain.CurrentDomain.BaseDirectory + "\\" + Settings.Default.TTRemovalDll);
                    }
                    catch (Exception ex)
                    {
                        Log.Error(ex);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the latest TTRemoval Uri from TTRemoval.xml on server.
        /// </summary>
        /// <param name="url">URL for the XML.</param>
        /// <returns>TTRemoval Uri and other XML data.</returns>
        TTRemovalXMLData GetLatestTTRemovalTool(string url)
        {
            string tempXmlPath = Path.GetTempPath() + ExtractFileNameFromUrl(url);
            DownloadFile(url, tempXmlPath);

            List<TTRemovalXMLData> allTTRemovalVersions;
            string compatibleTTRemovalVersion = Bootstrapper.InstallEngine.Engine.StringVariables["COMPATIBLETTREMOVALVERSION"];
            Log.Info(string.Format("This Installer is compatible with TTRemoval tool versions from: [{0}].", compatibleTTRemovalVersion.Substring(0, 5)));
            string[] compVer = compatibleTTRemovalVersion.Split(new char[] { '.' });
            var compatibleVersion = new Version(int.Parse(compVer[0]), int.Parse(compVer[1]));

            allTTRemovalVersions = XmlManager<List<TTRemovalXMLData>>.FromFile(tempXmlPath);
            string defaultTTRemovalPath = AppDomain.CurrentDomain.BaseDirectory + Settings.Default.TTRemovalDll;
            TTRemovalXMLData foundTTRemovalXMLData = new TTRemovalXMLData()
            {
                Version = FileVersionInfo.GetVersionInfo(defaultTTRemovalPath).FileVersion
            };

            Log.Info(string.Format("TTRemoval tool included in the installer has version [{0}].", foundTTRemovalXMLData.Version));
            foreach (var ttRemovalData in allTTRemovalVersions)
            {
                var currVersion = Version.Parse(ttRemovalData.Version);
                if (currVersion.Major == compatibleVersion.Major && currVersion.Minor == compatibleVersion.Minor &&
                    Version.Parse(foundTTRemovalXMLData.Version).CompareTo(currVersion) < 0)
                {
                    Log.Info(string.Format("Found newer version of the TTRemoval tool (version [{0}]).", ttRemovalData.Version));
                    foundTTRemovalXMLData = ttRemovalData;
                    _newerTTRemovalFound = true;
                }
            }

            return foundTTRemovalXMLData;
        }

        /// <summary>
        /// Gets a value indicating whether MD5 hash of the file we downloaded matches MD5 from the XML.
        /// </summary>
        /// <param name="filePath">The TTRemoval tool path.</param>
        /// <param name="hash">The hash from the XML.</param>
        /// <returns>If hash is equal.</returns>
        bool IsHashEqual(string filePath, string hash)
        {
            var equal = string.Equals(HashHelper.GetMD5Hash(filePath), hash);
            Log.Info(string.Format("Hash of file [{0}] is {1} to the XML hash.", filePath, equal ? "equal" : "not equal"));
            return equal;
        }

        /// <summary>
        /// Loads the TTRemoval DLL and sets the <see cref="_runTTRemoval"/> method.
        /// </summary>
        /// <param name="filePath">Path to the dll.</param>
        void LoadTTRemoval(string filePath)
        {
            Log.Info(string.Format("Loading the TTRemoval tool from {0}.", filePath));
            Assembly newTTRemovalAssembly = Assembly.LoadFrom(filePath);
            Type newTTRemovalType = newTTRemovalAssembly.GetType(Settings.Default.TTRemovalManagerType);

            var cons = newTTRemovalType.GetConstructor(Type.EmptyTypes);
            object ttRemovalObject = cons.Invoke(new object[] { });

            MethodInfo runTTRemovalMethodInfo = newTTRemovalType.GetMethod(Settings.Default.TTRemovalMethodName);
            MethodInfo isTTRemovalNeededMethodInfo = newTTRemovalType.GetMethod(Settings.Default.IsTTRemovalNeededMethodName);

            _runTTRemoval = () =>
            {
                runTTRemovalMethodInfo.Invoke(ttRemovalObject, new object[] { true });
            };

            _isTTRemovalNeeded = () =>
            {
                return (bool)isTTRemovalNeededMethodInfo.Invoke(ttRemovalObject, null);
            };

            var realEvent = newTTRemovalType.GetEvent(Settings.Default.TTRemovalFinishedEventName);
            var method = GetType().GetMethod("TTRemovalFinished");
            var del = Delegate.CreateDelegate(realEvent.EventHandlerType, this, method);
            realEvent.AddEventHandler(ttRemovalObject, del);
        }

        /// <summary>
        /// Event triggered when the TTRemoval is complete.
        /// </summary>
        /// <param name="sender">Object that raised the event.</param>
        /// <param name="e">EventArgs with additional information.</param>
        public void TTRemovalFinished(object sender, EventArgs e)
        {
            Log.Info(string.Format("Recieved event that TTRemoval is finished."));
            RaisePropertyChanged("TTRemovalFinished");
        }

        /// <summary>
        /// Extracts the file name in the end of a URL.
        /// </summary>
        /// <param name="url">The URL to extract from.</param>
        /// <returns>The file name.</returns>
        string ExtractFileNameFromUrl(string url)
        {
            return url.Split(new char[] { '/' }).Last();
        }

        /// <summary>
        /// Downloads a file to the local machine.
        /// </summary>
        /// <param name="url">The URL for the file.</param>
        /// <param name="filePath">The path to save it to.</param>
        void DownloadFile(string url, string filePath)
        {
            Log.Info(string.Format("Downloading {0} to {1}", url, filePath));
            using (WebClient wc = new WebClient())
            {
                wc.DownloadFile(url, filePath);
            }
        }

        /// <summary>
        /// Data found in the TTRemoval XML.
        /// </summary>
        [Serializable]
        public class TTRemovalXMLData
        {

            /// <summary>
            /// Gets or sets the download URL for the TTRemoval tool.
            /// </summary>
            public string DownloadURL { get; set; }

            /// <summary>
            /// Gets or sets the MD5 Hash for the TTRemoval tool.
            /// </summary>
            public string Hash { get; set; }

            /// <summary>
            /// Gets or sets the Version for the TTRemoval tool.
            /// </summary>
            public string Version { get; set; }

            /// <summary>
            /// A list of URLs to dependencies needed for TTRemoval to run beyond the TTRemoval .dll
            /// </summary>
            public List<string> DependencyURLs { get; set; }
        }
    }
}
