namespace SeldeVan.Waf.BusinessRules
{
    using SeldeVan.Waf.ProductService.Services;

    /// <summary>
    /// The i product mismatch.
    /// </summary>
    public interface IProductMismatch
    {
        /// <summary>
        /// Gets a value indicating whether central nodes missing.
        /// </summary>
        MismatchType CentralNodesMissing { get; }

        /// <summary>
        /// Gets a value indicating whether physical nodes missing.
        /// </summary>
        MismatchType PhysicalNodesMissing { get; }

        /// <summary>
        /// Gets a value indicating whether chassis id divergence.
        /// </summary>
        bool PhysicalChassisIdDivergence { get; }

        /// <summary>
        /// Gets a value indicating whether central nodes locked.
        /// </summary>
        bool CentralNodesLocked { get; }

        /// <summary>
        /// Gets the hardware mismatch.
        /// </summary>
        MismatchType HardwareMismatch { get; }

        /// <summary>
        /// Gets a value indicating whether sub hardware mismatch.
        /// </summary>
        MismatchType SubHardwareMismatch { get; }

        MismatchType SubHardwareCentralNodesMissing { get; }

        MismatchType SubHardwarePhysicalNodesMissing { get; }

        /// <summary>
        /// Gets the software mismatch.
        /// </summary>
        MismatchType SoftwareMismatch { get; }

        INodeMismatch GetNodeMismatch(LogicalNode node);
    }
}
