/*
 * Maps one installation option from the XML root element i: the order and id attributes, the t
 * title, the d description and a cs list of c components. Most other members are runtime state
 * marked XmlIgnore. Install, TotalInstallSizeString and MissingPackages raise PropertyChanged
 * through OnPropertyChanged so bound views refresh; the other setters stay silent.
 * HasMissingPackages has no backing field and is announced from the MissingPackages setter.
 */
namespace SeldeVan.Installer.Bootstrapper.Model
{
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics.CodeAnalysis;
    using System.Xml.Serialization;
    using SeldeVan.Installer.Bootstrapper.Extensions;
    using HelperClasses.Enums;
    using HelperClasses.Interface;
    /// <summary>
    /// To read the installation xml
    /// </summary>
    [XmlRoot("i", Namespace = "", IsNullable = false)]
    [ExcludeFromCodeCoverage]
    public class InstallationType : IInstallationType, INotifyPropertyChanged
    {
        /// <summary>
        /// Options start enabled. Enable is XmlIgnore, so deserialized XML cannot clear it; only
        /// later code can.
        /// </summary>
        public InstallationType()
        {
            Enable = true;
        }

        public UserType UserType { get; set; }

        [XmlIgnore]
        private bool install;

        [XmlIgnore]
        private List<string> missingPackages;
        /// <summary>
        /// Occurs when a property value changes.
        /// </summary>
        public event PropertyChangedEventHandler PropertyChanged;

        [XmlIgnore]
        public string ErrorText { get; set; }
        [XmlIgnore]
        public bool SynchronizeSybeNia { get; set; }
        [XmlIgnore]
        public bool VerifyClientID { get; set; }
        [XmlAttribute("order")]
        public int OrderId { get; set; }

        [XmlAttribute("id")]
        public int Id { get; set; }

        [XmlElement("t")]
        public string Title { get; set; }

        [XmlElement("d")]
        public string Description { get; set; }

        [XmlIgnore]
        public IComponents PackageIds { get; set; }
        [XmlIgnore]
        public List<Extension> ExtensionsXML { get; set; }
            
        [XmlIgnore]
        [ExcludeFromCodeCoverage]
        public List<IExtension> Extensions { get; set; }

        [XmlArray("cs")]
        [XmlArrayItem("c")]
        public List<Components> ComponentsXML { get; set; }

        /// <summary>
        /// Rebuilt from ComponentsXML through the To&lt;IComponents&gt;() extension on every get.
        /// It has no setter and the serializer ignores it.
        /// </summary>
        [XmlIgnore]
        [ExcludeFromCodeCoverage]
        public List<IComponents> Components => ComponentsXML.To<IComponents>();

        [XmlIgnore]
        public long DownloadSize { get; set; }

        [XmlIgnore]
        public long InstallSize { get; set; }

        [XmlIgnore]
        public string TotalInstallSizeString
        {
            get
            {
                return this.totalInstallSizeString;
            }

            set
            {
                this.totalInstallSizeString = value;
                this.OnPropertyChanged("TotalInstallSizeString");
            }
        }

        private string totalInstallSizeString;

        [XmlIgnore]
        public bool Install
        {
            get
            {
                return this.install;
            }

            set
            {
                this.install = value;
                this.OnPropertyChanged("Install");
            }
        }

        /// <summary>
        /// Carries no XmlIgnore, so as a public read/write list XmlSerializer handles it as an
        /// element named MissingPackages.
        /// </summary>
        public List<string> MissingPackages
        {
            get
            {
                return this.missingPackages;
            }

            set
            {
                this.missingPackages = value;
                this.OnPropertyChanged("MissingPackages");
                // HasMissingPackages is computed, so this setter raises its change as well;
                // without it, bindings to HasMissingPackages would stay stale after a new list is
                // assigned.
                this.OnPropertyChanged("HasMissingPackages");
            }
        }

        /// <summary>
        /// False for null and for an empty list; a list holding two package names gives true.
        /// </summary>
        public bool HasMissingPackages
        {
            get
            {
                if (this.MissingPackages == null)
                {
                    return false;
                }

                return this.MissingPackages.Count != 0;
            }
        }

        [XmlIgnore]
        public bool Enable { get; set; }

        protected virtual void OnPropertyChanged(string propertyName)
        {
            // The delegate is copied to a local before the null check, so a handler removed
            // between the check and the call cannot leave a null to invoke.
            var handler = this.PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
