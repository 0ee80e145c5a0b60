/*
 * Builds an IProductMismatch for a product by running specifications on the product as a whole and
 * on each of its logical nodes. Two product-level checks are copied straight onto the result. Two
 * others yield flags that steer everything else: one turns every blocking finding into
 * non-blocking, and the other decides whether node-missing findings roll up to product level. Each
 * logical node gets its own NodeMismatch, which is stored on the result and then folded into the
 * product-level fields, so each of those fields ends as the most severe value seen across the
 * nodes. The result is traced and returned.
 */
namespace SeldeVan.Waf.BusinessRules
{
    using Common;
    using Domains.ProductSpecifications.Node.Mismatch;
    using Domains.ProductSpecifications.Product.Mismatch;
    using ProductService.Services;
    using Services;
    using SeldeVan.Baf.Utility.Tracing;

    /// <summary>
    /// A factory that creates mismatch information about a product such as blocking and non-blocking mismatches.
    /// </summary>
    /// <story referenceid="#7703" />
    public class Br010ProductMismatchInformationFactory : IProductMismatchInformationFactory
    {
        /// <summary>
        /// Product-level checks: the first two are copied directly onto the result, and the next
        /// two produce the downgrade flag and the node-missing roll-up gate used throughout the
        /// node loop.
        /// </summary>
        private readonly ISpecification<Product> physicalChassisIdDivergenceSpecification;
        private readonly ISpecification<Product> centralNodesLockedSpecification;
        private readonly ISpecification<Product> productNonBlockingMismatchSpecification;
        private readonly ISpecification<Product> productNodesMissingPreconditionSpecification;
        /// <summary>
        /// Node-level checks come in blocking and non-blocking pairs per category, and GetMismatch
        /// merges each pair into one MismatchType for the node.
        /// </summary>
        private readonly ISpecification<LogicalNode> blockingPhysicalNodeMissingSpecification;
        private readonly ISpecification<LogicalNode> nonBlockingPhysicalNodeMissingSpecification;
        private readonly ISpecification<LogicalNode> blockingCentralNodeMissingSpecification;
        private readonly ISpecification<LogicalNode> nonBlockingCentralNodeMissingSpecification;
        private readonly ISpecification<LogicalNode> blockingHardwareMismatchSpecification;
        private readonly ISpecification<LogicalNode> nonBlockingHardwareMismatchSpecification;
        /// <summary>
        /// Unlike the specification pairs, this yields a MismatchType per node directly for
        /// central, physical and general sub-hardware findings, so only the downgrade is applied to
        /// it.
        /// </summary>
        private readonly SubHardwareMismatchCalculator subHardwareMismatchCalculator;
        private readonly ISpecification<LogicalNode> blockingSoftwareMismatchSpecification;
        private readonly ISpecification<LogicalNode> nonBlockingSoftwareMismatchSpecification;

        /// <summary>
        /// Initializes a new instance of the <see cref="Br010ProductMismatchInformationFactory"/> class.
        /// </summary>
        public Br010ProductMismatchInformationFactory()
            : this(
                new PhysicalChassisIdDivergenceSpecification(), 
                new CentralNodesLockedSpecification(), 
                new ProductNonBlockingMismatchSpecification(), 
                new ProductNodesMissingPreconditionSpecification(), 
                new BlockingPhysicalNodeMissingSpecification(), 
                new NonBlockingPhysicalNodeMissingSpecification(), 
                new BlockingCentralNodeMissingSpecification(), 
                new NonBlockingCentralNodeMissingSpecification(), 
                new BlockingHardwareMismatchSpecification(), 
                new NonBlockingHardwareMismatchSpecification(), 
                new SubHardwareMismatchCalculator(), 
                new BlockingSoftwareMismatchSpecification(), 
                new NonBlockingSoftwareMismatchSpecification())
        {
        }

