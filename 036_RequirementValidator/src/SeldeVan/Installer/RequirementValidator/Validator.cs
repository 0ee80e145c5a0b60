/*
 * Checks whether the machine meets configured installation requirements by querying WMI, .NET
 * network interfaces, the installed UI culture and folder access rights, and returns the outcome
 * as a TestResult. Execute stores the TTPreReq in a static field and resets the shared builders
 * and flags. It runs ValidateOS first so the OS caption and bitness are known, derives the colour
 * threshold, then runs either every check or only those the configuration enables. Each check
 * writes a heading and OK lines to one builder, and errors, warnings and not-OK lines to others. A
 * mandatory failure clears _prerequisitesMet, and most checks send exceptions through LogError,
 * which also counts as a failure.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Management;
using System.Net.NetworkInformation;
using System.Security.AccessControl;
using System.Security.Principal;
using System.Text;
using log4net;

namespace SeldeVan.Installer.RequirementValidator
{
    /// <summary>
    /// Class for validating install machine that tech tool requirements are meet
    /// </summary>
    public static class Validator
    {
        #region fields

        /// <summary>
        /// Collects section headings and passed-check lines; returned as the OK text of the
        /// TestResult.
        /// </summary>
        private static StringBuilder _sbOK;
        /// <summary>
        /// Collects one line per failed requirement; Execute only writes these to the log and does
        /// not return them.
        /// </summary>
        private static StringBuilder _sbNOK;
        /// <summary>
        /// Collects user-facing error text, plus exception messages and stack traces added by
        /// LogError; returned as the error text.
        /// </summary>
        private static StringBuilder _sbErr;
        /// <summary>
        /// Collects warnings for non-mandatory failures and for a colour mode that cannot be
        /// parsed; returned as the warning text.
        /// </summary>
        private static StringBuilder _sbWarn;

        /// <summary>
        /// WMI caption of the operating system, filled by ValidateOS and read by GetDiscRequired to
        /// pick the configuration entry.
        /// </summary>
        private static String _os = "";
        /// <summary>
        /// Set only when the WMI OSArchitecture value is exactly "64-bit" on Windows 7, 8 or 10;
        /// decides between the Bit64 and Bit32 configuration sections.
        /// </summary>
        private static Boolean _is64BitOs = false;
        /// <summary>
        /// Starts each run as true and is only ever set to false, so any single failing check
        /// decides the overall result.
        /// </summary>
        private static Boolean _prerequisitesMet = true;
        /// <summary>
        /// Configuration for the current run, assigned at the start of Execute and read by every
        /// check.
        /// </summary>
        static TTPreReq preReq;

        /// <summary>
        /// Free space needed on C: in GB. Zero means "not looked up yet", which triggers
        /// GetDiscRequired before the disk or RAM checks.
        /// </summary>
        private static double _discRequired = 0;
        /// <summary>
        /// Number of colours the display must exceed, computed as 2 to the power of the configured
        /// bit depth.
        /// </summary>
        private static double _ColorMode;
        /// <summary>
        /// RAM needed in GB, filled together with _discRequired by GetDiscRequired.
        /// </summary>
        private static double _ramRequired = 0;
        #endregion

        /// <summary>
        /// Must be assigned before Execute is called, because Execute and the checks log through it
        /// without a null check.
        /// </summary>
        public static ILog Log { get; set; }

        static string LogFormat(string message)
        {
            // Prefixes general progress messages, for example "Verifying installation
            // requirements" becomes "[LR] Verifying installation requirements".
            return string.Format("[LR] {0}", message);
        }
        static string LogFormatWarn(string message)
        {
            // Prefixes warning messages with a different tag from LogFormat, so validator warnings
            // can be told apart in the log.
            return string.Format("[REQ. VALIDATOR] {0}", message);
        }

        /// <summary>
        /// Executes a validation of system according to configuration, firstcheck true means this is first validation of process step.
        /// </summary>
        /// <param name="configObject"></param>
        /// <param name="firstCheck"></param>
        /// <returns></returns>
        public static TestResult Execute(TTPreReq configObject, Boolean firstCheck)
        {
            // Every private check reads this static field, so it must be set before any of them
            // runs.
            preReq = configObject;

            // The builders and flags are static, so they are recreated here to keep results from
            // an earlier call out of this TestResult.
            _sbOK = new StringBuilder();
            _sbNOK = new StringBuilder();
            _sbErr = new StringBuilder();
            _sbWarn = new StringBuilder();
            _os = "";
            _is64BitOs = false;
            _prerequisitesMet = true;
            _discRequired = 0;
           
            Log.Info(LogFormat("Verifying installation requirements"));
            // Must run before the disk and RAM lookups, because GetDiscRequired reads the _os and
            // _is64BitOs values set here.
            ValidateOS();

            // Calculate Required no of Colors
            try
            {
                // Strips "Bit" and "Item" from the enum name and raises 2 to that number; a member
                // named Bit16 gives 2^16 = 65536. If parsing fails, a warning is added and
                // _ColorMode keeps the value it already held.
                _ColorMode = Math.Pow(2, double.Parse(preReq.Graphics.ColorMode.ToString().Replace("Bit", "").Replace("Item", "")));
            }
            catch
            {
                _sbWarn.AppendLine("Could not calculate required no of color from value " + preReq.Graphics.ColorMode.ToString());
                _sbWarn.AppendLine("");
            }

            // ValidateAll ignores the individual Validate* switches and runs every check,
            // including antivirus and RSA.
            if (preReq.ValidateAll)
            {
                ValidateAll();
            }
            else
            {
                ValidateSelected();
            }
            
            if (_prerequisitesMet)
            {
                Log.Info(LogFormat("Installation requirements verified <OK>"));
            }
            else
            {
                Log.Info(LogFormat("Installation requirements verified <NOK>"));
                // Writes each not-OK line as its own log entry, dropping the empty lines left by
                // the trailing newlines.
                foreach (var item in _sbNOK.ToString().Split(new[] { Environment.NewLine }, StringSplitOptions.RemoveEmptyEntries).ToArray())
                {
                    Log.Info(LogFormat(item));
                }
            }
              
            // The arguments are passed in the order success flag, errors, OK text, warnings.
            return new TestResult(_prerequisitesMet, _sbErr.ToString(), _sbOK.ToString(), _sbWarn.ToString());
        }

        /// <summary>
        /// Performs validation of all requirements
        /// </summary>
        static void ValidateAll()
        {
            // Loads both the disk and RAM thresholds once, before any check that compares against
            // them.
            if (_discRequired == 0)
            {
                GetDiscRequired(_os);
            }
            
            // The fixed order here sets the order of sections in the OK text.
            AntivirusInstalledWin7();
            ValidateCPU();
            ValidateGPU();
            ValidateDVD();
            ValidateDiscSpace();
            ValidateInputDevice();
            ValidateNetwork();
            ValidateRam();
            ValidateTcpIp();
            ValidateUSB();
            ValidateOsLanguage();
            ValidateRSA();
        }

        /// <summary>
        /// Performs validation of selected requirements according to pre-requirement configuration
        /// </summary>
        static void ValidateSelected()
        {
            if (preReq.ValidateAntivirus)
            {
                AntivirusInstalledWin7();
            }
            if (preReq.ValidateCPU)
            {
                ValidateCPU();
            }
            if (preReq.ValidateGraphics)
            {
                ValidateGPU();
            }
            if (preReq.ValidateDVDSupport)
            {
                ValidateDVD();
            }
            // Each block below runs only when its configuration switch is true, in the same order
            // ValidateAll uses.
            if (preReq.ValidateDiscSpaceRequierd)
            {
                // only get this if a pre requirement to check the disk space are activated.
                if (_discRequired == 0)
                {
                    GetDiscRequired(_os);
                }
                ValidateDiscSpace();
            }
            if (preReq.ValidateInputDevice)
            {
                ValidateInputDevice();
            }
            if (preReq.ValidateNetwork)
            {
                ValidateNetwork();
            }
            if (preReq.ValidateRamRequierd)
            {
                // only get this if a pre requirement to check the ram is activated.
                if (_discRequired == 0)
                {
                    GetDiscRequired(_os);
                }
                ValidateRam();
            }
            if (preReq.ValidateTcpIPSupport)
            {
                ValidateTcpIp();
            }
            if (preReq.ValidateUSBSupport)
            {
                ValidateUSB();
            }
            if (preReq.ValidateOsLanguage)
            {
                ValidateOsLanguage();
            }
            if (preReq.ValidateRSA)
            {
                ValidateRSA();
            }
        }

        /// <summary>
        /// Validates that operation system language corresponds to pre-requirement configuration requirements language (EN) 
        /// </summary>
        private static void ValidateOsLanguage()
        {
            // Has no try/catch, so an exception here, for example from a missing OsLanguage
            // section, propagates out of Execute.
            _sbOK.AppendLine("********** OS Language **********");
            // Compares the neutral parent culture of the installed UI culture, so "en-US" and
            // "en-GB" both have parent "en" and pass, while "sv-SE" fails.
            if (CultureInfo.InstalledUICulture.Parent.ToString().ToUpper() != "EN")
            {
                // Mandatory makes a non-English OS fail the run; otherwise only a warning is
                // recorded and the run continues.
                if (preReq.OsLanguage.Language.Mandatory)
                {
                    _sbErr.AppendLine("The operating system's language (" + CultureInfo.InstalledUICulture.Name.ToString() + ") is not an English OS.");

                    _prerequisitesMet = false;
                    _sbNOK.AppendLine("The operating system's language (" + CultureInfo.InstalledUICulture.Name.ToString() + ") is not an English OS.- NOT OK");
                }
                else
                {

                    _sbWarn.AppendLine("The operating system's language (" + CultureInfo.InstalledUICulture.Name.ToString() + ") is not an English OS.");
                    Log.Warn(LogFormatWarn("The operating system's language (" + CultureInfo.InstalledUICulture.Name.ToString() + ") is not an English OS."));
                }
            }
            else
            {
                _sbOK.AppendLine("OS Language: " + CultureInfo.InstalledUICulture.Name.ToString() + " - OK");
                _sbOK.AppendLine("");
            }

        }

        /// <summary>
        /// gets the discspace required to proceed from configuration
        /// </summary>
        /// <param name="os"></param>
        private static void GetDiscRequired(string os)
        {

            // Only captions containing "windows 10", "windows 7" or "windows 8" set the
            // thresholds. Any other OS leaves both at zero, so a disk or RAM check would then pass
            // against zero.
            bool windows10 = os.ToLower().Contains("windows 10");
            if (windows10 || os.ToLower().Contains("windows 7") || _os.ToLower().Contains("windows 8"))
            {
                // Windows 10 reads OS entry 0, and Windows 7 and 8 both read OS entry 1, so the
                // configuration's OS list must have at least two entries in that order.
                int osIndex = windows10 ? 0 : 1;

                // _is64BitOs must already be set by ValidateOS, otherwise the 32-bit figures are
                // used.
                if (_is64BitOs)
                {
                    _discRequired = preReq.OS[osIndex].Bit64.DiscSpaceRequierd.GB;
                    _ramRequired = preReq.OS[osIndex].Bit64.RamRequierd.GB;
                }
                else
                {
                    _discRequired = preReq.OS[osIndex].Bit32.DiscSpaceRequierd.GB;
                    _ramRequired = preReq.OS[osIndex].Bit32.RamRequierd.GB;
                }
            }
        }

        /// <summary>
        /// Validates operating system vs configured requirements
        /// </summary>
        private static void ValidateOS()
        {
            try
            {
                _sbOK.AppendLine("********** Operating system **********");
                // Reads the Caption of the first Win32_OperatingSystem instance; First throws if
                // WMI returns none, and the catch then counts that as a failure.
                _os = new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem")
                    .Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("Caption")).First().ToString().Trim();
                // Removes spaces and non-ASCII symbols so the caption can be matched against fixed
                // strings without spaces, for example "Microsoft Windows 10 Pro" becomes
                // "MicrosoftWindows10Pro".
                string osname = StringCompact(_os);

                // Branch order is safe because "microsoftwindows7" and "microsoftwindows8" are not
                // substrings of "microsoftwindows10"; a caption for 8.1 still matches the Windows
                // 8 branch.
                if (osname.ToLower().Contains("microsoftwindows7"))
                {
                    //win7
                    if (new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem")
                    .Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("OSArchitecture")).First().ToString() == "64-bit")
                    {
                        _is64BitOs = true;
                    }
                    if (_is64BitOs)
                    {
                        _sbOK.AppendLine("Microsoft Windows 7 64-bit - OK");
                    }
                    else
                    {
                        _sbOK.AppendLine("Microsoft Windows 7 32-bit - OK");
                    }
                }
                else if (osname.ToLower().Contains("microsoftwindows8"))
                {
                    //win8
                    if (new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem")
                    .Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("OSArchitecture")).First().ToString() == "64-bit")
                    {
                        _is64BitOs = true;
                    }
                    if (_is64BitOs)
                    {
                        _sbOK.AppendLine("Microsoft Windows 8 64-bit - OK");
                    }
                    else
                    {
                        _sbOK.AppendLine("Microsoft Windows 8 32-bit - OK");
                    }

                }
                else if (osname.ToLower().Contains("microsoftwindows10"))
                {
                    //win10
                    if (new ManagementObjectSearcher("SELECT * FROM Win32_OperatingSystem")
                    .Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("OSArchitecture")).First().ToString() == "64-bit")
                    {
                        _is64BitOs = true;
                    }
                    if (_is64BitOs)
                    {
                        _sbOK.AppendLine("Microsoft Windows 10 64-bit - OK");
                    }
                    else
                    {
                        _sbOK.AppendLine("Microsoft Windows 10 32-bit - OK");
                    }
                }
                else
                {
                    // Any caption not matched above, including XP, fails the run regardless of
                    // configuration. XP only gets a more specific error text.
                    if (osname.ToLower().Contains("microsoftwindowsxp"))
                    {
                        // This OS (XP) is not supported
                        _sbErr.AppendLine("Windows XP was found on this computer. The installation will be cancelled.");
                        _sbErr.AppendLine("Microsoft no longer provides technical assistance or automatic updates for Windows XP to help you protect your PC.");
                        _sbErr.AppendLine("Therefore, running Tech Tool on a computer with Windows XP is no longer supported.");
                    }
                    else
                    {
                        _sbErr.AppendLine("Your current version of operating system is not supported by Tech Tool.");
                        _sbErr.AppendLine("Check the system requirements in the DVD booklet for supported versions.");
                    }
                    _sbNOK.AppendLine("Operating System: " + _os + " - NOT OK");
                    _prerequisitesMet = false;
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Convert a string to a string compact string
        /// </summary>
        /// <param name="osname"></param>
        /// <returns></returns>
        static string StringCompact(string osname)
        {
            // Builds the result by string concatenation, so the cost grows with the square of the
            // length; OS captions are short.
            string newString = string.Empty;
            // ASCII encoding turns any non-ASCII character, such as a trademark symbol, into byte
            // 63, so dropping 63 below also removes those characters.
            foreach (var character in new ASCIIEncoding().GetBytes(osname))
            {
                switch (character)
                {
                    case 32:// space
                    case 63:
                        // question mark
                        break;
                    default:
                        newString = newString + ((char)character).ToString();
                        break;
                }

            }
            return newString;
        }

        /// <summary>
        /// Validates network connections vs configured requirements
        /// </summary>
        private static void ValidateNetwork()
        {
            try
            {
                _sbOK.AppendLine("********** network connection speed **********");

                bool minLAN = false;

                NetworkInterface[] interfaces = NetworkInterface.GetAllNetworkInterfaces();

                ManagementObjectSearcher searcher;
                // Lists adapters not made by Microsoft and whose PNP device ID does not start with
                // ROOT\. The backslash is doubled twice: once for C# and once for the WQL LIKE
                // escape.
                searcher = new ManagementObjectSearcher("SELECT * FROM   Win32_NetworkAdapter " +
                "WHERE  Manufacturer != 'Microsoft' AND NOT PNPDeviceID " +
                "LIKE 'ROOT\\\\%'");

                // Orders adapters by WMI Index so they are checked and reported in a stable order.
                IEnumerable<ManagementObject> queryCollection = from ManagementObject p in searcher.Get().Cast<ManagementObject>()
                                                                 orderby Convert.ToUInt32(p.Properties["Index"].Value)
                                                                 select p;

                foreach (ManagementObject mo in queryCollection.ToList())
                {
                    // Finds the configuration entry with the same Index to get its Description,
                    // which is the name the .NET NetworkInterface list uses. This runs a new WMI
                    // query for every adapter.
                    object adapterName = new ManagementObjectSearcher("SELECT * FROM Win32_NetworkAdapterConfiguration")
                   .Get()
                   .OfType<ManagementObject>()
                   .Where(x => x.GetPropertyValue("Index").ToString() == mo.GetPropertyValue("Index").ToString())
                   .Select(x => x.GetPropertyValue("Description"))
                   .FirstOrDefault();

                    // If no configuration entry matched, adapterName is null and ToString throws;
                    // the empty catch then skips only that adapter.
                    try
                    {
                        foreach (NetworkInterface item in interfaces)
                        {
                            if (adapterName.ToString() == item.Description)
                            {
                                // Speed is in bits per second, so the threshold is 10,000,000; a 1
                                // Gbit link reports 1000000000 and is listed as 1000.
                                if (item.Speed > 10000000)
                                {
                                    _sbOK.AppendLine(adapterName.ToString() + " " + (item.Speed / 1000000) + "MB/s - OK");
                                    minLAN = true;
                                }
                                else
                                {
                                    _ = preReq.Network.Online.Mandatory;
                                }
                            }

                        }
                    }
                    catch
                    {
                    }

                }
                // One fast enough adapter is enough to pass; slower adapters add no output of
                // their own.
                if (!minLAN)
                {
                    // The pass or fail decision uses the Network.Installed switch, not the
                    // Network.Online switch read above.
                    if (preReq.Network.Installed.Mandatory)
                    {
                        _sbErr.AppendLine("No network connection detected.");
                        _prerequisitesMet = false;
                        _sbNOK.AppendLine("No network connection detected.- NOT OK");
                    }
                    else
                    {
                        _sbWarn.AppendLine("Validation failed for - NetworkAdapters, verify that network connection is available. Installation continues");
                        Log.Warn(LogFormatWarn("Validation failed for - NetworkAdapters, verify that network connection is available. Installation continues"));

                    }

                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

        }

        /// <summary>
        /// Validate DVD devices vs configured requirements
        /// </summary>
        private static void ValidateDVD()
        {
            try
            {
                _sbOK.AppendLine("********** DVD Disc Drive available **********");
                // Counts logical disks whose DriveType, read as a string, equals "5"; a count of
                // zero is treated as no disc drive.
                if (new ManagementObjectSearcher("SELECT * FROM Win32_LogicalDisk")
                    .Get().OfType<ManagementObject>().Where(x => x.GetPropertyValue("DriveType").ToString() == "5")
                    .Select(x => x.GetPropertyValue("DriveType")).ToArray().Length == 0)
                {
                    // Mandatory turns a missing drive into a failed run; otherwise a warning is
                    // written both to the warning text and the log.
                    if (preReq.DVDSupport.Available.Mandatory)
                    {
                        _sbErr.AppendLine("No disk drive detected.");
                        _prerequisitesMet = false;
                        _sbNOK.AppendLine("No disk drive detected. - NOT OK");
                    }
                    else
                    {
                        _sbWarn.AppendLine("Validation failed for - Disc Drive, no discdrive found but installation continues.");
                        _sbWarn.AppendLine("");
                        Log.Warn(LogFormatWarn("Validation failed for - Disc Drive, no discdrive found but installation continues."));
                    }
                }
                else
                {
                    _sbOK.AppendLine("DVD Disc Drive: - OK");
                    _sbOK.AppendLine("");
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }

        }

        /// <summary>
        /// Validate USB devices vs configured requirements
        /// </summary>
        private static void ValidateUSB()
        {
            try
            {
                _sbOK.AppendLine("********** USB port available **********");
                // Passes if any USB controller reports ProtocolSupported equal to "16", compared
                // as a string.
                if (new ManagementObjectSearcher("SELECT * FROM Win32_USBController")
                    .Get().OfType<ManagementObject>().Where(x => x.GetPropertyValue("ProtocolSupported").ToString() == "16")
                    .Select(x => x.GetPropertyValue("ProtocolSupported")).ToArray().Length == 0)
                {
                    if (preReq.USBSupport.Available.Mandatory)
                    {
                        _sbErr.AppendLine("No support for USB devices detected.");
                        _prerequisitesMet = false;
                        _sbNOK.AppendLine("No support for USB devices detected. - NOT OK");
                    }
                    else
                    {
                        _sbWarn.AppendLine("Validation failed for - USB device not detected but installation continues.");
                        _sbWarn.AppendLine("");
                        Log.Warn(LogFormatWarn("Validation failed for - USB device not detected but installation continues."));
                    }
                }
                else
                {
                    _sbOK.AppendLine("USB: - OK");
                    _sbOK.AppendLine("");
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Validate Tcpip is installed vs configured requirements
        /// </summary>
        private static void ValidateTcpIp()
        {
            try
            {
                _sbOK.AppendLine("********** TcpIP support installed **********");
                // Array Contains on the captions uses string equality, so only a caption exactly
                // equal to "Tcpip", with that casing, counts.
                if (!new ManagementObjectSearcher("SELECT * FROM Win32_NetworkProtocol")
                    .Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("Caption")).ToArray().Contains("Tcpip"))
                {
                    if (preReq.TcpIPSupport.Available.Mandatory)
                    {
                        _sbErr.AppendLine("No support for TCP/IP detected.");
                        _prerequisitesMet = false;
                        _sbNOK.AppendLine("No support for TCP/IP detected.- NOT OK");
                    }
                    else
                    {
                        _sbWarn.AppendLine("Validation failed for - TcpIP support, could not verify TcpIP support. Check that computer have TcpIP support. Installation continues.");
                        _sbWarn.AppendLine("");
                        Log.Warn(LogFormatWarn("Validation failed for - TcpIP support, could not verify TcpIP support. Check that computer have TcpIP support. Installation continues."));
                    }
                }
                else
                {
                    _sbOK.AppendLine("TcpIP: - OK");
                    _sbOK.AppendLine("");
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Validate Keyboard and Mouse are installed vs configured requirements
        /// </summary>
        private static void ValidateInputDevice()
        {
            try
            {
                _sbOK.AppendLine("********** Keyboard and Mouse **********");
                // Looks only at the first keyboard WMI returns; with none, the null-conditional
                // gives null, which is not "OK", so it counts as missing.
                if (new ManagementObjectSearcher("SELECT * FROM Win32_KeyBoard")
                    .Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("Status")).FirstOrDefault()?.ToString() != "OK")
                {
                    if (preReq.InputDevice.Keyboard.Mandatory)
                    {
                        _sbErr.AppendLine("No keyboard input device found.");
                        _prerequisitesMet = false;
                        _sbNOK.AppendLine("No keyboard input device found. - NOT OK");
                    }
                    else
                    {
                        _sbWarn.AppendLine("Validation failed -No Keyboard found, check that keyboard is available. Installation continues.");
                        _sbWarn.AppendLine("");
                        Log.Warn(LogFormatWarn("Validation failed -No Keyboard found, check that keyboard is available. Installation continues."));
                    }
                }
                else
                {
                    _sbOK.AppendLine("Keyboard: - OK");
                }
                // Like the keyboard check, only the first pointing device's Status is compared
                // with "OK". The mandatory decision here reads the Keyboard switch.
                if (new ManagementObjectSearcher("SELECT * FROM Win32_PointingDevice")
                    .Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("Status")).FirstOrDefault()?.ToString() != "OK")
                {
                    if (preReq.InputDevice.Keyboard.Mandatory)
                    {
                        _sbErr.AppendLine("No pointing device, such as mouse or touch screen, found.");
                        _prerequisitesMet = false;
                        _sbNOK.AppendLine("No pointing device, such as mouse or touch screen, found. - NOT OK");
                    }
                    else
                    {
                        _sbWarn.AppendLine("Validation failed - No Pointing Device found, verify that pointing device such as mouse or touch screen is available. Installation continues.");
                        _sbWarn.AppendLine("");
                        Log.Warn(LogFormatWarn("Validation failed - No Pointing Device found, verify that pointing device such as mouse or touch screen is available. Installation continues."));
                    }
                }
                else
                {
                    _sbOK.AppendLine("Mouse: - OK");
                    _sbOK.AppendLine("");
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Validate GPU resolution vs configured requirements
        /// </summary>
        private static void ValidateGPU()
        {

            try
            {
                _sbOK.AppendLine("********** Graphical settings **********");
                // A default ManagementScope queries the local machine's default WMI namespace.
                ManagementScope scope = new ManagementScope();
                ObjectQuery query = new ObjectQuery("SELECT * FROM CIM_VideoControllerResolution");
                int height = 0;
                int width = 0;
                long color = 0;
                using (var searcher = new ManagementObjectSearcher(scope, query))
                {
                    // Keeps the largest width, height and colour count seen across all reported
                    // resolutions, each chosen separately. If none are reported, all three stay
                    // zero and fail below.
                    foreach (var resolution in searcher.Get())
                    {
                        if (width < int.Parse(resolution["HorizontalResolution"].ToString()))
                        {
                            width = int.Parse(resolution["HorizontalResolution"].ToString());
                        }
                        if (height < int.Parse(resolution["VerticalResolution"].ToString()))
                        {
                            height = int.Parse(resolution["VerticalResolution"].ToString());
                        }
                        if (color < long.Parse(resolution["NumberOfColors"].ToString()))
                        {
                            color = long.Parse(resolution["NumberOfColors"].ToString());
                        }
                    }
                }

                // The supported value must be strictly greater than MinValue; a MinValue of 768
                // with a best height of 768 fails.
                if (height <= preReq.Graphics.ScreenHeight.MinValue)
                {
                    _sbErr.AppendLine("Screen resolution doesn't support screen height greater than " + preReq.Graphics.ScreenHeight.MinValue);
                    _prerequisitesMet = false;
                    _sbNOK.AppendLine("Screen resolution doesn't support screen height greater than " + preReq.Graphics.ScreenHeight.MinValue + "- NOT OK");
                }
                else
                {
                    _sbOK.AppendLine(string.Format("Screen Resolution ScreenHeight {0} - OK", height));
                }
                if (width <= preReq.Graphics.ScreenWidth.MinValue)
                {
                    _sbErr.AppendLine("Screen resolution doesn't support screen width greater than " + preReq.Graphics.ScreenWidth.MinValue);
                    _prerequisitesMet = false;
                    _sbNOK.AppendLine("Screen resolution doesn't support screen width greater than " + preReq.Graphics.ScreenWidth.MinValue + "- NOT OK");
                }
                else
                {
                    _sbOK.AppendLine(string.Format("Screen Resolution ScreenWidth {0} - OK", width));

                }
                // Compared with 2^bits from Execute, so with a 16-bit setting the colour count
                // must exceed 65536.
                if (color <= _ColorMode)
                {
                    _sbErr.AppendLine("Color quality doesn't support color mode greater than " + preReq.Graphics.ColorMode.ToString());
                    _prerequisitesMet = false;
                    _sbNOK.AppendLine("Color quality doesn't support color mode greater than " + preReq.Graphics.ColorMode.ToString() + "- NOT OK");
                }
                else
                {
                    _sbOK.AppendLine(string.Format("Screen Resolution Color Quality - OK"));
                }
            }

            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Validate CPU vs configured requirements
        /// </summary>
        private static void ValidateCPU()
        {
            try
            {
                _sbOK.AppendLine("********** Single CPU **********");
                short numberOfCpu;
                // Reads NumberOfProcessors from the first Win32_ComputerSystem entry and parses it
                // as a short.
                if (short.TryParse(new ManagementObjectSearcher("SELECT * FROM Win32_ComputerSystem")
                             .Get().OfType<ManagementObject>().Select(x => x.GetPropertyValue("NumberOfProcessors")).First().ToString(),
                                                    out numberOfCpu))
                {
                    // Only an upper limit is checked; for example, MaxValue 1 with 2 processors
                    // fails the run.
                    if (numberOfCpu > preReq.CPU.NoOfProcessors.MaxValue)
                    {
                        _sbErr.AppendLine(string.Format("Tech Tool only support {0} processor(s), this computer has {1} processor(s).", preReq.CPU.NoOfProcessors.MaxValue, numberOfCpu));
                        _prerequisitesMet = false;
                        _sbNOK.AppendLine(string.Format("Tech Tool only support {0} processor(s), this computer has {1} processor(s). - NOT OK", preReq.CPU.NoOfProcessors.MaxValue, numberOfCpu));
                    }
                    else
                    {
                        _sbOK.AppendLine("No of cpu's: " + numberOfCpu + " - OK");
                        _sbOK.AppendLine("");
                    }
                }
                else
                {
                    // A parse failure adds an error but no not-OK line, so nothing about it
                    // appears in the not-OK log entries.
                    _sbErr.AppendLine("Could not establish number of CPUs.");
                    _prerequisitesMet = false;
                }

            }

            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Validate Anti-Virus software vs configured requirements
        /// </summary>
        private static void AntivirusInstalledWin7()
        {
            _sbOK.AppendLine("********** Valid Antivirus **********");
            // Queries the root\SecurityCenter2 namespace on this machine, addressed by machine
            // name.
            string wmipathstr = @"\\" + Environment.MachineName + @"\root\SecurityCenter2";
            try
            {
                bool validAV = false;

                ManagementObjectSearcher searcher = new ManagementObjectSearcher(wmipathstr, "SELECT * FROM AntivirusProduct");

                ManagementObjectCollection instances = searcher.Get();
                // With no products, the "No anti-virus" failure is added here and validAV stays
                // false, so the "No valid" failure below is added as well.
                if (instances.Count > 0)
                {
                    foreach (ManagementObject queryObj in instances)
                    {
                        // Formats ProductState as lower-case hex and looks only at its last two
                        // digits; 266240 becomes "41000", ending in "00". A value below 16 gives
                        // one digit, Substring then throws, and the catch records a failure.
                        int value = int.Parse(queryObj.GetPropertyValue("ProductState").ToString());
                        string productState = value.ToString("x");

                        // A "00" ending counts as present and up to date; "10" counts as present
                        // but not updated; any other ending leaves validAV unchanged.
                        if (productState.Substring(productState.Length - 2, 2) == "00")
                        {
                            _sbOK.AppendLine("Antivirus available and up to date: " + queryObj.GetPropertyValue("displayName").ToString() + " - OK");
                            _sbOK.AppendLine("");
                            validAV = true;
                        }
                        else if (productState.Substring(productState.Length - 2, 2) == "10")
                        {
                            if (preReq.Antivirus.Updated.Mandatory)
                            {
                                _sbErr.AppendLine("Anti-virus software not updated - please update your anti-virus system: " + queryObj.GetPropertyValue("displayName").ToString());
                                _prerequisitesMet = false;
                                _sbNOK.AppendLine("Anti-virus software not updated: " + queryObj.GetPropertyValue("displayName").ToString() + " - NOT OK");
                                // validAV is set even when the product fails as not updated, so
                                // the general "No valid" error below is not added on top of it.
                                validAV = true;
                                Log.Warn(LogFormatWarn("Anti-virus software not updated: " + queryObj.GetPropertyValue("displayName").ToString()));
                            }
                            else
                            {
                                _sbWarn.AppendLine("Validation failed for - Valid Antivirus, software not updated, please update your anti-virus system " + queryObj.GetPropertyValue("displayName").ToString());
                                _sbWarn.AppendLine("");
                                validAV = true;
                                Log.Warn(LogFormatWarn("Validation failed for - Valid Antivirus, software not updated: " + queryObj.GetPropertyValue("displayName").ToString()));
                            }
                        }
                    }
                }
                else
                {
                    _sbErr.AppendLine("No anti-virus software detected.");
                    _prerequisitesMet = false;
                    _sbNOK.AppendLine("No anti-virus software detected. - NOT OK");
                }
                // The run fails unless at least one product ended in "00" or "10".
                if (!validAV)
                {
                    _sbErr.AppendLine("No valid anti-virus software detected.");
                    _prerequisitesMet = false;
                    _sbNOK.AppendLine("No valid software detected. - NOT OK");
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Validate available disc space vs configured requirements
        /// </summary>
        private static void ValidateDiscSpace()
        {
            try
            {
                _sbOK.AppendLine("********** Free disc space on C: **********");
                // Scans every logical disk but checks only the one named C:; if there is no C:,
                // nothing beyond the heading is written and the check passes.
                foreach (ManagementObject queryObj in ExecuteQuery("Win32_LogicalDisk").Get())
                {
                    if (queryObj["name"].ToString().ToUpper() == "C:")
                    {
                        double value;
                        if (double.TryParse(queryObj["FreeSpace"].ToString(), out value))
                        {
                            // The threshold is converted from GB to bytes with 2^30; a 20 GB
                            // requirement needs at least 21474836480 free bytes.
                            if (value < _discRequired * 1073741824)
                            {
                                // The reported free space is shown in GB rounded to two decimals,
                                // using the same 1024-based units as the comparison.
                                _sbErr.AppendLine("There is not enough available space (" + Math.Round(value / 1024 / 1024 / 1024, 2) + " GB) on the machine. Please exit the installation and free some space (minimum required space: " + _discRequired + " GB) and try again.");
                                _prerequisitesMet = false;
                                _sbNOK.AppendLine("There is not enough available space (" + Math.Round(value / 1024 / 1024 / 1024, 2) + " GB) on the machine. (Minimum required space: " + _discRequired + " GB)- NOT OK");
                            }
                            else
                            {
                                _sbOK.AppendLine("Minimum required " + _discRequired + " GB, available: " + Math.Round(value / 1024 / 1024 / 1024, 2) + " GB - OK");
                                _sbOK.AppendLine("");
                            }
                        }
                        else
                        {
                            _sbErr.AppendLine("Could not determine free disk space.");
                            _prerequisitesMet = false;
                            _sbNOK.AppendLine("Could not determine free disk space. - NOT OK");

                        }
                    }
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Validate available ram vs configured requirements
        /// </summary>
        private static void ValidateRam()
        {

            try
            {
                _sbOK.AppendLine("********** Ram Memory **********");
                double value;
                // Adds up the Capacity of every memory module in bytes, then round-trips the sum
                // through a string; with no modules the sum is 0 and still parses.
                if (double.TryParse(new ManagementObjectSearcher("SELECT * FROM Win32_PhysicalMemory")
                             .Get().OfType<ManagementObject>().Sum(x => Convert.ToDouble(x.GetPropertyValue("Capacity"))).ToString(),
                                                    out value))
                {
                    // Compares in GB, with bytes divided by 2^30: two 4294967296-byte modules give
                    // 8 GB. The messages show the available amount in MB instead.
                    if (value / 1073741824 < _ramRequired)
                    {
                        _sbErr.AppendLine("Not enough RAM Memory (at least " + _ramRequired + " GB Ram required. Available: " + (value / 1024 / 1024) + " MB.)");
                        _prerequisitesMet = false;
                        _sbNOK.AppendLine("Not enough RAM Memory (at least " + _ramRequired + " GB Ram required. Available: " + (value / 1024 / 1024) + " MB.)- NOT OK");
                    }
                    else
                    {
                        _sbOK.AppendLine("Required " + (_ramRequired * 1024) + " MB, available: " + (value / 1024 / 1024) + " MB - OK");
                        _sbOK.AppendLine("");
                    }
                }
                else
                {
                    _sbErr.AppendLine("Could not determine RAM Memory.");
                    _prerequisitesMet = false;
                    _sbNOK.AppendLine("Could not determine RAM Memory. - NOT OK");
                }
            }
            catch (Exception ex)
            {
                LogError(ex);
            }
        }

        /// <summary>
        /// Performs a managementobject query serch on pc
        /// </summary>
        /// <param name="key"></param>
        /// <returns></returns>
        private static ManagementObjectSearcher ExecuteQuery(string key)
        {
            // Builds a WQL query selecting all properties of the given class, for example "select
            // * from Win32_LogicalDisk".
            return new ManagementObjectSearcher("select * from " + key);
        }

        /// <summary>
        /// Logs an error, adds error information to output object and sets result to false
        /// </summary>
        /// <param name="ex"></param>
        private static void LogError(Exception ex)
        {
            // Called from the catch blocks of the checks, so any exception both adds its message
            // and stack trace to the error text and fails the whole run.
            Log.Error(ex);
            _sbErr.AppendLine(ex.Message);
            _sbErr.AppendLine(ex.StackTrace);
            _prerequisitesMet = false;
        }


        /// <summary>
        /// Validates RSA
        /// </summary>
        /// <returns></returns>
        public static void ValidateRSA()
        {
            // Public, but it writes to the static builders created in Execute, so calling it
            // before Execute has run throws at this line, outside the try.
            _sbOK.AppendLine("********** Valid RSA path and access **********");
            // Builds the MachineKeys folder under the common application data folder.
            string rsaReadpath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData), @"Microsoft\Crypto\RSA\MachineKeys");
            try
            {
                var fsca = new FileSystemAccess();
                FileSystemRights fsr = fsca.GetRights("S-1-5-32-544", rsaReadpath); //Local Administrators group
                // FileSystemRights.Read combines several read bits, and HasFlag is true only when
                // all of them are present.
                bool hasAccess = fsr.HasFlag(FileSystemRights.Read);

                if (!hasAccess)
                {
                    _sbErr.AppendLine(string.Format("Administrators group must have read/write access to {0} to be able to install Tech Tool." + Environment.NewLine + "Please contact your local administrator.", rsaReadpath));
                    _sbNOK.AppendLine(string.Format("ValidateRSA failed, Administrators group must have read/write access to {0} to be able to install Tech Tool. - NOT OK", rsaReadpath));
                    _prerequisitesMet = false;
                }
                // The system account is checked only after the Administrators check has passed, so
                // at most one of the two access errors is reported.
                if (hasAccess)
                {
                    fsr = fsca.GetRights("S-1-5-18", rsaReadpath); //System account

                    hasAccess = fsr.HasFlag(FileSystemRights.Read);
                    if (!hasAccess)
                    {
                        _sbErr.AppendLine(string.Format("System account must have read access to {0} to be able to run Tech Tool." + Environment.NewLine + "Please contact your local administrator.", rsaReadpath));
                        _sbNOK.AppendLine(string.Format("ValidateRSA failed, System account must have read access to {0} to be able to run Tech Tool. - NOT OK", rsaReadpath));
                        _prerequisitesMet = false;
                    }
                }
            }
            catch (UnauthorizedAccessException ex)
            {
                // Each catch writes its own explanation first, then LogError adds the exception
                // details and logs the error.
                _sbErr.AppendLine(string.Format("Current user cannot read permissions of {0}." + Environment.NewLine + "Please contact your local administrator.", rsaReadpath));
                _sbNOK.AppendLine(string.Format("ValidateRSA failed, current user cannot read permissions of {0}. - NOT OK", rsaReadpath));
                _prerequisitesMet = false;
                LogError(ex);
            }
            catch (FileNotFoundException ex)
            {
                _sbErr.AppendLine(string.Format("Tech Tool requires that {0} exist." + Environment.NewLine + "Please contact your local administrator.", rsaReadpath));
                _sbNOK.AppendLine(string.Format("ValidateRSA failed, Tech Tool requires that {0} exist. - NOT OK", rsaReadpath));
                _prerequisitesMet = false;
                LogError(ex);
            }
            catch (Exception ex)
            {
                _sbErr.AppendLine(string.Format("ValidateRSA failed with error {0} ", ex.Message));
                _sbNOK.AppendLine(string.Format("ValidateRSA failed with error {0}  - NOT OK", ex.Message));
                _prerequisitesMet = false;
                LogError(ex);
            }
            // Appended on every path that reaches here, including after the failures above, so the
            // OK text always ends this section with this line.
            _sbOK.AppendLine("ValidateRSA completed - OK.");
        }
    }
}
