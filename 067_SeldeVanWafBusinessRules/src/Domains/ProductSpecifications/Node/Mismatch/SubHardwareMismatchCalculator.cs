/*
 * Turns sub-hardware checks on a logical node into a MismatchType by building specification
 * objects and mapping their true or false result. The central and physical checks can only give
 * Blocking or NoMismatch, while GetMismatch can also give NonBlocking.
 */
namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    using ProductService.Services;

    /// <summary>
    /// Shortcuts creation of mismatch objects
    /// </summary>
    internal class SubHardwareMismatchCalculator
    {
        internal MismatchType GetCentralMismatch(LogicalNode node)
        {
            var blockingCenSpec = new BlockingSubHardwareCentralNodesMissingSpecification();
            return blockingCenSpec.IsSatisfiedBy(node) ? MismatchType.Blocking : MismatchType.NoMismatch;
        }

        internal MismatchType GetPhysicalMismatch(LogicalNode node)
        {
            var blockingPhySpec = new BlockingSubHardwarePhysicalNodesMissingSpecification();
            return blockingPhySpec.IsSatisfiedBy(node) ? MismatchType.Blocking : MismatchType.NoMismatch;
        }

        internal MismatchType GetMismatch(LogicalNode node)
        {
            // Nodes on the production protocol are never flagged, whatever their sub-hardware.
            if (node.Protocol == Protocol.PRODUCTION)
            {
                return MismatchType.NoMismatch;
            }

            // The blocking rule is tried first, so a node meeting both rules reports Blocking.
            var blockingMismatchSpecification = new BlockingSubHardwareMismatchSpecification();
            if (blockingMismatchSpecification.IsSatisfiedBy(node))
            {
                return MismatchType.Blocking;
            }

            var nonBlockingMismatchSpecification = new NonBlockingSubHardwareMismatchSpecification();
            return nonBlockingMismatchSpecification.IsSatisfiedBy(node) ? MismatchType.NonBlocking : MismatchType.NoMismatch;
        }
    }
}
