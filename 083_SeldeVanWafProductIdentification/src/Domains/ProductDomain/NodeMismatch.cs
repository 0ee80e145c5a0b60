/*
 * Holds one MismatchType per kind of difference between central and physical node data; each is a
 * plain settable property with no logic.
 */
using SeldeVan.Waf.BusinessRules;
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    public class NodeMismatch : INodeMismatch
    {
        public MismatchType CentralNodeMissing { get; set; }

        public MismatchType PhysicalNodeMissing { get; set; }

        public MismatchType HardwareMismatch { get; set; }

        public MismatchType SubHardwareMismatch { get; set; }

        public MismatchType SoftwareMismatch { get; set; }
    }
}
