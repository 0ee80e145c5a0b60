using System;
using System.Linq;
using System.Xml.Serialization;

namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class PartnerBusinessAreaMatch : IEvaluator {
        private BusinessArea businessAreaField;
        private string commentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public BusinessArea BusinessArea {
            get {
                return this.businessAreaField;
            }
            set {
                this.businessAreaField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

        public bool Evaluate(IEvaluationData evaluationData, SeldeVan.Waf.BsActionControllers.Common.Common.IEvaluatorResultLogger resultLogger) {
            if (resultLogger == null) {
                throw new ArgumentNullException("resultLogger");
            }

            if (evaluationData == null) {
                resultLogger.LogResult(this, false, "(evaluationData == null)");
                return false;
            }

            if (evaluationData.PartnerBusinessAreaList == null) {
                resultLogger.LogResult(this, false, "(evaluationData.PartnerBusinessAreaList == null)");
                return false;
            }

            if (evaluationData.PartnerBusinessAreaList.Contains(this.BusinessArea.ToString())) {
                resultLogger.LogResult(this, true);
                return true;
            }

            resultLogger.LogResult(this, false);
            return false;
        }
    }
}
