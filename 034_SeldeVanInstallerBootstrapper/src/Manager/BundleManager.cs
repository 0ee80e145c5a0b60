/*
 * Reads a bundle description XML file and exposes it as a Bundle holding an array of Package
 * objects. The constructor opens the file at once, either a given file or a fixed file name beside
 * the running assembly, and parses it into Data before returning. Parsing uses XPath with the
 * schema namespace bound to prefix "p". Bundle-level attributes are optional. A package with a
 * missing required attribute, or a bundle file without the properties element, throws. This means
 * a bad file fails at construction time, not on later lookups.
 */
using System.IO;
using SeldeVan.Installer.HelperClasses.Interface;
using IBundle = SeldeVan.Installer.HelperClasses.Interface.IBundle;
using IBundlePackage = SeldeVan.Installer.HelperClasses.Interface.IBundlePackage;

namespace SeldeVan.Installer.Bootstrapper.Manager
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml;
    using System.Xml.XPath;
    using System.Reflection;
 
    public class BundleManager : IBundleManager
    {
        #region Public Methods and Operators

        /// <summary>
        /// Joined with DefaultFolder to form the path the parameterless constructor loads.
        /// </summary>
        private const string defaultFileName = "BootstrapperApplicationData.xml";

        /// <summary>
        /// Bound to prefix "p" in every query, so elements outside this namespace never match.
        /// </summary>
        private const string xmlNamespace = "http://schemas.microsoft.com/wix/2010/BootstrapperApplicationData";

        /// <summary>
        /// Default folder is the location of the .exe containing this code
        /// </summary>
        private static DirectoryInfo defaultFolder;

        /// <summary>
        /// Set on the first read of DefaultFile and reused after that, like defaultFolder.
        /// </summary>
        private static FileInfo defaultFile;

        /// <summary>
        /// Always returns a valid instance of a <see cref="DirectoryInfo"/>
        /// </summary>
        private static DirectoryInfo DefaultFolder
        {
            get
            {
                // The first call computes the folder of the executing assembly's file and caches
                // it; later calls return the cached instance.
                return defaultFolder ?? ( defaultFolder = new FileInfo(Assembly.GetExecutingAssembly().Location).Directory );
            }
        }

        private static FileInfo DefaultFile
        {
            get
            {
                // For an assembly in folder X this yields X\BootstrapperApplicationData.xml, built
                // once and then cached.
                return defaultFile ?? ( defaultFile = new FileInfo(Path.Combine(DefaultFolder.FullName, defaultFileName)) );
            }
        }

        public FileInfo DataFile { get; protected set; }

        public IBundle Data { get; protected set; }

        /// <summary>
        /// Chains to the file constructor, so the default file is opened and parsed right away;
        /// OpenRead throws if it does not exist.
        /// </summary>
        public BundleManager() : this(DefaultFile)
        {
        }

        /// <summary>
        /// Parsing happens eagerly inside the using block; XPathDocument loads the whole stream, so
        /// the navigator stays usable after the stream is closed.
        /// </summary>
        public BundleManager(FileInfo bootstrapperApplicationData)
        {
            this.DataFile = bootstrapperApplicationData;

            using (FileStream fs = this.DataFile.OpenRead())
            {
                this.Data = ParseBundleFromStream(fs);
            }
        }

        #endregion

        #region Methods

        private static Bundle ParseBundleFromStream(Stream stream)
        {
            var document = new XPathDocument(stream);

            return ParseBundleFromXml(document.CreateNavigator());
        }

        /// <summary>
        /// Only the first WixBundleProperties element is read. Attributes that are absent leave the
        /// Bundle defaults in place: PerMachine false, Name and LogVariable null.
        /// </summary>
        private static Bundle ParseBundleFromXml(XPathNavigator root)
        {
            var res = new Bundle();
 
            var namespaceManager = new XmlNamespaceManager(root.NameTable);
            namespaceManager.AddNamespace("p", xmlNamespace);

            XPathNavigator bundleNode = root.SelectSingleNode("/p:BootstrapperApplicationData/p:WixBundleProperties", namespaceManager);
            if (bundleNode == null)
            {
                throw new Exception("Failed to select bundle information");
            }

            // Null means the attribute is absent, which keeps the default; "yes" sets true and any
            // other value sets false.
            bool? perMachine = GetYesNoAttribute(bundleNode, "PerMachine");
            if (perMachine != null)
            {
                res.PerMachine = perMachine.Value;
            }

            string name = GetAttribute(bundleNode, "DisplayName");
            if (name != null)
            {
                res.Name = name;
            }

            string logVariable = GetAttribute(bundleNode, "LogPathVariable");
            if (logVariable != null)
            {
                res.LogVariable = logVariable;
            }

            // Packages come from the same root, in document order.
            Package[] packages = ParsePackagesFromXml(root);

            res.Packages = packages;

            return res;
        }

        /// <summary>
        /// Each WixPackageProperties element becomes one Package. The attributes Package,
        /// PackageType, Permanent, Vital and DisplayInternalUI are required and throw when absent;
        /// the other attributes are optional. No matching elements gives an empty array, not null.
        /// </summary>
        private static Package[] ParsePackagesFromXml(XPathNavigator root)
        {
            var packages = new List<Package>();

            var namespaceManager = new XmlNamespaceManager(root.NameTable);
            namespaceManager.AddNamespace("p", xmlNamespace);

            foreach (XPathNavigator node in root.Select("/p:BootstrapperApplicationData/p:WixPackageProperties", namespaceManager))
            {
                var package = new Package();

                string packageId = GetAttribute(node, "Package");
                if (packageId == null)
                {
                    throw new Exception("Failed to get package identifier for package");
                }
                package.Id = packageId;

                string displayName = GetAttribute(node, "DisplayName");
                if (displayName != null)
                {
                    package.DisplayName = displayName;
                }

                string description = GetAttribute(node, "Description");
                if (description != null)
                {
                    package.Description = description;
                }

                // long.Parse throws on non-numeric text, so a malformed size aborts the whole
                // load; an absent size stays 0.
                string installedSize = GetAttribute(node, "InstalledSize");
                if (installedSize != null)
                {
                    package.InstalledSize = long.Parse(installedSize);
                }
                
                string downloadSize = GetAttribute(node, "DownloadSize");
                if (downloadSize != null)
                {
                    package.DownloadSize = long.Parse(downloadSize);
                }

                // Only an absent attribute returns null here; unknown values come back as EXE and
                // do not throw.
                PackageType? type = GetPackageTypeAttribute(node, "PackageType");
                if (type == null)
                {
                    throw new Exception("Failed to get package type for package");
                }
                package.Type = type.Value;

                bool? permanent = GetYesNoAttribute(node, "Permanent");
                if (permanent == null)
                {
                    throw new Exception("Failed to get permanent settings for package");
                }
                package.Permanent = permanent.Value;

                bool? vital = GetYesNoAttribute(node, "Vital");
                if (vital == null)
                {
                    throw new Exception("Failed to get vital setting for package");
                }
                package.Vital = vital.Value;

                bool? displayInternalUI = GetYesNoAttribute(node, "DisplayInternalUI");
                if (displayInternalUI == null)
                {
                    throw new Exception("Failed to get DisplayInternalUI setting for package");
                }
                package.DisplayInternalUI = displayInternalUI.Value;

                packages.Add(package);
            }

            return packages.ToArray();
        }

        private static string GetAttribute(XPathNavigator node, string attributeName)
        {
            // "@name" selects an attribute of this node with no namespace, which is why no prefix
            // is needed for unprefixed attributes.
            XPathNavigator attribute = node.SelectSingleNode("@" + attributeName);
            if (attribute == null)
            {
                return null;
            }
            return attribute.Value;
        }

        private static bool? GetYesNoAttribute(XPathNavigator node, string attributeName)
        {
            string a = GetAttribute(node, attributeName);
            if (a == null)
            {
                return null;
            }
            // The comparison is case-sensitive: "Yes" or "YES" give false.
            return a.Equals("yes", StringComparison.InvariantCulture);
        }

        private static PackageType? GetPackageTypeAttribute(XPathNavigator node, string attributeName)
        {
            string str = GetAttribute(node, attributeName);
            if (str == null)
            {
                return null;
            }
            if (str.Equals("Exe", StringComparison.InvariantCulture))
            {
                return PackageType.EXE;
            }
            if (str.Equals("Msi", StringComparison.InvariantCulture))
            {
                return PackageType.MSI;
            }
            if (str.Equals("Msp", StringComparison.InvariantCulture))
            {
                return PackageType.MSP;
            }
            if (str.Equals("Msu", StringComparison.InvariantCulture))
            {
                return PackageType.MSU;
            }
            // Any unrecognised text, for example "msi" in lower case, falls back to EXE.
            return PackageType.EXE;
        }

        #endregion

        #region Classes

        public class Package : IBundlePackage
        {
            #region IPackage Members

            public string Id { get; set; }

            public string DisplayName { get; set; }

            public string Description { get; set; }

            public PackageType Type { get; set; }

            public bool Permanent { get; set; }

            public bool Vital { get; set; }

            public bool DisplayInternalUI { get; set; }

            public long InstalledSize { get; set; }

            public long DownloadSize { get; set; }

            /// <summary>
            /// Derived on each read from Description by exact, case-sensitive match: "Lite" gives
            /// Lite, "Full" gives Full, and "lite", null or anything else gives Undefined.
            /// </summary>
            public InstallType InstallType
            {
                get
                {
                    if (string.Equals(this.Description, "Lite"))
                    {
                        return InstallType.Lite;
                    }
                    if (string.Equals(this.Description, "Full"))
                    {
                        return InstallType.Full;
                    }
                    return InstallType.Undefined;
                }
            }


            #endregion
        }

        public class Bundle : IBundle
        {
            #region IBundle Members

            public bool PerMachine { get; set; }

            public string Name { get; set; }

            public string LogVariable { get; set; }

            public IBundlePackage[] Packages { get; set; }

            public IBundlePackage FindPackage(string PackageId)
            {
                // Returns the first package whose Id equals PackageId exactly, or null if none
                // matches; Packages must be set, because LINQ throws on a null source.
                return Packages.FirstOrDefault(package => package.Id == PackageId);

            }

            public IBundlePackage[] GetAllPackagesFrom(InstallType installType)
            {
                // Builds a new array on each call, filtered by the derived InstallType; the array
                // is empty when nothing matches.
                return Packages.Where(package => package.InstallType == installType).ToArray();
            }

            #endregion
        }

        #endregion
    }
}
