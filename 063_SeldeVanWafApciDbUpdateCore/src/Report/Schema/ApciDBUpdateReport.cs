namespace SeldeVan.Waf.ApciDbUpdate.Core.Report.Schema {
    using System.Xml.Serialization;
    

    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reports.example/apcidbupdatereport/1_2")]
    [System.Xml.Serialization.XmlRootAttribute("ApciDBUpdateReport", Namespace="http://reports.example/apcidbupdatereport/1_2", IsNullable=false)]
    public partial class ApciDBUpdateReportType {
        
        private string callingSystemField;
        
        private string userIDField;
        
        private string clientIDField;
        
        private string partnerIDField;
        
        private UpdatePatchType[] updatePatchesField;

        private RequestXMLsType requestXMLsField;
        
        private string schemaVersionField;
        
        public ApciDBUpdateReportType() {
            this.callingSystemField = "TechTool";
            this.schemaVersionField = "1.2";
        }
        
        public string CallingSystem {
            get {
                return this.callingSystemField;
            }
            set {
                this.callingSystemField = value;
            }
        }
        
        public string UserID {
            get {
                return this.userIDField;
            }
            set {
                this.userIDField = value;
            }
        }
        
        public string ClientID {
            get {
                return this.clientIDField;
            }
            set {
                this.clientIDField = value;
            }
        }
        
        public string PartnerID {
            get {
                return this.partnerIDField;
            }
            set {
                this.partnerIDField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayItemAttribute("UpdatePatch", IsNullable=false)]
        public UpdatePatchType[] UpdatePatches {
            get {
                return this.updatePatchesField;
            }
            set {
                this.updatePatchesField = value;
            }
        }
        
        public RequestXMLsType RequestXMLs {
            get {
                return this.requestXMLsField;
            }
            set {
                this.requestXMLsField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string schemaVersion {
            get {
                return this.schemaVersionField;
            }
            set {
                this.schemaVersionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reports.example/apcidbupdatereport/1_2")]
    public partial class UpdatePatchType {
        
        private string updatePatchIDField;
        
        private UpdateStatusType updateStatusField;

        public string UpdatePatchID {
            get {
                return this.updatePatchIDField;
            }
            set {
                this.updatePatchIDField = value;
            }
        }
        
        public UpdateStatusType UpdateStatus {
            get {
                return this.updateStatusField;
            }
            set {
                this.updateStatusField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reports.example/apcidbupdatereport/1_2")]
    public partial class UpdateStatusType {
        
        private string updateStatusCodeField;
        
        private string updateStatusMessageField;

        [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
        public string UpdateStatusCode {
            get {
                return this.updateStatusCodeField;
            }
            set {
                this.updateStatusCodeField = value;
            }
        }
        
        public string UpdateStatusMessage {
            get {
                return this.updateStatusMessageField;
            }
            set {
                this.updateStatusMessageField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "2.0.50727.3038")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://reports.example/apcidbupdatereport/1_2")]
    public partial class RequestXMLsType {
        
        private RequestXMLsTypeDatabaseType databaseTypeField;
        
        private ApciDataUpdateRequest[] apciDataUpdateRequestField;

        public RequestXMLsTypeDatabaseType DatabaseType {
            get {
                return this.databaseTypeField;
            }
            set {
                this.databaseTypeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("ApciDataUpdateRequest", Namespace="http://reports.example/apcidataupdaterequest/1_3")]
        public ApciDataUpdateRequest[] ApciDataUpdateRequest {
            get {
                return this.apciDataUpdateRequestField;
            }
            set {
                this.apciDataUpdateRequestField = value;
            }
        }
    }

}
