/*
 * XML-mapped package groups. Both classes hold an id and a Package list, and expose that list as
 * IPackage through the To<IPackage>() extension. Only Components carries XmlSerializer mappings;
 * Extensions uses default member names.
 */
namespace SeldeVan.Installer.Bootstrapper.Model
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using SeldeVan.Installer.Bootstrapper.Extensions;
    using HelperClasses.Interface;

    public class Extensions : IComponents
    {
        public string Id { get; set; }
        
        public List<IPackage> Packages => PackagesXml.To<IPackage>();

        public List<Package> PackagesXml { get; set; }
    }

    public class Components : IComponents
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlIgnore]
        public List<IPackage> Packages => PackagesXml.To<IPackage>();

        [XmlElement("p")]
        public List<Package> PackagesXml { get; set; }
    }
}
