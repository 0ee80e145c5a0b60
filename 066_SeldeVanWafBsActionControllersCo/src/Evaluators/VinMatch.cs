namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class VinMatch : IEvaluator
    {

        private string vinField;

        private string commentField;

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Vin
        {
            get
            {
                return this.vinField;
            }
            set
            {
                this.vinField = value;
            }
        }

        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Comment
        {
            get
            {
                return this.commentField;
            }
            set
            {
                this.commentField = value;
            }
        }

        /// <summary>
        /// Checks if the current VIN is matching the specified regular expression.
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

            if (evaluationData.SelectedProduct.ProductIdentifierValues == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.ProductIdentifierValues == null)");
                return false;
            }

            var actualVin = evaluationData.SelectedProduct.ProductIdentifierValues.VIN;
            if (actualVin == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.ProductIdentifierValues.VIN == null)");
                return false;
            }

            if (Vin == null)
            {
                resultLogger.LogResult(this, false, "(VinMatch.Vin == null)");
                return false;
            }

            actualVin = actualVin.ToUpper();
            var result = System.Text.RegularExpressions.Regex.IsMatch(actualVin, Vin);
            resultLogger.LogResult(this, result, null);
            return result;
        }
    }
}
