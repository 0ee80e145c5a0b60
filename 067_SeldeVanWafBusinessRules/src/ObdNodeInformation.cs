using SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node;
using SeldeVan.Waf.Common;
using SeldeVan.Waf.Common.ExtensionMethods;

namespace SeldeVan.Waf.BusinessRules
{
    /// <summary>
    /// The obd node information implementation.
    /// </summary>
    /// <story referenceid="#39196" />
    public class ObdNodeInformation : IObdNodeInformation
    {
        private readonly ISpecification<ProductService.Services.LogicalNode> specification =
            new IsNodeProtocol(ProductService.Services.Protocol.Obd2)
            .And(new HasObdData());

        /// <summary>
        /// Checks if node is obd node
        /// </summary>
        public bool HasObdData(ProductService.Services.LogicalNode node)
        {
            return specification.IsSatisfiedBy(node);
        }
    }
}
