using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.BusinessRules
{
    /// <summary>
    /// Getting the body node information.
    /// </summary>
    /// <story referenceid="#39196"></story>
    public class Br310BodyNodeInformation : IBodyNodeInformation
    {
        /// <summary>
        /// Gets the body node information.
        /// </summary>
        /// <returns>True when selection is body node</returns>
        public bool GetBodyNodeInformation(ProductService.Services.PhysicalNode physicalNode)
        {
            return physicalNode.ElectricalArchitecture == ArchitectureType.Tea2 
                    && (physicalNode.PhysicalAddress == "188" 
                        || physicalNode.PhysicalAddress == "210");
        }
    }
}
