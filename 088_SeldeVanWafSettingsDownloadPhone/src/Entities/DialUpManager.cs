using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Waf.Settings.DownloadPhonebook.Proxies;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Microsoft.Win32;
using System.ComponentModel;
using System.Reflection;
using System.IO;
using System.Diagnostics;
using System.Configuration;
using System.Runtime.InteropServices;
using SeldeVan.Baf.Utility.Tracing;
using Torronix.NAMS.MessageObjects.ExternalSC.V2;
using Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts;

namespace SeldeVan.Waf.Settings.DownloadPhonebook.Entities
{
    public class DialUpManager
    {
        private const string REG_TECHTOOL_ENTRIES = @"Software\Torronix\vtc\dialupEntries";
        private const string REG_CLIENT_ID_PATH = @"SOFTWARE\Torronix\SafeClient";
        private const string REG_CLIENT_ID = "SAFE_CLIENT_ID";
        private const string REG_ENTRY_NAME = "Entry";
        private const string REG_DIALUP_ENTRIES = @"RemoteAccess\Addresses";
        private const string SEPARATOR = @"\";
        private const string REG_MODEM_KEY = "VCModemName";
        private const string REG_MODEM_SECTION = "RemoteAccess";

        private const string NEW_ROW = "\n";
        private const string NEW_ROW2 = "\r\n";
        private const string MODEM = "modem";

        private const string KERNEL32 = "kernel32.DLL";

        [DllImport(KERNEL32, EntryPoint = "RtlZeroMemory")]
        static extern void ZeroMemory(IntPtr dest, [In] int size);

        struct FileInfo
        {
            public string Filename;
            public string Type;
        }

        private static DialUpManager singletonInstance = null;

        public static DialUpManager SingletonInstance
        {
            get
            {
                if (singletonInstance == null)
                {
                    singletonInstance = new DialUpManager();
                }

                return singletonInstance;
            }
        }

        protected DialUpManager()
        {

        }

        /// <summary>
        /// Method for checking for new Dial-up network connections
        /// </summary>
        /// <param name="phonebookThread">thread calling this method</param>        
        /// <returns>always true</returns>
        public bool CheckForNewDialupNetworkConnection(BackgroundWorker phonebookThread)
        {
            if (phonebookThread != null)
                phonebookThread.ReportProgress(1); // Seeking info on specific phone-books.

            DownloadClientDialupNetworkConnections(phonebookThread);

            if (phonebookThread != null)
                phonebookThread.ReportProgress(3); // Done with version check and potential a download.

            return true;
        }

        /// <summary>        
        /// Parse a script received from the backend and install the dial-up based on instructions in the script.
        /// </summary>        
        /// <param name="configurationScript">Information for what to install</param>
        private void InstallDialUpNetworkConnectionsFromScriptFile(string configurationScript, DateTime scriptDate)
        {
            List<FileInfo> listOfFileInfo = ParseConfiguration(configurationScript);

            ProcessFiles(listOfFileInfo);
        }

        private string GetCurrentModem()
        {
            string modem = null;
            RegistryKey keyRas = Registry.CurrentUser.OpenSubKey(REG_MODEM_SECTION);
            if (keyRas != null)
            {
                modem = (string)keyRas.GetValue(REG_MODEM_KEY);
                keyRas.Close();
            }
            return modem;
        }

        /// <summary>
        /// downloading dial up network connections for this client (via the web service)        
        /// </summary>
        /// <param name="phonebookThread">the thread calling this method</param>
        private void DownloadClientDialupNetworkConnections(BackgroundWorker phonebookThread)
        {
            DownloadedDialUpConfiguration clientConfigFiles;
            bool downloadDone = GetNewClientDialUpNetworkConnections(out clientConfigFiles);

            if (phonebookThread != null)
                phonebookThread.ReportProgress(2);

            if (downloadDone)
            {
                DateTime scriptDate = clientConfigFiles.LastScriptDate;
                // If an update is found in the backend, then it is here it is installed.
                InstallDialUpNetworkConnectionsFromScriptFile(clientConfigFiles.ScriptFile, scriptDate);
            }
        }