        /// <summary>
        /// Takes every collaborator explicitly, so code within the assembly can supply other
        /// implementations; the public constructor passes its defaults in this same order, and many
        /// parameters share a type, so a swapped argument would still compile.
        /// </summary>
        internal Br010ProductMismatchInformationFactory(
            ISpecification<Product> physicalChassisIdDivergenceSpecification, 
            ISpecification<Product> centralNodesLockedSpecification, 
            ISpecification<Product> productNonBlockingMismatchSpecification, 
            ISpecification<Product> productNodesMissingPreconditionSpecification, 
            ISpecification<LogicalNode> blockingPhysicalNodeMissingSpecification, 
            ISpecification<LogicalNode> nonBlockingPhysicalNodeMissingSpecification, 
            ISpecification<LogicalNode> blockingCentralNodeMissingSpecification, 
            ISpecification<LogicalNode> nonBlockingCentralNodeMissingSpecification, 
            ISpecification<LogicalNode> blockingHardwareMismatchSpecification, 
            ISpecification<LogicalNode> nonBlockingHardwareMismatchSpecification, 
            SubHardwareMismatchCalculator subHardwareMismatchCalculator, 
            ISpecification<LogicalNode> blockingSoftwareMismatchSpecification, 
            ISpecification<LogicalNode> nonBlockingSoftwareMismatchSpecification)
        {
            this.physicalChassisIdDivergenceSpecification = physicalChassisIdDivergenceSpecification;
            this.centralNodesLockedSpecification = centralNodesLockedSpecification;
            this.productNonBlockingMismatchSpecification = productNonBlockingMismatchSpecification;
            this.productNodesMissingPreconditionSpecification = productNodesMissingPreconditionSpecification;
            this.blockingPhysicalNodeMissingSpecification = blockingPhysicalNodeMissingSpecification;
            this.nonBlockingPhysicalNodeMissingSpecification = nonBlockingPhysicalNodeMissingSpecification;
            this.blockingCentralNodeMissingSpecification = blockingCentralNodeMissingSpecification;
            this.nonBlockingCentralNodeMissingSpecification = nonBlockingCentralNodeMissingSpecification;
            this.blockingHardwareMismatchSpecification = blockingHardwareMismatchSpecification;
            this.nonBlockingHardwareMismatchSpecification = nonBlockingHardwareMismatchSpecification;
            this.subHardwareMismatchCalculator = subHardwareMismatchCalculator;
            this.blockingSoftwareMismatchSpecification = blockingSoftwareMismatchSpecification;
            this.nonBlockingSoftwareMismatchSpecification = nonBlockingSoftwareMismatchSpecification;
        }
        

