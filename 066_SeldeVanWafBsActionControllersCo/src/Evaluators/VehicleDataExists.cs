namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace = "http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable = false)]
    public class VehicleDataExists : IEvaluator
    {

        private string commentField;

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
        /// Checks if the Vehicle data exists.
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

            if (evaluationData.SelectedProduct.LogicalNodes == null)
            {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.LogicalNodes == null)");
                return false;
            }

            if (evaluationData.SelectedProduct.LogicalNodes.Count == 0)
            {
                resultLogger.LogResult(this, false, "(evaluationData.SelectedProduct.LogicalNodes.Count == 0)");
                return false;
            }

            resultLogger.LogResult(this, true, null);
            return true;
        }
    }
}