        private string GetClientId()
        {
            string clientId = null;
            using (RegistryKey localKey = Registry.LocalMachine.OpenSubKey(REG_CLIENT_ID_PATH, false))
            {
                if (localKey != null && localKey.GetValue(REG_CLIENT_ID) != null)
                {
                    clientId = localKey.GetValue(REG_CLIENT_ID).ToString();
                }
            }
            return clientId;
        }

        private string GetCurrentUserId()
        {
            ServiceFactory serviceFactory = new ServiceFactory();
            var securityService = serviceFactory.GetSecurityService();
            try
            {
                UserIdRequest request = new UserIdRequest();
                UserIdResponse response = securityService.Proxy.GetCurrentUserId(request);
                return response.UserId;
            }
            finally
            {
                securityService.Close();
            }
        }

        private string GetPartnerId()
        {
            ServiceFactory serviceFactory = new ServiceFactory();
            var partnerService = serviceFactory.GetPartnerDataService();
            try
            {
                PartnerRequest request = new PartnerRequest();
                PartnerProfile response = partnerService.Proxy.GetPartnerProfile(request);
                return response.PartnerId;
            }
            finally
            {
                partnerService.Close();
            }
        }

        /// <summary>
        /// getting new client dialup network connections (via the web service)
        /// </summary>
        /// <param name="clientConfigFilesOut">out parameter holding new files on success, otherwise null</param>
        /// <returns>a boolean indicating success</returns>
        private bool GetNewClientDialUpNetworkConnections(out DownloadedDialUpConfiguration clientConfigFilesOut)
        {
            clientConfigFilesOut = null;

            ServiceFactory serviceFactory = new ServiceFactory();
            var service = serviceFactory.GetESWService();

            try
            {
                ClientConfigFilesRequest request = new ClientConfigFilesRequest()
                {
                    Body = new ClientConfigFilesRequestType()
                    {
                        LastScriptDate = new DateTime(1950, 1, 1),
                        Requester = new RequesterType()
                        {
                            ClientId = GetClientId(),
                            PartnerId = GetPartnerId(),
                            UserId = GetCurrentUserId()
                        }
                    },
                    Header = new HeaderType()
                    {
                        Caller = "TechTool",
                        CallerVersion = GetExecutingAssemblyVersion(),
                        TransactionId = Guid.NewGuid().ToString(),
                        ModuleName = GetType().Assembly.FullName,
                        ModuleVersion = GetExecutingAssemblyVersion()
                    }
                };

                var response = service.Proxy.GetClientConfigFiles(request);

                if (response != null && response.Body != null)
                {
                    clientConfigFilesOut = new DownloadedDialUpConfiguration { LastScriptDate = response.Body.LastScriptDate, ScriptFile = response.Body.ScriptFile };
                }

                if (clientConfigFilesOut != null &&
                    !String.IsNullOrEmpty(clientConfigFilesOut.ScriptFile))
                    return true;
            }
            catch 
            {
                // No update - that is, no dial-up info will be send from this script.
            }
            finally
            {
                service.Close();
            }

            return false;
        }

        /// <summary>
        /// Return a version number from the executing assembly based on file version
        /// </summary>
        /// <returns>a version number (Major.Minor.Build revision)</returns>
        private string GetExecutingAssemblyVersion()
        {
            string path = Assembly.GetExecutingAssembly().Location;
            string verInfo = FileVersionInfo.GetVersionInfo(path).FileVersion;
            return verInfo;
        }

