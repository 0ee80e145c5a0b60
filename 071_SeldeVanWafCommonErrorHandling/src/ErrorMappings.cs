#pragma warning disable 1591

namespace SeldeVan.Waf.Common.ErrorHandling {
    
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlRootAttribute("Mappings", Namespace="", IsNullable=false)]
    public class MappingsType {
        
        private System.Collections.Generic.List<ProjectType> projectMappingField;
        
        private System.Collections.Generic.List<ExceptionType> exceptionMappingField;
        
        private System.Collections.Generic.List<ErrorType> errorMessageField;

        public MappingsType() {
            this.errorMessageField = new System.Collections.Generic.List<ErrorType>();
            this.exceptionMappingField = new System.Collections.Generic.List<ExceptionType>();
            this.projectMappingField = new System.Collections.Generic.List<ProjectType>();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=0)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Project", IsNullable=false)]
        public System.Collections.Generic.List<ProjectType> ProjectMapping {
            get {
                return this.projectMappingField;
            }
            set {
                this.projectMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=1)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Exception", IsNullable=false)]
        public System.Collections.Generic.List<ExceptionType> ExceptionMapping {
            get {
                return this.exceptionMappingField;
            }
            set {
                this.exceptionMappingField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlArrayAttribute(Order=2)]
        [System.Xml.Serialization.XmlArrayItemAttribute("Error", IsNullable=false)]
        public System.Collections.Generic.List<ErrorType> ErrorMessage {
            get {
                return this.errorMessageField;
            }
            set {
                this.errorMessageField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class ProjectType {
        
        private string nameField;

        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlTextAttribute()]
        public string Value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class ErrorType {
        
        private string headerField;

        private string descriptionField;

        private DocumentationType documentationField;

        private string moduleField;

        private string codeField;

        public ErrorType() {
            this.documentationField = new DocumentationType();
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public string Header {
            get {
                return this.headerField;
            }
            set {
                this.headerField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public DocumentationType Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Module {
            get {
                return this.moduleField;
            }
            set {
                this.moduleField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class DocumentationType {
        
        private object referenceField;

        private object commentsField;

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public object Reference {
            get {
                return this.referenceField;
            }
            set {
                this.referenceField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public object Comments {
            get {
                return this.commentsField;
            }
            set {
                this.commentsField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class MatchType {
        
        private string propertyField;
        
        private string valueField;
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string property {
            get {
                return this.propertyField;
            }
            set {
                this.propertyField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string value {
            get {
                return this.valueField;
            }
            set {
                this.valueField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class ExceptionType {
        
        private System.Collections.Generic.List<MatchType> matchField;
        
        private string derivedCodeField;
        
        private string codeField;
        
        private DocumentationType documentationField;
        
        private ExceptionTypeButtons buttonsField;
        
        private bool handledField;
        
        private string nameField;

        public ExceptionType() {
            this.documentationField = new DocumentationType();
            this.matchField = new System.Collections.Generic.List<MatchType>();
            this.buttonsField = ExceptionTypeButtons.Close;
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Match", Order=0)]
        public System.Collections.Generic.List<MatchType> Match {
            get {
                return this.matchField;
            }
            set {
                this.matchField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=1)]
        public string DerivedCode {
            get {
                return this.derivedCodeField;
            }
            set {
                this.derivedCodeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=2)]
        public string Code {
            get {
                return this.codeField;
            }
            set {
                this.codeField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute(Order=3)]
        public DocumentationType Documentation {
            get {
                return this.documentationField;
            }
            set {
                this.documentationField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        [System.ComponentModel.DefaultValueAttribute(ExceptionTypeButtons.Close)]
        public ExceptionTypeButtons buttons {
            get {
                return this.buttonsField;
            }
            set {
                this.buttonsField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public bool handled {
            get {
                return this.handledField;
            }
            set {
                this.handledField = value;
            }
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string name {
            get {
                return this.nameField;
            }
            set {
                this.nameField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class ErrorMessageType {
        
        private System.Collections.Generic.List<ErrorType> errorField;

        public ErrorMessageType() {
            this.errorField = new System.Collections.Generic.List<ErrorType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Error", Order=0)]
        public System.Collections.Generic.List<ErrorType> Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="ExceptionMappingType")]
    [System.Xml.Serialization.XmlRootAttribute("ExceptionMappingType", Namespace="", IsNullable=true)]
    public class ExceptionMappingType1 {
        
        private System.Collections.Generic.List<ExceptionType> exceptionField;

        public ExceptionMappingType1() {
            this.exceptionField = new System.Collections.Generic.List<ExceptionType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Exception", Order=0)]
        public System.Collections.Generic.List<ExceptionType> Exception {
            get {
                return this.exceptionField;
            }
            set {
                this.exceptionField = value;
            }
        }
    }
    
    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("Code")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="", IsNullable=true)]
    public class ProjectMappingType {
        
        private System.Collections.Generic.List<ProjectType> projectField;

        public ProjectMappingType() {
            this.projectField = new System.Collections.Generic.List<ProjectType>();
        }
        
        /// <remarks/>
        [System.Xml.Serialization.XmlElementAttribute("Project", Order=0)]
        public System.Collections.Generic.List<ProjectType> Project {
            get {
                return this.projectField;
            }
            set {
                this.projectField = value;
            }
        }
    }
}
#pragma warning restore 1591
