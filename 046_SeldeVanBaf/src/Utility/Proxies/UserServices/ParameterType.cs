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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="ParameterType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class ParameterType {
        
        private string name;

        private string value;
        public ParameterType()
        {
        }
        public ParameterType(string name, string value)
        {
            this.name = name;
            this.value = value;
        }
    
        [XmlElement(ElementName="name")]
        public string Name {
            get {
                return this.name;
            }
            set {
                if ((this.name != value))
                {
                    this.name = value;
                }
            }
        }
    
        [XmlElement(ElementName="value")]
        public string Value {
            get {
                return this.value;
            }
            set {
                if ((this.value != value)) {
                    this.value = value;
                }
            }
        }
    }
}
