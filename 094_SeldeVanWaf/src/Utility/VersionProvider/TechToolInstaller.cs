/*
 * The installed-versions XML (CommonApplicationData + Resources.InstalledVersionPath) that the installer writes:
 * <TechToolInstaller><VersionInformation Version=".."><Package Version=".." RegistryName=".." ProductCode=".."
 * InstallCondition=".." Permanent=".."/></VersionInformation></TechToolInstaller>
 */
using System.Collections.Generic;
using System.Xml.Serialization;

namespace SeldeVan.Waf.Utility.VersionProvider
{
    [XmlRoot("TechToolInstaller", Namespace = "", IsNullable = false)]
    public class TechToolInstaller
    {
        [XmlElement("VersionInformation")]
        public List<VersionInformation> VersionInformation { get; set; }
    }

    public class VersionInformation
    {
        [XmlElement("Package")]
        public List<Package> Package { get; set; }

        [XmlAttribute]
        public string Version { get; set; }
    }

    public class Package
    {
        [XmlAttribute]
        public string Version { get; set; }

        [XmlAttribute]
        public string RegistryName { get; set; }

        [XmlAttribute]
        public string ProductCode { get; set; }

        [XmlAttribute]
        public string InstallCondition { get; set; }

        [XmlAttribute]
        public string Permanent { get; set; }
    }
}
