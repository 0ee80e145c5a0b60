namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    using System.Linq;
    using Common;
    using ProductService.Services;

    /// <summary>
    /// Check if two HardwareComponent are equal or not
    /// </summary>
    internal class NodeHardwareEqual : NonNullSpecification<LogicalNode>
    {
        private readonly ISpecification<HardwareComponent> mainHardwareSpecification;

        public NodeHardwareEqual(
            ISpecification<HardwareComponent> mainHardwareSpecification)
        {
            this.mainHardwareSpecification = mainHardwareSpecification;
        }

        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            var physicalNodeMainHardwareComponent = this.FindMainHardware(candidate.PhysicalNode);
            var centralNodeMainHardwareComponent = this.FindMainHardware(candidate.CentralNode);

            if (centralNodeMainHardwareComponent == null)
            {
                // Can not control hardware.
                return true;
            }

            if (HasPartnumber(centralNodeMainHardwareComponent) && physicalNodeMainHardwareComponent == null)
            {
                // Central node has hardware with part number - physical node missing will handle this
                return false;
            }

            if (!HasPartnumber(centralNodeMainHardwareComponent) && physicalNodeMainHardwareComponent != null && !HasPartnumber(physicalNodeMainHardwareComponent))
            {
                // Central node has an hardware package but without part number - but physical
                // node has hardware but without part number
                return false;
            }

            if (!HasPartnumber(centralNodeMainHardwareComponent) && physicalNodeMainHardwareComponent == null)
            {
                // Central node has an hardware package but without part number - but physical
                // node has no hardware package
                return false;
            }
            
            return string.Equals(centralNodeMainHardwareComponent.PartNumber, physicalNodeMainHardwareComponent.PartNumber);
        }

        private static bool HasPartnumber(HardwareComponent hw)
        {
            if (hw == null)
            {
                return false;
            }

            return !string.IsNullOrEmpty(hw.PartNumber);
        }

        private HardwareComponent FindMainHardware(Node node)
        {
            if ((null == node) || (null == node.HardwareComponents) || (0 == node.HardwareComponents.Count()))
            {
                return null;
            }

            var mainHardware = node.HardwareComponents.FirstOrDefault(this.mainHardwareSpecification.IsSatisfiedBy);

            return mainHardware;
        }
    }
}
