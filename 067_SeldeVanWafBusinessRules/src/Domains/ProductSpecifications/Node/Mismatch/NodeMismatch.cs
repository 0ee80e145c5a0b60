namespace SeldeVan.Waf.BusinessRules.Domains.ProductSpecifications.Node.Mismatch
{
    /// <summary>
    /// This class holds information about how a central ECU and a assembled ECU relate
    /// to each other with respect to mismatches between them.
    /// It does no calculations, it is just a data bucket.
    /// </summary>
    internal class NodeMismatch : INodeMismatch
    {
        /// <summary>
        /// Gets or sets a value indicating whether the central node is missing for a physical node
        /// </summary>
        /// <value>
        ///   <c>True</c> if [central node missing]; otherwise, <c>false</c>.
        /// </value>
        public MismatchType CentralNodeMissing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the physical node is missing for a central node
        /// </summary>
        /// <value>
        ///   <c>True</c> if [physical node missing]; otherwise, <c>false</c>.
        /// </value>
        public MismatchType PhysicalNodeMissing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether physical and central nodes has different hardware
        /// </summary>
        /// <value>
        ///   <c>True</c> if [has different hardware]; otherwise, <c>false</c>.
        /// </value>
        public MismatchType HardwareMismatch { get; set; }

        public MismatchType SubHardwareCentralNodesMissing { get; set; }

        public MismatchType SubHardwarePhysicalNodesMissing { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether physical and central nodes has different sub hardwares
        /// </summary>
        /// <value>
        ///   <c>True</c> if [has different sub hardwares]; otherwise, <c>false</c>.
        /// </value>
        public MismatchType SubHardwareMismatch { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether physical and central nodes has different software
        /// </summary>
        /// <value>
        ///   <c>True</c> if [has different software]; otherwise, <c>false</c>.
        /// </value>
        public MismatchType SoftwareMismatch { get; set; }
    }
}
