/*
 * Reports the versions of the installed product and its MSI packages, the operating system, RP1210
 * adapters, APCI databases and libraries, and Java, Internet Explorer and .NET. The product
 * version is read from the registry first. If the registry has none, the last entry of an
 * installer XML file is used; that file is deserialized in the constructor and again whenever the
 * cached copy is null. Package lists are the XML packages for that version, filtered by their
 * InstallCondition text against OS bitness, Windows 7 and the installation-type flags. Each listed
 * package is then checked against its DisplayVersion under the Uninstall registry key. APCI data
 * comes from product-service system requests, and many public methods trace exceptions and return
 * empty or partial results.
 */
using System;
using SeldeVan.Waf.Utility.Common.Factory;
using System.Xml.Serialization;

using System.Linq;
using System.Text;
using System.IO;
using SeldeVan.Waf.Utility.Shared.Helpers;
using System.Management;
using System.Globalization;
using System.Collections.Generic;
using Microsoft.Win32;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.Utility.VersionProvider.APCI;

namespace SeldeVan.Waf.Utility.VersionProvider
{
    internal class TechToolVersionProvider : IVersionProvider
    {
        /// <summary>
        /// Cached result of Deserialize; it stays null when the XML could not be read, and the
        /// TechToolInstallerxml getter then retries.
        /// </summary>
        private TechToolInstaller _techToolInstallerxml;
        /// <summary>
        /// Creates the product service proxies used for the APCI queries; each APCI method closes
        /// the service it creates.
        /// </summary>
        private IExternalServicesFactory ExternalServices;
        private string installedVersionPath;
        /// <summary>
        /// Supplies OS bitness, the Windows 7 check and installation-type flags, which decide which
        /// XML packages are reported.
        /// </summary>
        private IInstallationTypeManager installationTypemgr;

        /// <summary>
        /// RP1210 INI file whose APIImplementations entries list the installed adapter drivers.
        /// </summary>
        private readonly string rp1210IniPath = @"C:\Windows\RP121032.ini";
        /// <summary>
        /// Registry key under HKLM whose subkey names are reported as the installed Java versions.
        /// </summary>
        private readonly string javaVersionsRegistryPath = @"Software\JavaSoft\Java Runtime Environment";

        public TechToolVersionProvider(IInstallationTypeManager installationTypeManager,
            IExternalServicesFactory ExternalService, string versionXMLPath)
        {
            Tracer.TraceVerboseEntered();
            ExternalServices = ExternalService;
            installationTypemgr = installationTypeManager;
            installedVersionPath = versionXMLPath;
            // Deserialization runs eagerly here. If the XML file is missing and the registry has
            // no version, the FileNotFoundException propagates out of the constructor.
            _techToolInstallerxml = Deserialize(InstalledVersionPath);

            Tracer.TraceVerboseLeaving();
        }
    
