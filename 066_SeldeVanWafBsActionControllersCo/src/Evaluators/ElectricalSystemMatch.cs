using System;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators {
    using System.Xml.Serialization;

    /// <remarks/>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class ElectricalSystemMatch : IEvaluator {
        private ElectricalSystem electricalSystemField;
        private Boolean mixedField;
        private string commentField;

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public ElectricalSystem ElectricalSystem {
            get {
                return this.electricalSystemField;
            }
            set {
                this.electricalSystemField = value;
            }
        }

        /// <remarks/>
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public Boolean Mixed {
            get {
                return this.mixedField;
            }
            set {
                this.mixedField = value;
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

            if (evaluationData.SelectedProduct.ModelIdentifierValues == null) {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.ModelIdentifierValues == null)");
                return false;
            }

            var architecture = GetArchitectureType(this.ElectricalSystem);
            var mixed = (this.Mixed == Boolean.@true);

            if (evaluationData.SelectedProduct.ModelIdentifierValues.ElectricalSystem != architecture || 
                evaluationData.SelectedProduct.ModelIdentifierValues.MixedElectricalSystem != mixed) {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.ModelIdentifierValues.ElectricalSystem != ElectricalSystem || evaluationData.SelectedProduct.ModelIdentifierValues.MixedElectricalSystem != Mixed)");
                return false;
            }


            resultLogger.LogResult(this, true);
            return true;

        }

        private static ArchitectureType GetArchitectureType(ElectricalSystem electricalSystem) {
            switch(electricalSystem) {
                case ElectricalSystem.Tea2: {
                    return ArchitectureType.Tea2;
                }
                case ElectricalSystem.Tea2Plus: {
                    return ArchitectureType.Tea2Plus;
                }
                case ElectricalSystem.Tea: {
                    return ArchitectureType.Tea;
                }
                case ElectricalSystem.Old: {
                    return ArchitectureType.Old;
                }
                case ElectricalSystem.Other: {
                    return ArchitectureType.Other;
                }
                default: throw new ArgumentException("Not a valid ArchitectureType value.", "electricalSystem");
            }
        }
    }
}