        /// <summary>
        /// Constructs a <see cref="IProductMismatch"/> instance from a <see cref="Product"/> instance.
        /// </summary>
        /// <param name="product">The <see cref="Product"/> to retrieve.</param>
        /// <returns>A <see cref="IProductMismatch"/> that contains the mismatch information.</returns>
        public IProductMismatch GetProductMismatchInformation(Product product)
        {
            Tracer.TraceVerboseEntered();
            
            var productMismatch = new ProductMismatch();
            // Product-level flags are set once before the loop and are not changed by any node
            // result.
            productMismatch.PhysicalChassisIdDivergence = this.physicalChassisIdDivergenceSpecification.IsSatisfiedBy(product);
            productMismatch.CentralNodesLocked = this.centralNodesLockedSpecification.IsSatisfiedBy(product);
            // When true, nothing on this result can be Blocking, because GetMismatch and
            // UpdateMismatch turn every blocking finding into NonBlocking.
            bool allMismatchNonBlocking = this.productNonBlockingMismatchSpecification.IsSatisfiedBy(product);
            // Gates only the product-level PhysicalNodesMissing and CentralNodesMissing roll-up;
            // the per-node values for those categories are still computed and stored.
            bool nodesMissingPrecondition = this.productNodesMissingPreconditionSpecification.IsSatisfiedBy(product);

            // A null node list is treated as empty, so the product-level aggregates keep whatever
            // values ProductMismatch starts with, and only the two flags above are set.
            foreach (var logicalNode in product.LogicalNodes ?? new System.Collections.Generic.List<LogicalNode>())
            {
                // A fresh NodeMismatch per node keeps findings from carrying over between nodes.
                var nodeMismatch = new NodeMismatch();
                // Both specifications of the pair are evaluated; for example, blocking true and
                // non-blocking false gives Blocking, or NonBlocking when allMismatchNonBlocking is
                // true.
                nodeMismatch.PhysicalNodeMissing = GetMismatch(this.blockingPhysicalNodeMissingSpecification.IsSatisfiedBy(logicalNode), this.nonBlockingPhysicalNodeMissingSpecification.IsSatisfiedBy(logicalNode), allMismatchNonBlocking);
                nodeMismatch.CentralNodeMissing = GetMismatch(this.blockingCentralNodeMissingSpecification.IsSatisfiedBy(logicalNode), this.nonBlockingCentralNodeMissingSpecification.IsSatisfiedBy(logicalNode), allMismatchNonBlocking);
                nodeMismatch.HardwareMismatch = GetMismatch(this.blockingHardwareMismatchSpecification.IsSatisfiedBy(logicalNode), this.nonBlockingHardwareMismatchSpecification.IsSatisfiedBy(logicalNode), allMismatchNonBlocking);
                // The calculator already returns a MismatchType, so the two-argument overload only
                // applies the downgrade.
                nodeMismatch.SubHardwareCentralNodesMissing = GetMismatch(this.subHardwareMismatchCalculator.GetCentralMismatch(logicalNode), allMismatchNonBlocking);
                nodeMismatch.SubHardwarePhysicalNodesMissing = GetMismatch(this.subHardwareMismatchCalculator.GetPhysicalMismatch(logicalNode), allMismatchNonBlocking);
                nodeMismatch.SubHardwareMismatch = GetMismatch(this.subHardwareMismatchCalculator.GetMismatch(logicalNode), allMismatchNonBlocking);
                nodeMismatch.SoftwareMismatch = GetMismatch(this.blockingSoftwareMismatchSpecification.IsSatisfiedBy(logicalNode), this.nonBlockingSoftwareMismatchSpecification.IsSatisfiedBy(logicalNode), allMismatchNonBlocking);

                // Each node's own result is kept on the product result alongside the aggregated
                // fields.
                productMismatch.AddNodeMismatchInformation(logicalNode, nodeMismatch);
                // Folds this node into the running product values, so after the loop each product
                // field reflects every node seen.
                UpdateProductMismatchWithNodeMismatch(productMismatch, nodeMismatch, allMismatchNonBlocking, nodesMissingPrecondition);
            }

            // The two sub-hardware node-missing aggregates are not part of this trace.
            Tracer.TraceVerbose("Product Mismatch Information: [PhysicalNodesMissing={0}, CentralNodesMissing={1}, PhysicalChassisIdDivergence={2}, CentralNodesLocked={3}, HardwareMismatch={4}, SubHardwareMismatch={5}, SoftwareMismatch={6}]", 
                productMismatch.PhysicalNodesMissing, 
                productMismatch.CentralNodesMissing, 
                productMismatch.PhysicalChassisIdDivergence, 
                productMismatch.CentralNodesLocked, 
                productMismatch.HardwareMismatch, 
                productMismatch.SubHardwareMismatch, 
                productMismatch.SoftwareMismatch);
            Tracer.TraceVerboseLeaving();

            return productMismatch;
        }

