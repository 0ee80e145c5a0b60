using System.CodeDom.Compiler;
using System.ComponentModel;
using System.Diagnostics;
using System.Xml.Serialization;
using System;
using System.Xml.Schema;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report.Schema {
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(AnonymousType=true, Namespace="http://schemas.example/apciDBUpdateReport/1_2")]
    [XmlRootAttribute(Namespace="http://schemas.example/apciDBUpdateReport/1_2", IsNullable=false)]
    public partial class ApciDBUpdateReportType {
        
        private string clientIDField;
        
        private UpdatePatchType[] updatePatchesField;
        
        private string partnerIDField;
        
        private string userIDField;
        
        private RequestXMLsType requestXMLsField;
        
        private string schemaVersionField;
        
        public ApciDBUpdateReportType() {
            this.schemaVersionField = "1.2";
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string ClientID {
            get {
                return this.clientIDField;
            }
            set {
                this.clientIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("UpdatePatches", Form=XmlSchemaForm.Unqualified)]
        public UpdatePatchType[] UpdatePatches {
            get {
                return this.updatePatchesField;
            }
            set {
                this.updatePatchesField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string PartnerID {
            get {
                return this.partnerIDField;
            }
            set {
                this.partnerIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        /// <remarks/>
        [XmlElementAttribute("RequestXMLs", Form=XmlSchemaForm.Unqualified)]
        public RequestXMLsType RequestXMLs {
            get {
                return this.requestXMLsField;
            }
            set {
                this.requestXMLsField = value;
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
    [XmlTypeAttribute(Namespace="http://schemas.example/apciDBUpdateReport/1_2")]
    public partial class UpdatePatchType {
        
        private UpdateStatusType updateStatusField;
        
        private string updatePatchIDField;
        
        /// <remarks/>
        [XmlElementAttribute("UpdateStatus", Form=XmlSchemaForm.Unqualified)]
        public UpdateStatusType UpdateStatus {
            get {
                return this.updateStatusField;
            }
            set {
                this.updateStatusField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute("UpdatePatchID", Form = XmlSchemaForm.Unqualified)]
        public string UpdatePatchID {
            get {
                return this.updatePatchIDField;
            }
            set {
                this.updatePatchIDField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.example/apciDBUpdateReport/1_2")]
    public partial class UpdateStatusType {
        
        private string updateStatusCodeField;
        
        private string updateStatusMessageField;
        
        /// <remarks/>
        [XmlElementAttribute("UpdateStatusCode", Form=XmlSchemaForm.Unqualified)]
        public string UpdateStatusCode {
            get {
                return this.updateStatusCodeField;
            }
            set {
                this.updateStatusCodeField = value;
            }
        }

        /// <remarks/>
        [XmlElementAttribute("UpdateStatusMessage", Form=XmlSchemaForm.Unqualified)]
        public string UpdateStatusMessage {
            get {
                return this.updateStatusMessageField;
            }
            set {
                this.updateStatusMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.example/apciDBUpdateReport/1_2")]
    public partial class RequestXMLsType {
        
        private ApciDataUpdateRequest[] apciDataUpdateRequestField;
        
        private RequestXMLsTypeDatabaseType databaseTypeField;
        
        /// <remarks/>
        [XmlElementAttribute(Form=XmlSchemaForm.Unqualified)]
        public ApciDataUpdateRequest[] ApciDataUpdateRequest {
            get {
                return this.apciDataUpdateRequestField;
            }
            set {
                this.apciDataUpdateRequestField = value;
            }
        }
        
        /// <remarks/>
        [XmlAttributeAttribute()]
        public RequestXMLsTypeDatabaseType DatabaseType {
            get {
                return this.databaseTypeField;
            }
            set {
                this.databaseTypeField = value;
            }
        }
    }

    /// <remarks/>
    [GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [SerializableAttribute()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [XmlTypeAttribute(Namespace="http://schemas.example/apciDBUpdateReport/1_2")]
    public enum RequestXMLsTypeDatabaseType {
        
        /// <remarks/>
        TechTool,
        
        /// <remarks/>
        Generic,
    }
}