        public string InstalledVersionPath
        {
            get { return installedVersionPath; }
            set { installedVersionPath = value; }
        }
        /// <summary>
        /// Lazy accessor: each read retries deserialization while the cached value is null, so a
        /// file created later is picked up. Assignments are ignored.
        /// </summary>
        public TechToolInstaller TechToolInstallerxml
        {
            get
            {
                if (_techToolInstallerxml == null)
                {
                    _techToolInstallerxml = Deserialize(InstalledVersionPath);
                }
                return _techToolInstallerxml;
            }
            set { }
        }
        /// <summary>
        /// Returns null for any read or parse failure, with one exception. If InstalledVersions.xml
        /// is missing and the registry also has no version, the exception is rethrown, because no
        /// version source exists at all.
        /// </summary>
        private TechToolInstaller Deserialize(string path)
        {
            Tracer.TraceVerboseEntered();
            try
            {
                XmlSerializer serializer = new XmlSerializer(typeof(TechToolInstaller));
                using (FileStream fs = new FileStream(path, FileMode.Open))
                {
                    TechToolInstaller result = (TechToolInstaller)serializer.Deserialize(fs);
                    fs.Close();
                    return result;
                }
            }
            catch (FileNotFoundException ex)
            {
                // Only the expected file name triggers the registry fallback check; any other
                // missing file just returns null.
                if (ex.FileName.Contains(@"InstalledVersions.xml"))
                {
                    Tracer.TraceException(ex);
                    Tracer.TraceInformation("Entered fileNotFoundException in deserialize method");
                    // try to read  the version information from registry instead
                    string regVersion = RegistryHelper.GetTechToolVersion();
                    if (regVersion == "")
                    {
                        Tracer.TraceInformation("No version information in registry");
                        // A rethrow from this catch is not handled by the general catch below, so
                        // it leaves the method.
                        throw;
                    }
                    else
                    {
                        Tracer.TraceInformation("Version information is in registry");
                        // Returning null is intended here: callers read the version from the
                        // registry, and the getter will retry the file later.
                        return null;
                    }
                }
                else
                {
                    Tracer.TraceException(ex);
                    return null;
                }

            }
            catch (System.Exception ex)
            {
                Tracer.TraceException(ex);
                return null;
            }
        }

        /// <summary>
        /// Looks up the package for one component in the last XML version entry. It reports the
        /// expected version, the installed-version result and the product code. Any failure yields
        /// an empty ApplicationVersion.
        /// </summary>
        public ApplicationVersion GetMsiComponentVersion(MsiComponent component)
        {
            try
            {
                VersionInformation versionInformation = TechToolInstallerxml.VersionInformation.Last();
                // The enum name has underscores turned into spaces to match RegistryName, e.g. a
                // member Some_Tool matches "Some Tool". SingleOrDefault throws on duplicates, and
                // a null result fails at package.Version; both end in the catch.
                Package package = versionInformation.Package.SingleOrDefault(item => item.RegistryName == component.ToString().Replace("_", " "));
                
                // ActualVersion is either the plain registry-confirmed version or a mismatch or
                // "Not installed" message built by ClonePackage.
                return new ApplicationVersion()
                {
                    ExpectedVersion = package.Version,
                    ActualVersion = GetInstalledVersionNumber(package).Version,
                    Id = package.ProductCode,
                    Name = package.RegistryName
                };
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return new ApplicationVersion();
            }
        }

