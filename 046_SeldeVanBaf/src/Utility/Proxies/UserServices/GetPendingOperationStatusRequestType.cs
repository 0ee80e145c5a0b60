namespace SeldeVan.Baf.Utility.Proxies.UserServices {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetPendingOperationStatusRequestType")]
    [System.ComponentModel.TypeConverterAttribute(typeof(System.ComponentModel.ExpandableObjectConverter))]
    public class GetPendingOperationStatusRequestType : RequestType {
        
        private string pendingOperationIdField;
        
        public GetPendingOperationStatusRequestType() {
        }
        
        public GetPendingOperationStatusRequestType(string pendingOperationId) {
            this.pendingOperationIdField = pendingOperationId;
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute(AttributeName="pendingOperationId")]
        public string PendingOperationId {
            get {
                return this.pendingOperationIdField;
            }
            set {
                if ((object.ReferenceEquals(this.pendingOperationIdField, value) != true)) {
                    this.pendingOperationIdField = value;
                }
            }
        }
    }
}
