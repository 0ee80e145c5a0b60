using System;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using SeldeVan.Waf.Common;

namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class ChassisSeriesMatch : IEvaluator {
        private string chassisSeriesField;
        private StringMatchMethod matchMethodField;
        private string commentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string ChassisSeries {
            get {
                return this.chassisSeriesField;
            }
            set {
                this.chassisSeriesField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public StringMatchMethod MatchMethod {
            get {
                return this.matchMethodField;
            }
            set {
                this.matchMethodField = value;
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

            if (evaluationData.SelectedProduct == null) {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct == null)");
                return false;
            }

            if (evaluationData.SelectedProduct.ProductIdentifierValues == null) {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.ProductIdentifierValues == null)");
                return false;
            }

            if (evaluationData.SelectedProduct.ProductIdentifierValues.ChassisId == null) {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.ProductIdentifierValues.ChassisId == null)");
                return false;
            }

            var chassisId = new Waf.Common.ChassisId(evaluationData.SelectedProduct.ProductIdentifierValues.ChassisId.ToString());
            string chassisSeries = chassisId.ChassisSeries.ToUpper();

            var result = (this.MatchMethod == StringMatchMethod.RegEx)
                            ? Regex.IsMatch(chassisSeries, this.ChassisSeries)
                            : chassisSeries == this.ChassisSeries;
            resultLogger.LogResult(this, result);
            return result;
        }
    }
}
