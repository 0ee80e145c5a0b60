/*
 * Downloads a dial-up configuration script from a remote service and turns it into Windows RAS
 * phonebook entries. CheckForNewDialupNetworkConnection drives the flow. First it sends a request
 * that identifies the client by a registry id, a partner id and the current user id. A non-empty
 * returned script is split into files in a working folder, and the entries recorded under
 * REG_TECHTOOL_ENTRIES are removed. Next, .reg files are imported with regedit and script files
 * are copied to the system folder. Finally, one RAS entry is created for each subkey the import
 * left under that key.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using Microsoft.Win32;
using SeldeVan.Baf.NetworkServices.SecurityService.DataContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.Proxies;
using ClientConfigFilesRequestType = Torronix.NAMS.MessageObjects.ExternalSC.V2.ClientConfigFilesRequestType;
using RequesterType = Torronix.NAMS.MessageObjects.ExternalSC.V2.RequesterType;
using ClientConfigFilesRequest = Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.ClientConfigFilesRequest;
using HeaderType = Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.HeaderType;
using ConfigurationManager = System.Configuration.ConfigurationManager;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings.Entities
{
    /// <summary>
    /// Manages the retrieval and creation of dial-up network connections
    /// </summary>
    public class DialUpManager
    {
        private const string REG_TECHTOOL_ENTRIES = "Software\\Torronix\\vtc\\dialupEntries";
        private const string REG_CLIENT_ID_PATH = "SOFTWARE\\Torronix\\SafeClient";
        private const string REG_CLIENT_ID = "SAFE_CLIENT_ID";
        private const string REG_ENTRY_NAME = "Entry";
        private const string REG_DIALUP_ENTRIES = @"RemoteAccess\Addresses";
        private const string SEPARATOR = "\\";
        private const string REG_MODEM_KEY = "VCModemName";
        private const string REG_MODEM_SECTION = "RemoteAccess";
        private const string NEW_ROW = "\n";
        private const string NEW_ROW2 = "\r\n";
        private const string MODEM = "modem";
        private const string KERNEL32 = "kernel32.DLL";

        private static DialUpManager singletonInstance;

        /// <summary>
        /// Fills native memory with zeros. CreateEntry uses it so the RASENTRY buffer holds no
        /// leftover bytes before the structure is marshaled into it.
        /// </summary>
        [DllImport(KERNEL32, EntryPoint = "RtlZeroMemory")]
        private static extern void ZeroMemory(IntPtr dest, int size);

        /// <summary>
        /// Gets the singleton instance of the <see cref="DialUpManager" />
        /// </summary>
        /// <value>The <see cref="DialUpManager" /> singleton instance.</value>
        public static DialUpManager SingletonInstance
        {
            // The instance is created on first access and reused after that. The protected
            // constructor limits creation to this class and its subclasses.
            get
            {
                if (singletonInstance == null)
                {
                    singletonInstance = new DialUpManager();
                }

                return singletonInstance;
            }
        }

        /// <summary>
        /// The constructor
        /// </summary>
        protected DialUpManager()
        {
        }

        /// <summary>
        /// Check if there are new dialup connections on the torronix server
        /// </summary>
        /// <returns>Always <c>true</c>.</returns>
        public bool CheckForNewDialupNetworkConnection(System.ComponentModel.BackgroundWorker phonebookThread)
        {
            // 1 - Connect to server etc
            bool result;

            // Progress 1 is reported before the service call, 2 from
            // DownloadClientDialupNetworkConnections once the download returned, and 3 after
            // installing. A null worker skips all reporting.
            if (phonebookThread != null) phonebookThread.ReportProgress(1);
            DownloadClientDialupNetworkConnections(phonebookThread);
            if (phonebookThread != null) phonebookThread.ReportProgress(3);

            // This line is only reached without an exception. Failures in the download or the
            // installation propagate to the caller.
            result = true;

            return result;
        }

        private void InstallDialUpNetworkConnectionsFromScriptFile(string configurationScript, DateTime scriptDate)
        {
            // ParseConfiguration must write the files before ProcessFiles imports, copies and
            // deletes them.
            List<FileInfo> lstFileinfo = ParseConfiguration(configurationScript);
            ProcessFiles(lstFileinfo);
        }

        private string GetCurrentModem()
        {
            string modem = null;
            // Reads the modem name from HKCU\RemoteAccess. It is null when the key or value is
            // missing, and CreateEntry then gets a null device name.
            RegistryKey modemKey = Registry.CurrentUser.OpenSubKey(REG_MODEM_SECTION);

            if (modemKey != null)
            {
                modem = (string)modemKey.GetValue(REG_MODEM_KEY);
                modemKey.Close();
            }

            return modem;
        }

        private void DownloadClientDialupNetworkConnections(System.ComponentModel.BackgroundWorker phonebookThread)
        {
            DownloadedDialUpConfiguration clientConfigFiles;

            // When no script came back, clientConfigFiles may be null. It is only dereferenced
            // when the result is true.
            bool foundNewDialup = GetNewClientDialUpNetworkConnections(out clientConfigFiles);

            if (phonebookThread != null) phonebookThread.ReportProgress(2);

            if (foundNewDialup)
            {
                DateTime scriptDate = clientConfigFiles.LastScriptDate;
                InstallDialUpNetworkConnectionsFromScriptFile(clientConfigFiles.ScriptFile, scriptDate);
            }
        }

        private string GetClientId()
        {
            string clientId = null;
            // Opens the local machine key read-only. Any value type is turned into a string, and a
            // missing key or value gives null.
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(REG_CLIENT_ID_PATH, false))
            {
                if (key != null)
                {
                    object value = key.GetValue(REG_CLIENT_ID);
                    if (value != null)
                    {
                        clientId = value.ToString();
                    }
                }
            }

            return clientId;
        }

        private string GetCurrentUserId()
        {
            ServiceFactory factory = new ServiceFactory();
            IService<Baf.NetworkServices.SecurityService.ServiceContracts.ISecurityService> service = factory.GetSecurityService();

            UserIdRequest request = new UserIdRequest();
            UserIdResponse response;
            try
            {
                // The proxy is closed in finally even when the call throws. The exception then
                // propagates and no user id is returned.
                response = service.Proxy.GetCurrentUserId(request);
            }
            finally
            {
                service.Close();
            }

            return response.UserId;
        }

        private string GetPartnerId()
        {
            ServiceFactory serviceFactory = new ServiceFactory();
            // Uses the same open, call and close pattern as GetCurrentUserId, here with the
            // partner data service.
            IService<SybeNiaWcfServiceLibrary.IPartnerDataService> partnerService = serviceFactory.GetPartnerDataService();

            SybeNiaWcfServiceLibrary.PartnerRequest partnerRequest = new SybeNiaWcfServiceLibrary.PartnerRequest();
            SybeNia.Common.Entities.PartnerProfile PartnerProfile;
            try
            {
                PartnerProfile = partnerService.Proxy.GetPartnerProfile(partnerRequest);
            }
            finally
            {
                partnerService.Close();
            }

            return PartnerProfile.PartnerId;
        }

        private bool GetNewClientDialUpNetworkConnections(out DownloadedDialUpConfiguration clientConfigFilesOut)
        {
            clientConfigFilesOut = null;

            ServiceFactory factory = new ServiceFactory();
            // The service is closed in the finally below. That also covers failures of the three
            // id lookups made while the request is built.
            IService<Torronix.NAMS.AC.Services.Interface.IESWService> service = factory.GetESWService();

            try
            {
                // The request always carries a fixed early LastScriptDate, never the date of a
                // previously installed script.
                ClientConfigFilesRequest request = new ClientConfigFilesRequest
                    {
                        Body = new ClientConfigFilesRequestType
                            {
                                LastScriptDate = new DateTime(1950, 1, 1),
                                Requester = new RequesterType
                                                {
                                                    ClientId = GetClientId(),
                                                    PartnerId = GetPartnerId(),
                                                    UserId = GetCurrentUserId()
                                                }
                            },
                        Header = new HeaderType
                                 {
                                     Caller = "TechTool",
                                     CallerVersion = GetExecutingAssemblyVersion(),
                                     TransactionId = Guid.NewGuid().ToString(),
                                     ModuleName = GetType().Assembly.FullName,
                                     ModuleVersion = GetExecutingAssemblyVersion()
                                 }
                    };

                Torronix.NAMS.MessageObjects.ExternalSC.V2.MessageContracts.ClientConfigFilesResponse response =
                    service.Proxy.GetClientConfigFiles(request);

                // A null response or body leaves the out value null. A body with an empty
                // ScriptFile fills the out value but still returns false.
                if (response != null && response.Body != null)
                {
                    clientConfigFilesOut = new DownloadedDialUpConfiguration
                                           {
                                               LastScriptDate = response.Body.LastScriptDate,
                                               ScriptFile = response.Body.ScriptFile
                                           };
                }

                if (clientConfigFilesOut != null && !string.IsNullOrEmpty(clientConfigFilesOut.ScriptFile))
                {
                    return true;
                }
            }
            finally
            {
                service.Close();
            }

            return false;
        }


        /// <summary>
        /// Gets the executing assembly version.
        /// </summary>
        private string GetExecutingAssemblyVersion()
        {
            // The FileVersion of the assembly's file is used as both the caller version and the
            // module version in the header.
            string executingAssemblyPath = Assembly.GetExecutingAssembly().Location;
            string executingAssemblyVersion = FileVersionInfo.GetVersionInfo(executingAssemblyPath).FileVersion;
            return executingAssemblyVersion;
        }

        #region Registry files processing
        private List<FileInfo> ParseConfiguration(string configuration)
        {
            #region Initialize variables
            List<FileInfo> lstFileInfo = new List<FileInfo>();
            // Files are written to the folder of the executing assembly's first module, plus the
            // optional WorkingFolder app setting. ProcessFiles rebuilds the same path to find
            // them, so both path builds must stay in step.
            string modulePath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            StringBuilder registryFilePath = new StringBuilder(modulePath.Substring(0, modulePath.LastIndexOf(SEPARATOR)));
            registryFilePath.Append(SEPARATOR);

            string wkfld = ConfigurationManager.AppSettings["WorkingFolder"];
            if (!string.IsNullOrEmpty(wkfld))
            {
                registryFilePath.Append(wkfld);
                registryFilePath.Append(SEPARATOR);
            }

            if (!Directory.Exists(registryFilePath.ToString()))
            {
                Directory.CreateDirectory(registryFilePath.ToString());
            }
            #endregion

            // Must add another slash for the characters to be treated as a string in a search (the slash
            // itself is the escape character)
            string strSearch1 = @"C:\\WINDOWS\\system\\";
            // Hard-coded system paths in the script are rewritten to this machine's system
            // directory in .reg escaped form. For example, C:\Windows\System32 becomes
            // C:\\Windows\\System32\\. The match is case-sensitive.
            string strReplace1 = Environment.SystemDirectory.Replace(@"\", @"\\") + @"\\";
            if (configuration.Contains(strSearch1))
            {
                configuration = configuration.Replace(strSearch1, strReplace1);
            }


            int length = -1;
            // CRLF is folded to LF so that each line ends with the one-character NEW_ROW that the
            // offsets below count on.
            if (configuration.Contains(NEW_ROW2))
            {
                configuration = configuration.Replace(NEW_ROW2, NEW_ROW);
            }
            // A script without @START yields an empty list and writes no files.
            int iPos = configuration.IndexOf("@START");
            if (iPos < 0)
            {
                return lstFileInfo;
            }

            do
            {
                #region Set filetype
                // Each block is @TYPE value, @FILENAME value, then content up to @STOP, and the +1
                // skips the one character after each marker. Example: @START, newline, @TYPE 1,
                // newline, @FILENAME a.reg, newline, DATA, newline, @STOP gives type 1, file a.reg
                // and the content DATA followed by a newline.
                iPos = configuration.IndexOf("@TYPE", iPos) + "@TYPE".Length + 1;
                length = configuration.IndexOf(NEW_ROW, iPos) - iPos;
                FileInfo fileInfo;
                fileInfo.Type = configuration.Substring(iPos, length);
                iPos = iPos + length;
                #endregion

                #region Set filename
                iPos = configuration.IndexOf("@FILENAME", iPos) + "@FILENAME".Length + 1;
                length = configuration.IndexOf(NEW_ROW, iPos) - iPos;
                fileInfo.Filename = configuration.Substring(iPos, length);
                // Path.GetInvalidFileNameChars includes the directory separators, so only bare
                // names are listed and written, and . and .. are refused. A rejected block's
                // content is still stepped over so that parsing continues.
                bool isPlainFileName = IsPlainFileName(fileInfo.Filename);
                if (isPlainFileName)
                {
                    lstFileInfo.Add(fileInfo);
                }
                else
                {
                    Tracer.TraceVerbose("Configuration file entry '{0}' is not a plain file name and is skipped.", fileInfo.Filename);
                }
                #endregion

                #region Write file
                // Skips the newline after the filename, so the content starts on the next line and
                // runs up to, but not including, @STOP.
                iPos = iPos + length + NEW_ROW.Length;
                length = configuration.IndexOf("@STOP", iPos) - iPos;
                string strBuffer = configuration.Substring(iPos, length);
                if (isPlainFileName)
                {
                    // Any existing file of the same name in the working folder is overwritten.
                    StreamWriter sw = new StreamWriter(registryFilePath.ToString() + fileInfo.Filename, false);
                    sw.Write(strBuffer);
                    sw.Close();
                }
                iPos = iPos + length;
                #endregion

                // Searching from the end of this block's content finds the next block. A result of
                // -1 ends the loop.
                iPos = configuration.IndexOf("@START", iPos);
            }
            while (iPos > -1);

            return lstFileInfo;
        }

        private static bool IsPlainFileName(string fileName)
        {
            return !string.IsNullOrEmpty(fileName)
                   && fileName.IndexOfAny(Path.GetInvalidFileNameChars()) < 0
                   && fileName != "."
                   && fileName != "..";
        }
        
        private void ProcessFiles(List<FileInfo> listOfFileInfo)
        {
            #region Clear existing dial up entries
            // Old entries are removed before the import because the imported .reg files repopulate
            // the same REG_TECHTOOL_ENTRIES key that DeleteAllEntries enumerates.
            DeleteAllEntries();
            #endregion

            #region Initialize registry and rasphone files
            string modulePath = Assembly.GetExecutingAssembly().GetModules()[0].FullyQualifiedName;
            StringBuilder registryFilePath = new StringBuilder(modulePath.Substring(0, modulePath.LastIndexOf(SEPARATOR)));

            registryFilePath.Append(SEPARATOR);

            string wkfld = ConfigurationManager.AppSettings["WorkingFolder"];
            if (!string.IsNullOrEmpty(wkfld))
            {
                registryFilePath.Append(wkfld);
                registryFilePath.Append(SEPARATOR);
            }

            // Script files go to the system directory plus the optional RasScriptFolder setting.
            string rasphoneFolder = ConfigurationManager.AppSettings["RasScriptFolder"];
            StringBuilder rasScriptPath = new StringBuilder(Environment.SystemDirectory);
            rasScriptPath.Append(SEPARATOR);

            if (rasphoneFolder != null)
            {
                rasScriptPath.Append(rasphoneFolder);
                rasScriptPath.Append(SEPARATOR);
            }

            #endregion

            foreach (FileInfo fileInfo in listOfFileInfo)
            {
                string fullFilename = registryFilePath.ToString() + fileInfo.Filename;
                // Type 1 is imported as a .reg file and type 2 is copied as a script. A file of
                // any other type is only deleted below.
                switch (fileInfo.Type)
                {
                    case "1":
                        #region Registry
                        // Subtrees named in the file are removed first, so values no longer in the
                        // file do not survive the import.
                        ClearRegistryKeys(fullFilename);
                        Process p = new Process();
                        p.StartInfo.FileName = "regedit.exe";
                        // /s imports silently. WaitForExit ensures the import has finished before
                        // CreateEntries reads the registry.
                        p.StartInfo.Arguments = string.Format(" /s \"{0}\"", fullFilename);
                        p.Start();
                        p.WaitForExit();
                        break;
                        #endregion

                    case "2":
                        #region Rasphone
                        // An existing script of the same name is overwritten.
                        File.Copy(fullFilename, (rasScriptPath.ToString() + fileInfo.Filename), true);
                        break;
                        #endregion
                }

                //Clean up
                File.Delete(fullFilename);
            }

            // RAS entries are built from whatever the imports left under REG_TECHTOOL_ENTRIES.
            CreateEntries();
        }

        private void ClearRegistryKeys(string registryFullFilename)
        {
            if (!File.Exists(registryFullFilename))
            {
                return;
            }

            StreamReader file = new StreamReader(registryFullFilename);
            string regFileContent = file.ReadToEnd();
            file.Close();
            file.Dispose();

            int index = 0;
            // Each [HKEY_LOCAL_MACHINE\...] section header names a subtree to delete, so
            // [HKEY_LOCAL_MACHINE\Software\X] deletes Software\X. Headers for other hives are not
            // touched.
            index = regFileContent.IndexOf("[HKEY_LOCAL_MACHINE\\", index);
            if (index < 0)
            {
                return;
            }

            do
            {
                index += @"[HKEY_LOCAL_MACHINE\".Length;
                int length = regFileContent.IndexOf("]", index) - index;

                string key = regFileContent.Substring(index, length);
                try
                {
                    // Failures such as a missing key are swallowed, so the remaining headers are
                    // still processed.
                    Registry.LocalMachine.DeleteSubKeyTree(key);
                }
                catch
                {
                }

                // Searching from just past the previous prefix moves on to the next header.
                index = regFileContent.IndexOf("[HKEY_LOCAL_MACHINE\\", index);
            }
            while (index > -1);
        }
        #endregion Registry files processing

        #region Registry methods to DialUp connections
        /// <summary>
        /// Deletes all dial up connections to be replaced with new ones.
        /// </summary>
        private void DeleteAllEntries()
        {
            RegistryKey registryKey;

            string[] techtoolEntries = GetAllTechtoolEntries();

            // There is nothing to remove when the key is absent or has no subkeys.
            if (techtoolEntries == null || techtoolEntries.Length == 0)
            {
                return;
            }

            string[] existingEntries = null;

            // These are the current user's RemoteAccess\Addresses subkey names. An entry's
            // Addresses subkey is deleted only when its name appears in this list.
            registryKey = Registry.CurrentUser.OpenSubKey(REG_DIALUP_ENTRIES);
            if (registryKey != null)
            {
                existingEntries = registryKey.GetSubKeyNames();
                registryKey.Close();
            }

            string regAddress = @"RemoteAccess\Addresses\{0}";
            string regTechtoolEntry = @"Software\Torronix\vtc\dialupEntries\{0}";

            foreach (string ent in techtoolEntries)
            {
                registryKey = Registry.LocalMachine.OpenSubKey(string.Format(regTechtoolEntry, ent));
                // Each subkey's Entry value holds the RAS entry name used both in the phonebook
                // and under Addresses.
                string entryName = (string)registryKey.GetValue(REG_ENTRY_NAME);
                registryKey.Close();

                if (existingEntries != null && Array.IndexOf(existingEntries, entryName) > -1)
                {
                    string key = string.Format(regAddress, entryName);
                    registryKey = Registry.CurrentUser.OpenSubKey(key);
                    if (registryKey != null)
                    {
                        registryKey.Close();
                        Registry.CurrentUser.DeleteSubKeyTree(key);
                    }
                }
                // This runs for every recorded entry, whether or not it had an Addresses subkey.
                DeleteRASEntry(entryName);

                string keyTechtool = string.Format(regTechtoolEntry, ent);
                registryKey = Registry.LocalMachine.OpenSubKey(keyTechtool);
                if (registryKey != null)
                {
                    registryKey.Close();
                    // Removing the record empties the key for the import and CreateEntries that
                    // follow.
                    Registry.LocalMachine.DeleteSubKeyTree(keyTechtool);
                }
            }
        }

        private void DeleteRASEntry(string EntryName)
        {
            // With a null phonebook the default phonebook is checked. Success means the name is
            // unused and nothing is done; already-exists means the entry is deleted; any other
            // code is raised as RASException.
            uint nErrorValue = Ras.RasValidateEntryName(null, EntryName);

            switch (nErrorValue)
            {
                case (uint)Ras.ErrorValue.ERROR_SUCCESS:
                    break;
                case (uint)Ras.ErrorValue.ERROR_ALREADY_EXISTS:

                    nErrorValue = Ras.RasDeleteEntry(null, EntryName);

                    if (nErrorValue == (uint)Ras.ErrorValue.ERROR_SUCCESS)
                    {
                        break;
                    }

                    throw new RASException("RasDeleteEntry", nErrorValue);
                default:
                    throw new RASException("RasValidateEntryName", nErrorValue);
            }

        }

        /// <summary>
        /// Builds one phonebook entry from each registry record, using the same modem for all of
        /// them.
        /// </summary>
        private void CreateEntries()
        {
            if (File.Exists("c:\\temp\\ras.txt"))
            {
                File.Delete("c:\\temp\\ras.txt");
            }

            string[] techtoolEntries = GetAllTechtoolEntries();

            if (techtoolEntries == null || techtoolEntries.Length == 0)
            {
                return;
            }

            string currentModem = GetCurrentModem();

            foreach (string entry in techtoolEntries)
            {
                RegistryKey key = Registry.LocalMachine.OpenSubKey(REG_TECHTOOL_ENTRIES + SEPARATOR + entry);

                // Missing values fall back to an empty string or zero. The country id also serves
                // as the country code.
                string areacode = (string)key.GetValue("AreaCode", string.Empty);

                int countryId = Convert.ToInt32(key.GetValue("CountryID", 0));
                int countryCode = countryId;

                string entryName = (string)key.GetValue(REG_ENTRY_NAME, string.Empty);
                string phonenumber = (string)key.GetValue("PhoneNumber", string.Empty);
                string scriptName = (string)key.GetValue("Type", string.Empty);

                key.Close();

                // A failure throws here and stops the creation of any later entries.
                CreateEntry(entryName, countryCode, areacode, phonenumber, countryId, scriptName, currentModem);
            }
        }

        private void CreateEntry(string entryName,
                                       int countryCode,
                                       string areaCode,
                                       string localPhoneNumber,
                                       int countryId,
                                       string scriptName,
                                       string deviceName)
        {
            if (entryName == null)
            {
                throw new ArgumentNullException();
            }

            uint ret = 0;

            Ras._RASENTRY re;
            re = new Ras._RASENTRY();

            int NbBytes = 0;

            // Get the size of the data needed for the RASENTRY structure
            uint ok = Ras.RasGetEntryProperties(null, null, IntPtr.Zero, ref NbBytes, 0, 0);
            // A query with no buffer is expected to return ERROR_BUFFER_TOO_SMALL and put the
            // needed RASENTRY size in NbBytes. Any other result is raised as RASException.
            if (ok != (uint)Ras.ErrorValue.ERROR_BUFFER_TOO_SMALL)
            {
                throw new RASException("RasGetEntryProperties", ok);
            }

            // sizeof(RASENTRY)
            re.dwSize = NbBytes;
            re.dwCountryCode = countryCode;

            re.szAreaCode = areaCode;
            re.szLocalPhoneNumber = localPhoneNumber;
            re.dwCountryID = countryId;
            re.szScript = scriptName;
            re.szDeviceType = MODEM;
            re.szDeviceName = deviceName;
            re.dwFramingProtocol = (int)Ras.RasFramingProtocol.RASFP_Ppp;
            // The flags and protocols are the same for every entry. Only the names, numbers,
            // script and device vary.
            re.dwfOptions = (uint)(
                                          Ras.RasEntryFlags.RASEO_UseCountryAndAreaCodes |
                                          Ras.RasEntryFlags.RASEO_IpHeaderCompression |
                                          Ras.RasEntryFlags.RASEO_RemoteDefaultGateway |
                                          Ras.RasEntryFlags.RASEO_ModemLights |
                                          Ras.RasEntryFlags.RASEO_SwCompression |
                                          Ras.RasEntryFlags.RASEO_NetworkLogon);

            re.dwfNetProtocols = (int)(Ras.RasProtocolFlags.RASNP_NetBEUI | Ras.RasProtocolFlags.RASNP_Ipx | Ras.RasProtocolFlags.RASNP_Ip);
            // The alternate number list starts right after the structure. Two zero chars form an
            // empty list, so bufferSize is dwSize plus two characters, which is dwSize + 4 with
            // two-byte chars.
            re.dwAlternateOffset = re.dwSize;

            char[] emptyAlternateNumbers = new char[2];
            int bufferSize = re.dwSize + emptyAlternateNumbers.Length * Marshal.SystemDefaultCharSize;

            // newBuffer receives the marshaled structure. buffer receives a byte copy of it plus
            // the empty alternate list, and buffer is what is passed to RAS.
            IntPtr buffer = Marshal.AllocHGlobal(bufferSize);
            IntPtr newBuffer = Marshal.AllocHGlobal(re.dwSize);
            try
            {
                // Zeroing first means fields and padding the marshaler does not write stay zero.
                ZeroMemory(newBuffer, re.dwSize);
                Marshal.StructureToPtr(re, newBuffer, false);

                byte[] arrayOfBytes = new byte[re.dwSize];
                Marshal.Copy(newBuffer, arrayOfBytes, 0, re.dwSize);
                // buffer holds only a byte copy, so the marshaled strings belong to newBuffer and
                // are freed once, through DestroyStructure in the finally block.
                Marshal.Copy(arrayOfBytes, 0, buffer, re.dwSize);
                Marshal.Copy(emptyAlternateNumbers, 0, new IntPtr(buffer.ToInt64() + re.dwSize), emptyAlternateNumbers.Length);

                // Retry RasSetEntryProperties in case it fails with 87 (guaranteed to work after a while)            
                int count = 0;
                bool isFinished = false;
                do
                {
                    // Only ERROR_INVALID_PARAMETER is retried, at once and with no delay. count
                    // reaches 9 after nine such failures, so the tenth failure throws. Any other
                    // error throws immediately.
                    ret = Ras.RasSetEntryProperties(null, entryName, buffer, bufferSize, 0, 0);
                    switch (ret)
                    {
                        case (uint)Ras.ErrorValue.ERROR_SUCCESS:
                            if (count > 0)
                            {
                                Tracer.TraceVerbose("RAS entry was successfully created after {0} retries.", count + 1);
                            }
                            isFinished = true;
                            break;
                        case (uint)Ras.ErrorValue.ERROR_INVALID_PARAMETER:
                            if (count < 9)
                            {
                                count++;
                            }
                            else
                            {
                                Tracer.TraceVerbose("Ras exception 87 was thrown after maximum number of retries.");
                                throw new RASException("RasSetEntryProperties", ret);
                            }
                            break;
                        default:
                            throw new RASException("RasSetEntryProperties", ret);
                    }
                } while (!isFinished);
            }
            finally
            {
                // DestroyStructure releases the strings allocated by StructureToPtr, and
                // FreeHGlobal then releases both blocks.
                Marshal.DestroyStructure(newBuffer, typeof(Ras._RASENTRY));
                Marshal.FreeHGlobal(newBuffer);
                Marshal.FreeHGlobal(buffer);
            }
        }

        /// <summary>
        /// Returns null when the key is missing, and callers treat that like an empty list.
        /// </summary>
        private string[] GetAllTechtoolEntries()
        {
            RegistryKey registryKey;
            string[] existingEntries = null;

            registryKey = Registry.LocalMachine.OpenSubKey(REG_TECHTOOL_ENTRIES);

            if (registryKey != null)
            {
                existingEntries = registryKey.GetSubKeyNames();
                registryKey.Close();
            }

            return existingEntries;
        }

        #endregion

        #region helper structs and classes
        /// <summary>
        /// This nested type hides System.IO.FileInfo inside this class, so every FileInfo here is
        /// this pair of strings.
        /// </summary>
        struct FileInfo
        {
            // Filename of registry or script
            public string Filename;
            // Type of file 1=registry, 2=script
            public string Type;
        }

        /// <summary>
        /// Holds the script text and its date, copied from the service response body.
        /// </summary>
        private class DownloadedDialUpConfiguration
        {
            public DateTime LastScriptDate { get; set; }

            public string ScriptFile { get; set; }
        }
        #endregion helper structs and classes
    }
}
