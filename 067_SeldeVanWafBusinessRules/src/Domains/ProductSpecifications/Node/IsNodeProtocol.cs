/*
 * Node specification bound to a protocol fixed at construction; a node matches when its Protocol
 * equals that value.
 */
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node
{
    internal class IsNodeProtocol : NonNullSpecification<LogicalNode>
    {
        /// <summary>
        /// Each instance tests for exactly one protocol, compared with ==.
        /// </summary>
        private readonly Protocol protocol;

        public IsNodeProtocol(Protocol protocol)
        {
            this.protocol = protocol;
        }

        protected override bool IsSatisfiedByNonNullCandidate(LogicalNode candidate)
        {
            return candidate.Protocol == this.protocol;
        }
    }
}
