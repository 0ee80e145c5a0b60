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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="GetUserAssignmentsResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class GetUserAssignmentsResponseType : ResponseType {
        
        private List<RoleEnum> roles;

        public GetUserAssignmentsResponseType()
        {
        }

        public GetUserAssignmentsResponseType(List<RoleEnum> roles)
        {
            this.roles = roles;
        }
    
        [XmlArray(ElementName="roles")]
        [XmlArrayItemAttribute("roles", IsNullable=false)]
        public List<RoleEnum> Roles {
            get {
                return this.roles;
            }
            set {
                if ((this.roles != value)) {
                    this.roles = value;
                }
            }
        }
    }
}