        /// <summary>
        /// Updates the <see cref="ProductMismatch"/> with <see cref="NodeMismatch"/> information.
        /// </summary>
        /// <param name="productMismatch">The <see cref="ProductMismatch"/> to update.</param>
        /// <param name="nodeMismatch">The <see cref="NodeMismatch"/> with which to update.</param>
        /// <param name="allMismatchNonBlocking">True if all mismatches are non-blocking; false otherwise.</param>
        /// <param name="nodesMissingPrecondition">True if the product nodes have a valid missing precondition; false otherwise.</param>
        private static void UpdateProductMismatchWithNodeMismatch(ProductMismatch productMismatch, NodeMismatch nodeMismatch, bool allMismatchNonBlocking, bool nodesMissingPrecondition)
        {
            // When the precondition is false, the product-level node-missing fields are left as
            // they are, whatever the nodes report.
            if (nodesMissingPrecondition)
            {
                productMismatch.PhysicalNodesMissing = UpdateMismatch(productMismatch.PhysicalNodesMissing, nodeMismatch.PhysicalNodeMissing, allMismatchNonBlocking);
                productMismatch.CentralNodesMissing = UpdateMismatch(productMismatch.CentralNodesMissing, nodeMismatch.CentralNodeMissing, allMismatchNonBlocking);
            }

            // Hardware, sub-hardware and software findings roll up whether or not the precondition
            // holds.
            productMismatch.HardwareMismatch = UpdateMismatch(productMismatch.HardwareMismatch, nodeMismatch.HardwareMismatch, allMismatchNonBlocking);
            productMismatch.SubHardwareCentralNodesMissing = UpdateMismatch(productMismatch.SubHardwareCentralNodesMissing, nodeMismatch.SubHardwareCentralNodesMissing, allMismatchNonBlocking);
            productMismatch.SubHardwarePhysicalNodesMissing = UpdateMismatch(productMismatch.SubHardwarePhysicalNodesMissing, nodeMismatch.SubHardwarePhysicalNodesMissing, allMismatchNonBlocking);
            productMismatch.SubHardwareMismatch = UpdateMismatch(productMismatch.SubHardwareMismatch, nodeMismatch.SubHardwareMismatch, allMismatchNonBlocking);

            productMismatch.SoftwareMismatch = UpdateMismatch(productMismatch.SoftwareMismatch, nodeMismatch.SoftwareMismatch, allMismatchNonBlocking);
        }

        /// <summary>
        /// Updates the product's mismatch type with the nodes mismatch type.
        /// </summary>
        /// <param name="productMismatch">The mismatch type of the current product.</param>
        /// <param name="nodeMismatch">The mismatch type of the logical node.</param>
        /// <param name="allMismatchNonBlocking">True if all mismatches are non-blocking; false otherwise.</param>
        /// <returns>The updated mismatch.</returns>
        private static MismatchType UpdateMismatch(MismatchType productMismatch, MismatchType nodeMismatch, bool allMismatchNonBlocking)
        {
            // Acts as a severity maximum over Blocking, NonBlocking and NoMismatch: product
            // NonBlocking with node Blocking gives Blocking, and product Blocking with node
            // NoMismatch stays Blocking. Under the downgrade flag, either case gives NonBlocking,
            // so a product field never drops back to a lower severity as more nodes are folded in.
            return GetMismatch(productMismatch == MismatchType.Blocking || nodeMismatch == MismatchType.Blocking, productMismatch == MismatchType.NonBlocking || nodeMismatch == MismatchType.NonBlocking, allMismatchNonBlocking);
        }

        /// <summary>
        /// Gets the mismatch type.
        /// </summary>
        /// <param name="blockingMismatch">True if blocking mismatch exist; false otherwise.</param>
        /// <param name="nonBlockingMismatch">True if non-blocking mismatch exist; false otherwise.</param>
        /// <param name="allMismatchNonBlocking">True if all mismatches are non-blocking; false otherwise.</param>
        /// <returns>The appropriate mismatch type.</returns>
        private static MismatchType GetMismatch(bool blockingMismatch, bool nonBlockingMismatch, bool allMismatchNonBlocking)
        {
            // Blocking requires a blocking finding and no downgrade. A blocking finding under the
            // downgrade, or any non-blocking finding, gives NonBlocking, and only when both inputs
            // are false is the result NoMismatch.
            return blockingMismatch && !allMismatchNonBlocking
                ? MismatchType.Blocking
                : nonBlockingMismatch || blockingMismatch
                    ? MismatchType.NonBlocking
                    : MismatchType.NoMismatch;
        }

        /// <summary>
        /// Gets the mismatch type.
        /// </summary>
        /// <param name="mismatchType">The initial mismatch type.</param>
        /// <param name="allMismatchNonBlocking">True if all mismatches are non-blocking; false otherwise.</param>
        /// <returns>The appropriate mismatch type.</returns>
        private static MismatchType GetMismatch(MismatchType mismatchType, bool allMismatchNonBlocking)
        {
            // Only Blocking is affected: under the downgrade it becomes NonBlocking, and any other
            // value passes through unchanged.
            return mismatchType == MismatchType.Blocking && allMismatchNonBlocking ? MismatchType.NonBlocking : mismatchType;
        }
    }
}
