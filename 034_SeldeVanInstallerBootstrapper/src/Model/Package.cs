/*
 * One package reference read from the XML attributes id and ex, exposed as IPackage.
 */
namespace SeldeVan.Installer.Bootstrapper.Model
{
    using System.Xml.Serialization;
    using HelperClasses.Interface;

    public class Package : IPackage
    {
        [XmlAttribute("id")]
        public string Id { get; set; }

        [XmlAttribute("ex")]
        public string Extension { get; set; }
    }
}
