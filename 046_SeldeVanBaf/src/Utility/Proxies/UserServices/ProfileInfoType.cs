using System;
using System.Collections.Generic;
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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ProfileInfoType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class ProfileInfoType {
        
 
        private ApplicationReferenceType applicationReference;

        private List<ParameterType> parameters;

        public ProfileInfoType()
        {
        }

        public ProfileInfoType(ApplicationReferenceType applicationReference, List<ParameterType> parameters)
        {
            this.applicationReference = applicationReference;
            this.parameters = parameters;
        }

        [XmlElement(ElementName="applicationReference")]
        public ApplicationReferenceType ApplicationReference {
            get {
                return this.applicationReference;
            }
            set {
                if ((value == null)) {
                    throw new System.ArgumentNullException("ApplicationReference");
                }
                if ((this.applicationReference != value)) {
                    this.applicationReference = value;
                }
            }
        }

        [XmlArray(ElementName="parameters")]
        [XmlArrayItemAttribute("parameter", IsNullable=false)]
        public List<ParameterType> Parameters {
            get {
                return this.parameters;
            }
            set {
                if ((this.parameters != value)) {
                    this.parameters = value;
                }
            }
        }
    }
}