        /// <summary>
        /// The registry value wins. The XML is consulted only when the registry returns an empty
        /// string, and any failure there gives string.Empty.
        /// </summary>
        public string GetTechToolVersion()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                string regVersion = RegistryHelper.GetTechToolVersion();
                if (regVersion == "")
                {
                    // Last() relies on the newest version being the final VersionInformation
                    // element in the XML.
                    regVersion = TechToolInstallerxml.VersionInformation.Last().Version;
                }
                return regVersion;
            }
            catch (Exception)
            {
                Tracer.TraceInformation("Entered generic exception in GetTechToolVersion method");
                return string.Empty;
            }
        }

        /// <summary>
        /// Builds the package list for the installed version, applying the same InstallCondition
        /// filtering as GetApplicationVersions but returning Package objects. On failure the partly
        /// filled result is returned, with Package not yet assigned.
        /// </summary>
        public VersionInformation GetInstalledVersionInformation()
        {
            Tracer.TraceVerboseEntered();

            VersionInformation versionInformation = new VersionInformation();
            var t = new List<Package>();
            try
            {
                string ttVersion = FormatTechToolKey(RegistryHelper.GetTechToolVersion());
                if (ttVersion == "")
                {
                    ttVersion = FormatTechToolKey(TechToolInstallerxml.VersionInformation.Last().Version);
                }
                if (TechToolInstallerxml != null)
                {
                    versionInformation.Version = ttVersion;
                    // Only XML entries whose Version equals the three-part key exactly are used;
                    // with no match the package list is empty. Results are ordered by
                    // RegistryName.
                    var sortedPackages = TechToolInstallerxml.VersionInformation
                        .Where(item => item.Version == ttVersion)
                        .SelectMany(item => item.Package)
                        .OrderBy(x => x.RegistryName);
                    foreach (var p in sortedPackages)
                    {

                        // InstallCondition is matched case-insensitively by substring. Packages
                        // marked OS64 are skipped on 32-bit systems, and all others pass this
                        // check.
                        if (!p.InstallCondition.ToUpper().Contains("OS64") || installationTypemgr.Is64BitOperatingSystem())
                        {
                            // WIN7 packages are decided only by the Windows 7 check and skip the
                            // installation-type rules below.
                            if (p.InstallCondition.ToUpper().Contains("WIN7"))
                            {
                                if (installationTypemgr.IsWin7())
                                {
                                    t.Add(GetInstalledVersionNumber(p));
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // The flag checks below are separate ifs, so with several flags
                                // set a package can be added once by each branch it satisfies.
                                if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Full))
                                {
                                    // Full with Developer takes every package. Full alone excludes
                                    // packages whose condition contains DEV.
                                    if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Developer))
                                        t.Add(GetInstalledVersionNumber(p));
                                    else
                                        if (!p.InstallCondition.ToUpper().Contains("DEV"))
                                        t.Add(GetInstalledVersionNumber(p));

                                }
                                if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Lite))
                                {
                                    // && binds tighter than ||, so this reads LITE or (CORE and
                                    // not DEV). LITE packages are taken even when marked DEV.
                                    if (p.InstallCondition.ToUpper().Contains("LITE") || p.InstallCondition.ToUpper().Contains("CORE") && !p.InstallCondition.ToUpper().Contains("DEV"))
                                        t.Add(GetInstalledVersionNumber(p));
                                }
                                // Core and RMI share one rule. With Developer, only CORE+DEV
                                // packages are taken; without it, only CORE packages not marked
                                // DEV.
                                if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Core) ||
                                    installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.RMI))
                                {
                                    if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Developer))
                                    {
                                        if (p.InstallCondition.ToUpper().Contains("CORE") && p.InstallCondition.ToUpper().Contains("DEV"))
                                            t.Add(GetInstalledVersionNumber(p));
                                    }
                                    else if (p.InstallCondition.ToUpper().Contains("CORE") && !p.InstallCondition.ToUpper().Contains("DEV"))
                                        t.Add(GetInstalledVersionNumber(p));
                                }

                            }
                        }
                    }
                }




                // Package is assigned only after the loop succeeds, so an exception skips this
                // line.
                versionInformation.Package = t;
                Tracer.TraceVerboseLeaving();
                return versionInformation;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                Tracer.TraceVerboseLeaving();
                return versionInformation;
            }
        }
        /// <summary>
        /// Same version selection and InstallCondition filtering as GetInstalledVersionInformation,
        /// but each hit becomes an ApplicationVersion whose ActualVersion is the registry check
        /// result. A failure returns the entries gathered so far.
        /// </summary>
        public IEnumerable<ApplicationVersion> GetApplicationVersions()
        {
            Tracer.TraceVerboseEntered();
            var appVersion = new List<ApplicationVersion>();
            try
            {

                // Same three-part key derivation as above: registry first, then the last XML
                // entry.
                string ttVersion = FormatTechToolKey(RegistryHelper.GetTechToolVersion());
                if (ttVersion == "")
                {
                    ttVersion = FormatTechToolKey(TechToolInstallerxml.VersionInformation.Last().Version);

                }
                var dpack = new Dictionary<Package, bool>();
                if (TechToolInstallerxml != null)
                {
                    var sortedPackages = TechToolInstallerxml.VersionInformation
                        .Where(item => item.Version == ttVersion)
                        .SelectMany(item => item.Package)
                        .OrderBy(x => x.RegistryName);


                    foreach (Package p in sortedPackages)
                    {
                        // Packages marked OS64 are reported only on 64-bit systems.
                        if (!p.InstallCondition.ToUpper().Contains("OS64") || installationTypemgr.Is64BitOperatingSystem())
                        {
                            // WIN7-conditioned packages depend only on the Windows 7 check.
                            if (p.InstallCondition.ToUpper().Contains("WIN7"))
                            {
                                if (installationTypemgr.IsWin7())
                                {
                                    appVersion.Add(new ApplicationVersion
                                    {
                                        Id = p.ProductCode,
                                        Name = p.RegistryName,
                                        ActualVersion = GetInstalledVersionNumber(p).Version
                                    });
                                }
                                else
                                {
                                    continue;
                                }
                            }
                            else
                            {
                                // Full plus Developer reports all packages, while Full alone drops
                                // DEV-marked ones. Later flag branches can add the same package
                                // again.
                                if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Full))
                                {
                                    if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Developer))
                                        appVersion.Add(new ApplicationVersion
                                        {
                                            Id = p.ProductCode,
                                            Name = p.RegistryName,
                                            ActualVersion = GetInstalledVersionNumber(p).Version
                                        });
                                    else
                                        if (!p.InstallCondition.ToUpper().Contains("DEV"))
                                        appVersion.Add(new ApplicationVersion
                                        {
                                            Id = p.ProductCode,
                                            Name = p.RegistryName,
                                            ActualVersion = GetInstalledVersionNumber(p).Version
                                        });

                                }
                                if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Lite))
                                {
                                    // Precedence gives LITE or (CORE and not DEV).
                                    if (p.InstallCondition.ToUpper().Contains("LITE") || p.InstallCondition.ToUpper().Contains("CORE") && !p.InstallCondition.ToUpper().Contains("DEV"))
                                        appVersion.Add(new ApplicationVersion
                                        {
                                            Id = p.ProductCode,
                                            Name = p.RegistryName,
                                            ActualVersion = GetInstalledVersionNumber(p).Version
                                        });
                                }
                                // Core or RMI with Developer keeps only CORE+DEV packages; without
                                // Developer it keeps CORE packages lacking DEV.
                                if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Core) ||
                                    installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.RMI))
                                {
                                    if (installationTypemgr.InstallationTypeFlag.HasFlag(InstallationFlag.Developer))
                                    {
                                        if (p.InstallCondition.ToUpper().Contains("CORE") && p.InstallCondition.ToUpper().Contains("DEV"))
                                            appVersion.Add(new ApplicationVersion
                                            {
                                                Id = p.ProductCode,
                                                Name = p.RegistryName,
                                                ActualVersion = GetInstalledVersionNumber(p).Version
                                            });
                                    }
                                    else if (p.InstallCondition.ToUpper().Contains("CORE") && !p.InstallCondition.ToUpper().Contains("DEV"))
                                        appVersion.Add(new ApplicationVersion
                                        {
                                            Id = p.ProductCode,
                                            Name = p.RegistryName,
                                            ActualVersion = GetInstalledVersionNumber(p).Version
                                        });
                                }

                            }
                        }
                    }
                }
                Tracer.TraceVerboseLeaving();


                return appVersion;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                Tracer.TraceVerboseLeaving();
                return appVersion;
            }
        }

        private string FormatTechToolKey(string p)
        {
            try
            {
                var keyversion = p.Split('.');
                return string.Format("{0}.{1}.{2}", keyversion[0], keyversion[1], keyversion[2]);
            }
            catch
            {
                return "";
            }
        }

        /// <summary>
        /// Compares the expected version with the DisplayVersion under the package's Uninstall key.
        /// If they are equal, the same Package instance is returned. If they differ, a copy
        /// carrying a mismatch message is returned.
        /// </summary>
        private Package GetInstalledVersionNumber(Package package)
        {

            try
            {
                // OS64 packages are looked up in the 64-bit registry view and all others in the
                // 32-bit view, so that 32-bit installs under WOW6432Node are found.
                using (RegistryKey baseKey = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, package.InstallCondition.ToUpper().Contains("OS64") ? RegistryView.Registry64 : RegistryView.Registry32))
                using (RegistryKey typekey = baseKey.OpenSubKey(@"SOFTWARE\Microsoft\Windows\CurrentVersion\Uninstall\" + package.ProductCode))
                {
                    // If the Uninstall subkey or its DisplayVersion value is absent, a null
                    // dereference lands in the catch, which reports "Not installed".
                    string displayVersion = typekey.GetValue("DisplayVersion").ToString();
                    // The comparison is an exact ordinal string match, so "1.0" and "1.0.0" count
                    // as a mismatch.
                    if (displayVersion != package.Version)
                    {
                        return ClonePackage(package, displayVersion);
                    }
                }
            }
            catch (System.Exception)
            {
                /* key not found in registry */
                return ClonePackage(package, "Not installed");
            }
            return package;
        }

        private string GetDisplayVersion(RegistryKey subkey)
        {
            if (subkey.GetValue("DisplayVersion") == null)
            {
                return "0.0.0.0";
            }
            return subkey.GetValue("DisplayVersion").ToString();
        }

        /// <summary>
        /// Copies the package but replaces Version with readable text, e.g. "Expected version: 2.0,
        /// found version 1.9". A warning is traced first; on any failure an empty Package is
        /// returned.
        /// </summary>
        private Package ClonePackage(Package package, string version)
        {
            try
            {
                Tracer.TraceWarning(
                    "{0} should be version {1} but reported to be version {2}",
                    package.RegistryName, package.Version, version);

                return new Package
                {
                    Version = string.Format("Expected version: {0}, found version {1}", package.Version, version),
                    ProductCode = package.ProductCode,
                    InstallCondition = package.InstallCondition,
                    Permanent = package.Permanent,
                    RegistryName = package.RegistryName
                };
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return new Package();
            }
        }


        /// <summary>
        /// Returns "Development" when the manager reports a dev installation and "Normal"
        /// otherwise.
        /// </summary>
        public string GetInstallationType()
        {
            string type = "Normal";
            if (installationTypemgr.DevInstallation)
            {
                type = "Development";
            }
            return type;
        }

        /// <summary>
        /// Combines Environment.OSVersion.VersionString with the process-independent OS bitness,
        /// giving "&lt;VersionString&gt; - 64 bits" or "&lt;VersionString&gt; - 32 bits".
        /// </summary>
        public string GetOperatingSystemVersion()
        {
            string bit = "32 bits";
            if (Environment.Is64BitOperatingSystem)
                bit = "64 bits";

            return string.Format("{0} - {1}", Environment.OSVersion.VersionString, bit);

        }

        /// <summary>
        /// Adds the WMI caption and the OS language name to GetOperatingSystemVersion. Only the
        /// first Win32_OperatingSystem row is used, and with no rows or on error the plain OS
        /// string is returned.
        /// </summary>
        public string GetOperatingSystemVersionWithLocale()
        {
            Tracer.TraceVerboseEntered();
            try
            {
                using (ManagementObjectSearcher s = new ManagementObjectSearcher("SELECT Caption, OSLanguage FROM Win32_OperatingSystem"))
                using (ManagementObjectCollection results = s.Get())
                {
                    foreach (ManagementObject mo in results)
                    {
                        // OSLanguage arrives as a boxed uint LCID and is unboxed as uint before
                        // the int cast, e.g. 1033 yields "English (United States)".
                        return string.Format("{0} - {1} - {2}",
                            GetOperatingSystemVersion(),
                            mo["Caption"],
                            new CultureInfo((int)(uint)mo["OSLanguage"]).EnglishName);
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            return GetOperatingSystemVersion();
        }

        /// <summary>
        /// Returns an empty list when the INI file does not exist. Otherwise it returns every
        /// comma-separated value of each APIImplementations key, from any section and in file
        /// order.
        /// </summary>
        public List<string> GetInstalledAdapters()
        {
            Tracer.TraceVerboseEntered();
            if (!File.Exists(rp1210IniPath))
            {
                return new List<string>();
            }

            List<string> lines = new List<string>();
            using (TextReader tr = new StreamReader(rp1210IniPath))
            {
                string line = tr.ReadLine();
                while (line != null)
                {
                    // Blank lines and section headers such as "[RP1210Support]" are skipped.
                    if (line != "" && !line.StartsWith("["))
                    {
                        // The line is split only at the first '=', so a value may itself contain
                        // '='. For example, "APIImplementations=A,B" yields "A" and "B", with no
                        // whitespace trimming.
                        var text = line.Split(new char[] { '=' }, 2);
                        if (text[0] == "APIImplementations")
                        {
                            lines.AddRange(text[1].Split(new char[] { ',' }));
                        }
                    }
                    line = tr.ReadLine();
                }
            }
            Tracer.TraceVerboseLeaving();
            return lines;
        }

        /// <summary>
        /// Merges two APCI queries into one record per database type. APCI+ data comes from the
        /// Apci variant and APCI data from the Vehicle variant. If an exception occurs, the records
        /// collected so far are returned.
        /// </summary>
        public IEnumerable<ProductDatabaseVersion> GetProductDatabaseVersion()
        {
            Tracer.TraceVerboseEntered();
            // Keyed by database type. A type repeated in the first response makes Add throw, which
            // ends the loop and returns what was gathered so far.
            Dictionary<ProductDatabaseType, ProductDatabaseVersion> databaseVersions = new Dictionary<ProductDatabaseType, ProductDatabaseVersion>();
            var productService = ExternalServices.CreateProductService();

            try
            {

                // The Apci variant fills the APCI+ fields and creates the entries; the second
                // query only updates them.
                ApciInformationResponse apcipResponse = GetApciInformation(productService.Proxy, DatabaseVariant.Apci);

                foreach (var databaseInfo in apcipResponse.InstalledDatabases)
                {
                    ProductDatabaseType type = GetProductDatabaseType(databaseInfo.Type);
                    var databaseVersion = new ProductDatabaseVersion(type);
                    databaseVersion.ApciPlusLastUpdate = databaseInfo.LastUpdate;
                    databaseVersion.ApciPlusVersion = databaseInfo.Version;
                    databaseVersions.Add(type, databaseVersion);
                }

                ApciInformationResponse apciResponse = GetApciInformation(productService.Proxy, DatabaseVariant.Vehicle);

                foreach (var databaseInfo in apciResponse.InstalledDatabases)
                {
                    ProductDatabaseType type = GetProductDatabaseType(databaseInfo.Type);
                    // Vehicle-variant databases without a matching APCI+ entry are ignored.
                    if (databaseVersions.ContainsKey(type))
                    {
                        var databaseVersion = databaseVersions[type];
                        databaseVersion.ApciLastUpdate = databaseInfo.LastUpdate;
                        if (databaseInfo.Version != null)
                        {
                            // Trailing NUL characters and spaces are stripped from the version
                            // text; a null version leaves the empty default.
                            databaseVersion.ApciVersion = databaseInfo.Version.TrimEnd(new[] { '\0', ' ' });
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                // The service is closed in finally, whether the queries succeeded or failed.
                if (productService != null)
                    productService.Close();
            }

            Tracer.TraceVerboseLeaving();
            return databaseVersions.Values;
        }

        /// <summary>
        /// Maps the service's DatabaseType to the local enum. Any other value throws, and the
        /// calling method's catch handles it.
        /// </summary>
        private static ProductDatabaseType GetProductDatabaseType(DatabaseType type)
        {
            switch (type)
            {
                case DatabaseType.Aftermarket:
                    return ProductDatabaseType.Aftermarket;
                case DatabaseType.Manufacture:
                    return ProductDatabaseType.Manufacture;
                default:
                    throw new InvalidOperationException(string.Format(
                        "Database type {0} is unexpected.", type));
            }
        }

        /// <summary>
        /// Sends one ApciInformationTask for the given variant. It throws if the request-level
        /// error is set, if the task count is not exactly 1, or if the task error is set.
        /// </summary>
        private ApciInformationResponse GetApciInformation(IProductService service, DatabaseVariant variant)
        {
            var request = new SystemRequest()
            {
                TaskList = new List<Task>() { new ApciInformationTask() { DatabaseVariant = variant } }
            };

            SystemResponse response = service.ExecuteSystemRequest(request);

            CheckProductServiceError(response.Error);

            if (response.TaskResponseList.Count != 1)
            {
                throw new InvalidOperationException(string.Format(
                    "Expected 1 response but received {0}.", response.TaskResponseList.Count));
            }

            CheckProductServiceError(response.TaskResponseList[0].Error);
            // The as-cast gives null when the single task response has a different type, and
            // callers then fail when they read its members.
            return response.TaskResponseList[0] as ApciInformationResponse;
        }

        /// <summary>
        /// Turns a service error into an InvalidOperationException whose message reads "[code]
        /// description".
        /// </summary>
        private void CheckProductServiceError(Error error)
        {
            if (error != null)
            {
                throw new InvalidOperationException(string.Format("[{0}] {1}", error.ErrorCode, error.Description));
            }
        }


        /// <summary>
        /// Returns two entries, "APCI" from the Vehicle variant libraries and "APCI+" from the Apci
        /// variant. There is no catch here, so query errors reach the caller after the service is
        /// closed.
        /// </summary>
        public IEnumerable<ApplicationVersion> GetApciApplicationVersions()
        {
            Tracer.TraceVerboseEntered();
            var appVersion = new List<ApplicationVersion>();
            StringBuilder builder = new StringBuilder();
            IService<IProductService> service = ExternalServices.CreateProductService();
            try
            {
                ApciInformationResponse response = GetApciInformation(service.Proxy, DatabaseVariant.Vehicle);
                foreach (var library in response.Libraries)
                {
                    // Each library adds "Name Version, " and the trailing separator is trimmed,
                    // e.g. two libraries give "X 1.0, Y 2.0". No libraries give "".
                    builder.AppendFormat("{0} {1}, ", library.Name, library.Version);
                }
                appVersion.Add(new ApplicationVersion()
                {
                    Name = "APCI",
                    ActualVersion = builder.ToString().TrimEnd(new[] { ',', ' ' })
                });

                ApciInformationResponse response2 = GetApciInformation(service.Proxy, DatabaseVariant.Apci);
                builder = new StringBuilder();
                foreach (var library in response2.Libraries)
                {
                    builder.AppendFormat("{0} {1}, ", library.Name, library.Version);
                }
                appVersion.Add(new ApplicationVersion()
                {
                    Name = "APCI+",
                    ActualVersion = builder.ToString().TrimEnd(new[] { ',', ' ' })
                });

                Tracer.TraceVerboseLeaving();
                return appVersion;
            }
            finally
            {
                if (service != null)
                    service.Close();
            }
        }

        /// <summary>
        /// Entries are added in order Java, Internet Explorer, .NET. If one lookup throws, the
        /// entries before it are kept and later ones are omitted.
        /// </summary>
        public IEnumerable<ApplicationVersion> GetExternalApplicationVersions()
        {
            List<ApplicationVersion> appVersion = new List<ApplicationVersion>();
            try
            {
                appVersion.Add(new ApplicationVersion()
                {
                    Name = "Java",
                    ActualVersion = GetJavaVersion().Trim()
                });
                appVersion.Add(new ApplicationVersion()
                {
                    Name = "Internet Explorer",
                    ActualVersion = GetIEVersion()
                });
                appVersion.Add(new ApplicationVersion()
                {
                    Name = ".NET Framework",
                    ActualVersion = GetDotNetVersions().Trim()
                });
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            return appVersion;
            
        }

        /// <summary>
        /// Lists the subkey names of the Java key separated by spaces, e.g. "1.8 1.8.0_281 ". The
        /// caller trims the trailing space, and "Version not found" is returned when the key or its
        /// subkeys are absent.
        /// </summary>
        private string GetJavaVersion()
        {
            var subVersions = new StringBuilder();

            using (var javaKey = Registry.LocalMachine.OpenSubKey(javaVersionsRegistryPath, false))
            {
                if(javaKey != null)
                {
                    foreach(string javaVersion in javaKey.GetSubKeyNames())
                    {
                        subVersions.AppendFormat("{0} ", javaVersion);
                    }
                }
            }
            if (!string.IsNullOrEmpty(subVersions.ToString())) return subVersions.ToString();
            return "Version not found";
        }

        private string GetIEVersion()
        {
            const string registryPath = @"Software\Microsoft\Internet Explorer";
            object ieVersion;
            using (var ieKey = Microsoft.Win32.Registry.LocalMachine.OpenSubKey(registryPath, false))
            {
                // SvcVersion is preferred over Version when both values exist.
                ieVersion = ieKey.GetValue("SvcVersion") ?? ieKey.GetValue("Version");
            }
            if (ieVersion == null) return "Version not found";
            return ieVersion.ToString();
        }

        /// <summary>
        /// Collects .NET versions from the NDP setup key. A v* subkey whose Install value is "1"
        /// and whose Version is non-empty contributes directly. Otherwise, unless its default value
        /// is "deprecated", each child subkey with Install "1" contributes its Version.
        /// </summary>
        private string GetDotNetVersions()
        {
            List<string> versions = new List<string>();   //Need a list as there can be duplicated versions in registry, see http://support.microsoft.com/kb/318785
            //Look in registry to see if .net version 4 full or later exists. Install is the registry key we are looking for.

            using (RegistryKey v4_5Key = Registry.LocalMachine.OpenSubKey(@"SOFTWARE\Microsoft\NET Framework Setup\NDP\"))
            {
                foreach (string subKeyName in v4_5Key.GetSubKeyNames())
                {
                    if (subKeyName.StartsWith("v"))
                    {
                        using (RegistryKey subKey = v4_5Key.OpenSubKey(subKeyName))
                        {
                            string version = (string)subKey.GetValue("Version", "");
                            // ToString turns a DWORD 1 into "1", which is the value compared
                            // below.
                            string installKey = subKey.GetValue("Install", "").ToString();
                            if (installKey == "1" && version != "")
                            {
                                if (!versions.Contains(version))
                                {
                                    versions.Add(version);
                                }
                            }
                            else if ((string)subKey.GetValue("", "") != "deprecated")
                            {
                                // Looks one level down, for layouts where the version is stored in
                                // child subkeys rather than on the v* key itself.
                                foreach (string subKeyName2 in subKey.GetSubKeyNames())
                                {
                                    using (RegistryKey subKey2 = subKey.OpenSubKey(subKeyName2))
                                    {
                                        version = (string)subKey2.GetValue("Version", "");
                                        installKey = subKey2.GetValue("Install", "").ToString();
                                        if (installKey == "1" && !versions.Contains(version))
                                        {
                                            versions.Add(version);
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
            }

            StringBuilder dotNetVersions = new StringBuilder("");
            foreach (string version in versions)
            {
                // Versions are joined with trailing spaces in discovery order; the caller trims
                // the result.
                dotNetVersions.AppendFormat("{0} ", version);
            }
            return dotNetVersions.ToString();
        }
    }
}
