namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators {
    using System.Linq;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable=false)]
    public class VehicleDataset1PartNumberMatch : IEvaluator {
        
        private string subsystemField;
        
        private string dataset1PartNumberField;
        
        private string commentField;
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Subsystem {
            get {
                return this.subsystemField;
            }
            set {
                this.subsystemField = value;
            }
        }
        
        [System.Xml.Serialization.XmlAttributeAttribute()]
        public string Dataset1PartNumber {
            get {
                return this.dataset1PartNumberField;
            }
            set {
                this.dataset1PartNumberField = value;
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
        /// Checks if any of data components have a matching subsystem and dataset 1 part number.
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

            var expectedSubsystem = this.Subsystem != null ? this.Subsystem.ToUpper() : null;
            var expectedDataset1PartNumber = this.Dataset1PartNumber != null ? this.Dataset1PartNumber.ToUpper() : null;
            var dataComponents = evaluationData.SelectedProduct.LogicalNodes
                .Where(node => node.PhysicalNode != null && node.PhysicalNode.DataComponents != null)
                .SelectMany(node => node.PhysicalNode.DataComponents)
                .Select(dataComponent => new { dataComponent, subsystem = dataComponent.Module != null ? dataComponent.Module.ToUpper() : null })
                .Select(entry => new { entry.dataComponent, entry.subsystem, partNumber = entry.dataComponent.PartNumber != null ? entry.dataComponent.PartNumber.ToUpper() : null })
                .Where(entry => entry.subsystem == expectedSubsystem && entry.partNumber == expectedDataset1PartNumber)
                .Select(entry => entry.dataComponent);
            if (dataComponents.Any())
            {
                resultLogger.LogResult(this, true, null);
                return true;
            }

            resultLogger.LogResult(this, false, null);
            return false;
        }
    }
}
