namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators {
    using System.Linq;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable=false)]
    public class VehicleMainSoftwarePartNumberMatch : IEvaluator {
        
        private string subsystemField;
        
        private string mainSoftwarePartNumberField;
        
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
        public string MainSoftwarePartNumber {
            get {
                return this.mainSoftwarePartNumberField;
            }
            set {
                this.mainSoftwarePartNumberField = value;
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
        /// Checks if any of software components have a matching subsystem and main software part number.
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
            var expectedMainSoftwarePartNumber = this.MainSoftwarePartNumber != null ? this.MainSoftwarePartNumber.ToUpper() : null;
            var softwareComponents = evaluationData.SelectedProduct.LogicalNodes
                .Select(node => (SeldeVan.Waf.ProductService.Services.Node)node.PhysicalNode ?? node.CentralNode)
                .Where(node => node != null && node.SoftwareComponents != null)
                .SelectMany(node => node.SoftwareComponents)
                .Select(softwareComponent => new { softwareComponent, subsystem = softwareComponent.Module != null ? softwareComponent.Module.ToUpper() : null })
                .Select(entry => new { entry.softwareComponent, entry.subsystem, partNumber = entry.softwareComponent.PartNumber != null ? entry.softwareComponent.PartNumber.ToUpper() : null })
                .Where(entry => entry.subsystem == expectedSubsystem && entry.partNumber == expectedMainSoftwarePartNumber)
                .Select(entry => entry.softwareComponent);
            if (softwareComponents.Any())
            {
                resultLogger.LogResult(this, true, null);
                return true;
            }

            resultLogger.LogResult(this, false, null);
            return false;
        }
    }
}
