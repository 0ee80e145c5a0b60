namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators {
    using System.Linq;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable=false)]
    public class VdaVariantMatch : IEvaluator {
        
        private string variantFamilyField;
        
        private string variantCodeField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VariantFamily {
            get {
                return this.variantFamilyField;
            }
            set {
                this.variantFamilyField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string VariantCode {
            get {
                return this.variantCodeField;
            }
            set {
                this.variantCodeField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment {
            get {
                return this.commentField;
            }
            set {
                this.commentField = value;
            }
        }

        /// <summary>
        /// Checks if any of the Variants are matching regarding VariantFamily
        /// and VariantCode.
        /// </summary>
        /// <param name="evaluationData">The data to evaluate.</param>
        /// <param name="resultLogger">The logger for result messages.</param>
        /// <returns>True if the specified evaluation data matches, false otherwise.</returns>
        public bool Evaluate(IEvaluationData evaluationData, Common.IEvaluatorResultLogger resultLogger)
        {
            if (resultLogger == null)
            {
                throw new System.ArgumentNullException("resultLogger");
            }

            if (evaluationData == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData == null)");
                return false;
            }

            if (evaluationData.SelectedProduct == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct == null)");
                return false;
            }

            if (evaluationData.SelectedProduct.Variants == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.Variants == null)");
                return false;
            }

            string expectedVariantFamily = this.VariantFamily ?? string.Empty;
            string expectedVariantCode = this.VariantCode ?? string.Empty;
            var comparer = System.Collections.CaseInsensitiveComparer.DefaultInvariant;
            var variants = evaluationData.SelectedProduct.Variants.Select(variant => new { variant, variantFamily = variant.FamilyId ?? string.Empty })
                .Select(entry => new { entry.variant, entry.variantFamily, variantCode = entry.variant.VariantId ?? string.Empty })
                .Where(entry => comparer.Compare(entry.variantFamily, expectedVariantFamily) == 0 && comparer.Compare(entry.variantCode, expectedVariantCode) == 0)
                .Select(entry => entry.variant);
            if (variants.Any())
            {
                resultLogger.LogResult(this, true, null);
                return true;
            }

            resultLogger.LogResult(this, false, null);
            return false;
        }
    }
}
