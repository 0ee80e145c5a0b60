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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetUserDelegationConfigurationResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetUserDelegationConfigurationResponseType : ResponseType {
        
        private List<DelegationConfigurationType> delegationConfigurations;

        public GetUserDelegationConfigurationResponseType()
        {
        }

        public GetUserDelegationConfigurationResponseType(List<DelegationConfigurationType> delegationConfigurations)
        {
            this.delegationConfigurations = delegationConfigurations;
        }
    
        [XmlArray(ElementName="delegationConfigurations")]
        [XmlArrayItemAttribute("delegationConfiguration", IsNullable=false)]
        public List<DelegationConfigurationType> DelegationConfigurations {
            get {
                return this.delegationConfigurations;
            }
            set {
                if ((this.delegationConfigurations != value)) {
                    this.delegationConfigurations = value;
                }
            }
        }
    }
}
