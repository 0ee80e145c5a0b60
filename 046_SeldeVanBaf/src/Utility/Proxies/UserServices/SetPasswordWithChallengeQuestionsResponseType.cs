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
    [XmlTypeAttribute(Namespace="urn:torronix:names:UserAdm:Services:Types:2:6", TypeName="SetPasswordWithChallengeQuestionsResponseType")]
    [TypeConverterAttribute(typeof(ExpandableObjectConverter))]
    public class SetPasswordWithChallengeQuestionsResponseType : ResponseType {
        
        private List<SetPasswordWithChQFailureCodeType> setPasswordWithChQFailureCodes;

        public SetPasswordWithChallengeQuestionsResponseType()
        {
        }

        public SetPasswordWithChallengeQuestionsResponseType(List<SetPasswordWithChQFailureCodeType> setPasswordWithChQFailureCodes)
        {
            this.setPasswordWithChQFailureCodes = setPasswordWithChQFailureCodes;
        }
    
        [XmlArray(ElementName="setPasswordWithChQFailureCodes")]
        [XmlArrayItemAttribute("setPasswordWithChQFailureCode", IsNullable=false)]
        public List<SetPasswordWithChQFailureCodeType> SetPasswordWithChQFailureCodes {
            get {
                return this.setPasswordWithChQFailureCodes;
            }
            set {
                if ((this.setPasswordWithChQFailureCodes != value)) {
                    this.setPasswordWithChQFailureCodes = value;
                }
            }
        }
    }
}
