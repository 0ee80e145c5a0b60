using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report.Schema {
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/apcidataupdaterequest/1_3")]
    [XmlRootAttribute(Namespace="http://schemas.example/apcidataupdaterequest/1_3", IsNullable=false)]
    public partial class ApciDataUpdateRequest {
        
        private ulong updateFromRevisionField;
        
        private ConfigurationType configurationField;
        
        private bool isPreReleaseVerificationField;
        
        private byte[] aPCISeedField;
        
        private string apciDatabaseVersionField;
        
        private string apciDataUpdateVersionField;
        
        private string schemaVersionField;
        
        public ApciDataUpdateRequest() {
            this.schemaVersionField = "1.3";
        }
        
        /// <remarks/>
        public ulong UpdateFromRevision {
            get {
                return this.updateFromRevisionField;
            }
            set {
                this.updateFromRevisionField = value;
            }
        }
        
        /// <remarks/>
        public ConfigurationType Configuration {
            get {
                return this.configurationField;
            }
            set {
                this.configurationField = value;
            }
        }
        
        /// <remarks/>
        public bool IsPreReleaseVerification {
            get {
                return this.isPreReleaseVerificationField;
            }
            set {
                this.isPreReleaseVerificationField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(DataType="base64Binary")]
        public byte[] APCISeed {
            get {
                return this.aPCISeedField;
            }
            set {
                this.aPCISeedField = value;
            }
        }
        
        /// <remarks/>
        public string ApciDatabaseVersion {
            get {
                return this.apciDatabaseVersionField;
            }
            set {
                this.apciDatabaseVersionField = value;
            }
        }
        
        /// <remarks/>
        public string ApciDataUpdateVersion {
            get {
                return this.apciDataUpdateVersionField;
            }
            set {
                this.apciDataUpdateVersionField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.example/apcidataupdaterequest/1_3")]
    public partial class ConfigurationType {
        
        private CriteriaType[] criteriaField;
        
        /// <remarks/>
        [XmlElementAttribute("Criteria")]
        public CriteriaType[] Criteria {
            get {
                return this.criteriaField;
            }
            set {
                this.criteriaField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.example/apcidataupdaterequest/1_3")]
    public partial class CriteriaType {
        
        private string[] valueField;
        
        private string nameField;
        
        /// <remarks/>
        [XmlElementAttribute("Value")]
        public string[] Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
}
