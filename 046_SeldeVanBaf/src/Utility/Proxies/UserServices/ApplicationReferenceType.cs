using System;
using System.ComponentModel;
using System.Xml.Serialization;
using System.CodeDom.Compiler;
using System.Diagnostics;

namespace SeldeVan.Baf.Utility.Proxies.UserServices
{
    [Serializable()]
    [DebuggerStepThroughAttribute()]
    [DesignerCategoryAttribute("code")]
    [GeneratedCodeAttribute("System.Xml", "2.0.50727.4927")]
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ApplicationReferenceType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class ApplicationReferenceType {
        
        private string applicationReferenceDisplayName;

        private string applicationReferenceName;

        private string applicationReferenceId;

        public ApplicationReferenceType()
        {
        }

        public ApplicationReferenceType(string applicationReferenceDisplayName, string applicationReferenceName, string applicationReferenceId)
        {
            this.applicationReferenceDisplayName = applicationReferenceDisplayName;
            this.applicationReferenceName = applicationReferenceName;
            this.applicationReferenceId = applicationReferenceId;
        }
    
        [XmlElement(ElementName="applicationReferenceDisplayName")]
        public string ApplicationReferenceDisplayName {
            get {
                return this.applicationReferenceDisplayName;
            }
            set {
                if ((this.applicationReferenceDisplayName != value))
                {
                    this.applicationReferenceDisplayName = value;
                }
            }
        }

        [XmlElement(ElementName="applicationReferenceName")]
        public string ApplicationReferenceName {
            get {
                return this.applicationReferenceName;
            }
            set {
                if ((this.applicationReferenceName != value)) {
                    this.applicationReferenceName = value;
                }
            }
        }
    
        [XmlElement(ElementName="applicationReferenceId")]
        public string ApplicationReferenceId {
            get {
                return this.applicationReferenceId;
            }
            set {
                if ((this.applicationReferenceId != value)) {
                    this.applicationReferenceId = value;
                }
            }
        }
    }
}
