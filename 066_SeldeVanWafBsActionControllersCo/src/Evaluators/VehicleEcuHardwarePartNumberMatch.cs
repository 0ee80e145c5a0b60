namespace SeldeVan.Waf.BsActionControllers.Common.Evaluators {
    using System.Linq;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Xml", "4.0.30319.18408")]
    [System.SerializableAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType=true, Namespace="http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.seldevan.com/Xsd/BsActionControllerBooleanLogic.xsd", IsNullable=false)]
    public class VehicleEcuHardwarePartNumberMatch : IEvaluator {
        
        private string subsystemField;
        
        private string ecuHardwarePartNumberField;
        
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
        public string EcuHardwarePartNumber {
            get {
                return this.ecuHardwarePartNumberField;
            }
            set {
                this.ecuHardwarePartNumberField = value;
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
        /// Checks if any of data components have a matching subsystem and hardware part number.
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
            var expectedEcuHardwarePartNumber = this.EcuHardwarePartNumber != null ? this.EcuHardwarePartNumber.ToUpper() : null;
            var hardwareComponents = evaluationData.SelectedProduct.LogicalNodes
                .Where(node => node.PhysicalNode != null && node.PhysicalNode.HardwareComponents != null)
                .SelectMany(node => node.PhysicalNode.HardwareComponents)
                .Select(hardwareComponent => new { hardwareComponent, subsystem = hardwareComponent.Module != null ? hardwareComponent.Module.ToUpper() : null })
                .Select(entry => new { entry.hardwareComponent, entry.subsystem, partNumber = entry.hardwareComponent.PartNumber != null ? entry.hardwareComponent.PartNumber.ToUpper() : null })
                .Where(entry => entry.subsystem == expectedSubsystem && entry.partNumber == expectedEcuHardwarePartNumber)
                .Select(entry => entry.hardwareComponent);
            if (hardwareComponents.Any())
            {
                resultLogger.LogResult(this, true, null);
                return true;
            }

            resultLogger.LogResult(this, false, null);
            return false;
        }
    }
}