        private List<FileInfo> ParseConfiguration(string configuration)
        {
            List<FileInfo> listOfFileInfo = new List<FileInfo>();
            string workingFolder = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            StringBuilder sbPath = new StringBuilder(workingFolder.Substring(0, workingFolder.LastIndexOf(SEPARATOR)));
            sbPath.Append(SEPARATOR);

            // Get path to folder where to install Head-Split Ras-Scripts
            // Usually this is the folder where the complete solution is installed
            string specificPath = ConfigurationManager.AppSettings["WorkingFolder"];
            if (string.IsNullOrEmpty(specificPath) == false)
            {
                sbPath.Append(specificPath);
                sbPath.Append(SEPARATOR);
            }

            if (Directory.Exists(sbPath.ToString()) == false)
                Directory.CreateDirectory(sbPath.ToString());

            // The two next strings should not be changed since they both
            // might have been altered during translation from an Xml-file
            string rootFolderName = @"C:\\WINDOWS\\system\\";
            string rootFolderTranslation = Environment.SystemDirectory.Replace(@"\", @"\\") + @"\\";

            if (configuration.Contains(rootFolderName)) // The visual input may be different from what we have received
                configuration = configuration.Replace(rootFolderName, rootFolderTranslation); // Make it right

            // Split data based on when a file dataset starts
            int idx = -1;
            int idx2;

            // During editing of xml, lineshift may be a two characters string.
            // It might have occured, but the code do rely on only one line feed character
            // The line below removes double character line shift with a single character in all case other that a forgotten "@"
            if (configuration.Contains(NEW_ROW2)) // Keep only one character for newline
                configuration = configuration.Replace(NEW_ROW2, NEW_ROW);

            idx2 = configuration.IndexOf("@START");
            if (idx2 < 0)
                return listOfFileInfo;

            do
            {
                //--------------------------------------------
                // Get type information for file
                //--------------------------------------------
                idx2 = configuration.IndexOf("@TYPE", idx2) + "@TYPE".Length + 1;
                idx = configuration.IndexOf(NEW_ROW, idx2) - idx2;

                FileInfo fileInfo;
                fileInfo.Type = configuration.Substring(idx2, idx);
                idx2 = idx2 + idx;

                //--------------------------------------------
                // Get filename information of file
                //--------------------------------------------
                idx2 = configuration.IndexOf("@FILENAME", idx2) + "@FILENAME".Length + 1;
                idx = configuration.IndexOf(NEW_ROW, idx2) - idx2;

                fileInfo.Filename = configuration.Substring(idx2, idx);

                // Only files that stay inside the working folder are handled
                bool isInWorkingFolder = IsInsideFolder(sbPath.ToString(), fileInfo.Filename);

                // Add installation script information per file
                if (isInWorkingFolder)
                    listOfFileInfo.Add(fileInfo);

                // Next position is after type field
                idx2 = idx2 + idx + NEW_ROW.Length;

                //--------------------------------------------
                // Get content of file
                //--------------------------------------------
                idx = configuration.IndexOf("@STOP", idx2) - idx2;

                string file = configuration.Substring(idx2, idx);

                // Write the created file to disk
                if (isInWorkingFolder)
                {
                    StreamWriter sw = new StreamWriter(sbPath.ToString() + fileInfo.Filename, false);
                    sw.Write(file);
                    sw.Close();
                }

                // Position reading on next part of incoming configuration
                idx2 = idx2 + idx;
                idx2 = configuration.IndexOf("@START", idx2);

                // If no @START is found after this segment of scrips, then we have
                // complite the installation import
            } while (idx2 > -1);
            return listOfFileInfo;
        }

        private static bool IsInsideFolder(string folder, string relativeName)
        {
            if (string.IsNullOrEmpty(relativeName) || relativeName.Contains(":") ||
                relativeName.IndexOfAny(Path.GetInvalidPathChars()) >= 0 || Path.IsPathRooted(relativeName))
                return false;

            string basePath = Path.GetFullPath(folder);
            if (!basePath.EndsWith(SEPARATOR))
                basePath += SEPARATOR;

            string fullPath = Path.GetFullPath(basePath + relativeName);
            return fullPath.StartsWith(basePath, StringComparison.OrdinalIgnoreCase) && fullPath.Length > basePath.Length;
        }

        private void ProcessFiles(List<FileInfo> listOfFileInfo)
        {
            // Remove any previous dial-up network entry information
            DeleteAllEntries();

            // Create a finger print of the executing assembly
            // This way we neither need hard folder path in configuration file or are dependent on a special installation path
            // and a complite file name, including the version number.
            string workingFolder = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;

            // Get base path to where the script files are located
            StringBuilder sbPath = new StringBuilder(workingFolder.Substring(0, workingFolder.LastIndexOf(SEPARATOR)));
            sbPath.Append(SEPARATOR);

            // For Waf it is always the same path for pre-created scipts
            string specificPath = ConfigurationManager.AppSettings["WorkingFolder"];
            if (string.IsNullOrEmpty(specificPath) == false)
            {
                sbPath.Append(specificPath);
                sbPath.Append(SEPARATOR);
            }

            // Where does the head-split dialup entry want us to place the scripts
            string OutputFolder = ConfigurationManager.AppSettings["RasScriptFolder"];

            // Create target folder string for copy of 
            StringBuilder sbPath2 = new StringBuilder(Environment.SystemDirectory);
            sbPath2.Append(SEPARATOR);

            if (OutputFolder != null)
            {
                sbPath2.Append(OutputFolder);
                sbPath2.Append(SEPARATOR);
            }

            foreach (FileInfo fileInfo in listOfFileInfo)
            {
                // Create filename with full path
                string filename = sbPath.ToString() + fileInfo.Filename;

                string fileType = fileInfo.Type;

                // Depending on fileType there are three use cases
                // 1. Registry
                // 2. RAS Script
                // 3. Other - as a reference or just being present in the structure -
                //
                switch (fileType)
                {
                    case "1": // Export to Registry
                        // Before import of new values into the registry are these cleared
                        // or we will risk old misleading information to occure
                        ClearRegistryKeys(filename);
                        Process proc = new Process();
                        proc.StartInfo.FileName = "regedit.exe";
                        proc.StartInfo.Arguments = String.Format(" /s \"{0}\"", filename);
                        proc.Start();
                        proc.WaitForExit();
                        break;
                    case "2":
                        File.Copy(filename, sbPath2.ToString() + fileInfo.Filename, true);
                        break;
                }

                // Delete the file after import into the registry
                File.Delete(filename);
            }

            // Create Ras programmatically or create entry in registry
            CreateEntries();
        }

        private void ClearRegistryKeys(string registryFullFilename)
        {
            // Open the imported registry keys and extract the names of them
            // This way we don't have to have them hard-coded
            // Remove all hives in LocalMachine based on this information
            if (!File.Exists(registryFullFilename))
            {
                return;
            }

            StreamReader fileStream = new StreamReader(registryFullFilename);
            string RegFileAsString = fileStream.ReadToEnd();
            fileStream.Close();
            fileStream.Dispose();

            int pos = 0;
            pos = RegFileAsString.IndexOf(@"[HKEY_LOCAL_MACHINE\", pos);

            if (pos < 0)
                return;

            do
            {
                pos = pos + @"[HKEY_LOCAL_MACHINE\".Length;

                int finalPos = RegFileAsString.IndexOf("]", pos) - pos;
                string keyPath = RegFileAsString.Substring(pos, finalPos);
                // Remove a complite registry hive and all the underlying information 
                try
                {
                    Registry.LocalMachine.DeleteSubKeyTree(keyPath);
                }
                catch
                {
                    // Might happen and this is not a problem.
                }
                // Locate next in regfile
                pos = RegFileAsString.IndexOf(@"[HKEY_LOCAL_MACHINE\", pos);

            } while (pos > -1);
        }

        private void DeleteAllEntries()
        {
            RegistryKey key;

            string[] allEntries = GetAllTechtoolEntries();

            if (allEntries == null || allEntries.Length == 0)
                return;

            // Get all current XP Rasphone dial-up connections
            string[] dialupEntriesXp = null;
            key = Registry.CurrentUser.OpenSubKey(REG_DIALUP_ENTRIES);

            if (key != null)
            {
                dialupEntriesXp = key.GetSubKeyNames();
                key.Close();
            }

            const string regKey = @"RemoteAccess\Addresses\{0}";
            const string regKeyTechtool = @"Software\Torronix\vtc\dialupEntries\{0}";
            foreach (string oldEntry in allEntries)
            {
                key = Registry.LocalMachine.OpenSubKey(String.Format(regKeyTechtool, oldEntry));
                string entryName = (string)key.GetValue(REG_ENTRY_NAME);
                key.Close();

                // First remove all XP Rasphone network entries in registry
                if (dialupEntriesXp != null && Array.IndexOf(dialupEntriesXp, entryName) > -1)
                {
                    string regKeyXp = String.Format(regKey, entryName);
                    key = Registry.CurrentUser.OpenSubKey(regKeyXp);
                    if (key != null)
                    {
                        key.Close();
                        Registry.CurrentUser.DeleteSubKeyTree(regKeyXp);
                    }
                }

                DeleteRASEntry(entryName);

                // Remove old Techtool registry entries
                string regKeyEntry = String.Format(regKeyTechtool, oldEntry);
                key = Registry.LocalMachine.OpenSubKey(regKeyEntry);
                if (key != null)
                {
                    key.Close();
                    Registry.LocalMachine.DeleteSubKeyTree(regKeyEntry);
                }
            }
        }

        private void DeleteRASEntry(string EntryName)
        {
            uint returnValue;

            returnValue = Ras.RasValidateEntryName(null, EntryName);
            switch (returnValue)
            {
                case Ras.ERROR_SUCCESS:
                    break;
                case Ras.ERROR_ALREADY_EXISTS:
                    returnValue = Ras.RasDeleteEntry(null, EntryName);
                    if (returnValue != Ras.ERROR_SUCCESS)
                    {
                        throw new RASException("RasDeleteEntry", returnValue);
                    }
                    break;
                default:
                    throw new RASException("RasValidateEntryName", returnValue);
            }
        }

        private void CreateEntries()
        {
            // This results in an empty file. If the file is not empty, then there is someting to take care of 
            if (File.Exists(@"c:\temp\ras.txt"))
                File.Delete(@"c:\temp\ras.txt");

            string[] allEntries = GetAllTechtoolEntries();

            if (allEntries == null || allEntries.Length == 0)
                return;

            string modem = GetCurrentModem();

            // Create new entries
            foreach (string entryId in allEntries)
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(REG_TECHTOOL_ENTRIES + SEPARATOR + entryId);

                string AreaCode = (string)key.GetValue("AreaCode", string.Empty);
                int i = Convert.ToInt32(key.GetValue("CountryID", 0));
                // CountryCode == CountryID, they always have to be the same
                int CountryCode = i;
                string EntryName = (string)key.GetValue(REG_ENTRY_NAME, string.Empty);
                string PhoneNumber = (string)key.GetValue("PhoneNumber", string.Empty);
                string Type = (string)key.GetValue("Type", string.Empty);

                key.Close();

                // Create
                CreateEntry(EntryName,
                            CountryCode,
                            AreaCode,
                            PhoneNumber,
                            CountryCode,
                            Type,
                            modem
                );
            }
        }

        private void CreateEntry(string entryName, int countryCode, string areaCode, string localPhoneNumber, int countryId, string scriptName, string deviceName)
        {
            if (entryName == null)
                throw new ArgumentNullException();

            UInt32 retValue = 0;

            Ras._RASENTRY rasEntry = new Ras._RASENTRY();

            int sizeOfStruct = 0;
            UInt32 r = Ras.RasGetEntryProperties(null, null, IntPtr.Zero, ref sizeOfStruct, 0, 0);
            if (r != Ras.ERROR_BUFFER_TOO_SMALL)
            {
                throw new RASException("RasGetEntryProperties", r);
            }
            rasEntry.dwSize = sizeOfStruct;

            // optional values
            rasEntry.dwCountryCode = countryCode;
            rasEntry.szAreaCode = areaCode;
            rasEntry.szLocalPhoneNumber = localPhoneNumber;
            rasEntry.dwCountryID = countryId;
            rasEntry.szScript = scriptName;
            rasEntry.szDeviceType = MODEM;
            // rasphone.pbk-name may not contain any change directing or other special data
            rasEntry.szDeviceName = deviceName;
            rasEntry.dwFramingProtocol = Ras.FP_Ppp;
            rasEntry.dwfOptions = 0x2319;
            rasEntry.dwfNetProtocols = Ras.RASNP_NetBEUI | Ras.RASNP_Ipx | Ras.RASNP_Ip;
            rasEntry.dwAlternateOffset = rasEntry.dwSize;

            char[] extraBuffer = new char[2];
            int sizeOfBuffer = rasEntry.dwSize + extraBuffer.Length * Marshal.SystemDefaultCharSize;
            IntPtr pRasEntryBuffer = Marshal.AllocHGlobal(sizeOfBuffer);
            IntPtr pRasEntry = Marshal.AllocHGlobal(rasEntry.dwSize);
            ZeroMemory(pRasEntry, rasEntry.dwSize);

            Marshal.StructureToPtr(rasEntry, pRasEntry, false);
            byte[] pRasEntryBytes = new byte[rasEntry.dwSize];
            Marshal.Copy(pRasEntry, pRasEntryBytes, 0, rasEntry.dwSize);
            Marshal.Copy(pRasEntryBytes, 0, pRasEntryBuffer, rasEntry.dwSize);
            Marshal.Copy(extraBuffer, 0, new IntPtr(pRasEntryBuffer.ToInt64() + rasEntry.dwSize), extraBuffer.Length);


            try
            {
                int re_attempt = 0;
                do
                {
                    retValue = Ras.RasSetEntryProperties(
                        null,
                        entryName,
                        pRasEntryBuffer,
                        sizeOfBuffer,
                        0,
                        0);

                    switch (retValue)
                    {
                        case Ras.ERROR_SUCCESS:
                            if (re_attempt > 0)
                                Tracer.TraceVerbose(String.Format("RAS entry was successfully created after {0} retries.", re_attempt + 1));
                            re_attempt = 9; // Signal that we are done
                            break;
                        // Unknown parameter, the error code 87 is because RASEO_RequireCHAP or RASEO_RequirePAP is enabled
                        case Ras.ERROR_INVALID_PARAMETER:
                            if (re_attempt < 9) // Make up to nine attempts to create rasphone.
                                re_attempt++;
                            else
                            {
                                Tracer.TraceVerbose("Ras exception 87 was thrown after maximum number of retries.");
                                throw new RASException("RasSetEntryProperties", retValue);
                            }
                            break;
                        default:
                            throw new RASException("RasSetEntryProperties", retValue);
                    }

                } while (re_attempt < 9); // Look above, if re_attempt is below 9 then try again, otherwise leave
            }
            finally
            {
                Marshal.DestroyStructure(pRasEntry, typeof(Ras._RASENTRY));
                Marshal.FreeHGlobal(pRasEntry);
                Marshal.FreeHGlobal(pRasEntryBuffer);
            }
        }

        private string[] GetAllTechtoolEntries()
        {
            string[] allEntries = null;
            RegistryKey key = Registry.LocalMachine.OpenSubKey(REG_TECHTOOL_ENTRIES);

            if (key != null)
            {
                allEntries = key.GetSubKeyNames();
                key.Close();
            }
            return allEntries;
        }

        class DownloadedDialUpConfiguration
        {
            public DateTime LastScriptDate { get; set; }
            public string ScriptFile { get; set; }
        }
    }
}
