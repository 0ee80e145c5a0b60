using System;
using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration.Reader;

namespace SeldeVan.TechTool.AdapterHandler.DeviceConfiguration
{
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=false)]
    public class AdapterConfigurations
    {
        
        private AdapterConfigurationsAdapterConfiguration[] adapterConfigurationField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("AdapterConfiguration")]
        public AdapterConfigurationsAdapterConfiguration[] AdapterConfiguration
        {
            get
            {
                return this.adapterConfigurationField;
            }
            set
            {
                this.adapterConfigurationField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.6.1055.0")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true)]
    public class AdapterConfigurationsAdapterConfiguration
    {
        
        private string driverField;
        
        private string displayNameField;
        
        private string selectedDeviceIDField;
        
        private DeviceInfo uSBDeviceField;
        
        private DeviceInfo wLANDeviceField;
        
        private DeviceInfo bTDeviceField;
        
        private string recommendedDriverField;

        private string driverDownloadURLField;

        private string registryDisplayName;

        public AdapterConfigurationsAdapterConfiguration()
        {
            this.USBDevice = new DeviceInfo();
            this.WLANDevice = new DeviceInfo();
            this.BTDevice = new DeviceInfo();
        }

        /// <remarks/>
        public string Driver
        {
            get
            {
                return this.driverField;
            }
            set
            {
                this.driverField = value;
            }
        }
        
        /// <remarks/>
        public string DisplayName
        {
            get
            {
                return this.displayNameField;
            }
            set
            {
                this.displayNameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="nonNegativeInteger")]
        public string SelectedDeviceID
        {
            get
            {
                return this.selectedDeviceIDField;
            }
            set
            {
                this.selectedDeviceIDField = value;
            }
        }
        
        /// <remarks/>
        public DeviceInfo USBDevice
        {
            get
            {
                return this.uSBDeviceField;
            }
            set
            {
                this.uSBDeviceField = value;
            }
        }
        
        /// <remarks/>
        public DeviceInfo WLANDevice
        {
            get
            {
                return this.wLANDeviceField;
            }
            set
            {
                this.wLANDeviceField = value;
            }
        }
        
        /// <remarks/>
        public DeviceInfo BTDevice
        {
            get
            {
                return this.bTDeviceField;
            }
            set
            {
                this.bTDeviceField = value;
            }
        }
        
        /// <remarks/>
        public string RecommendedDriver
        {
            get
            {
                return this.recommendedDriverField;
            }
            set
            {
                this.recommendedDriverField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(DataType="anyURI")]
        public string DriverDownloadURL
        {
            get
            {
                return this.driverDownloadURLField;
            }
            set
            {
                this.driverDownloadURLField = value;
            }
        }

        /// <summary>
        /// This is the display name that will approximately be the same as the display name 
        /// in registry. This value is needed to make it possible to identify the driver version 
        /// without and exact key
        /// </summary>        
        public string RegistryDisplayName
        {
            get
            {
                return this.registryDisplayName;
            }
            set
            {
                this.registryDisplayName = value;
            }
        }

        private string defaultConfigurationSoftwarePathField;

        private string configurationSoftwareRegistryPathField;

        private string configurationSoftwareRegistryKeyField;

        /// <remarks/>
        public string DefaultConfigurationSoftwarePath
        {
            get
            {
                return this.defaultConfigurationSoftwarePathField;
            }
            set
            {
                this.defaultConfigurationSoftwarePathField = value;
            }
        }

        /// <remarks/>
        public string ConfigurationSoftwareRegistryPath
        {
            get
            {
                return this.configurationSoftwareRegistryPathField;
            }
            set
            {
                this.configurationSoftwareRegistryPathField = value;
            }
        }
        
        /// <remarks/>
        public string ConfigurationSoftwareRegistryKey
        {
            get
            {
                return this.configurationSoftwareRegistryKeyField;
            }
            set
            {
                this.configurationSoftwareRegistryKeyField = value;
            }
        }

        /// <summary>
        /// Fetch the installed driver version from the registry
        /// </summary>
        public string CurrentDriverVersion
        {
            get { return DeviceConfigurationReader.Instance().GetCurrentAdapterDriverVersion(Driver); }
        }
    }
    
    /// <remarks/>
    [GeneratedCode("xsd", "4.6.1055.0")]
    [Serializable]
    [DebuggerStepThrough]
    [DesignerCategory("code")]
    public class DeviceInfo
    {

        private string idField;

        private bool fullSupportField;

        public DeviceInfo()
        {
            this.fullSupportField = false;
        }

        /// <remarks/>
        [XmlAttribute(DataType="nonNegativeInteger")]
        public string Id
        {
            get
            {
                return this.idField;
            }
            set
            {
                this.idField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttribute()]
        [DefaultValueAttribute(false)]
        public bool FullSupport
        {
            get
            {
                return this.fullSupportField;
            }
            set
            {
                this.fullSupportField = value;
            }
        }
    }
}
