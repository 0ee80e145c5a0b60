/*
 * Extension entry holding an id and two component lists. Both lists carry XmlIgnore, so
 * XmlSerializer reads and writes only Id.
 */
namespace SeldeVan.Installer.Bootstrapper.Model
{
    using System.Collections.Generic;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using HelperClasses.Interface;

    public class Extension : IExtension
    {
        public string Id { get; set; }

        [XmlIgnore]
        public List<Components> ExtensionsXML { get; set; }

        [XmlIgnore]
        [ExcludeFromCodeCoverage]
        public List<IComponents> Extensions { get; set; }
    }
}
