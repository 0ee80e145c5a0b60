namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    using SeldeVan.Waf.BusinessRules;

    /// <summary>
    /// Product mismatch view model.
    /// </summary>
    public class ProductMismatch 
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ProductMismatch"/> class.
        /// </summary>
        public ProductMismatch() 
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductMismatch"/> class.
        /// </summary>
        /// <param name="mismatch">The product mismatch.</param>
        /// <param name="invalidChassisId">True, if chassis id is not valid.</param>
        public ProductMismatch(IProductMismatch mismatch, bool invalidChassisId)
        {
            this.CentralNodesLocked = mismatch.CentralNodesLocked;
            this.CentralNodesMissing = mismatch.CentralNodesMissing;
            this.PhysicalNodesMissing = mismatch.PhysicalNodesMissing;
            this.HardwareMismatch = mismatch.HardwareMismatch;
            this.SubHardwareCentralNodesMissing = mismatch.SubHardwareCentralNodesMissing;
            this.SubHardwarePhysicalNodesMissing = mismatch.SubHardwarePhysicalNodesMissing;
            this.SubHardwareMismatch = mismatch.SubHardwareMismatch;
            this.SoftwareMismatch = mismatch.SoftwareMismatch;
            this.PhysicalChassisIdDivergence = mismatch.PhysicalChassisIdDivergence;
            this.PhysicalNodesWithoutValidChassisId = invalidChassisId;
        }

        /// <summary>
        /// Gets or sets a value indicating whether [central nodes locked].
        /// </summary>
        /// <value><c>true</c> if [central nodes locked]; otherwise, <c>false</c>.</value>
        public bool CentralNodesLocked { get; set; }

        /// <summary>
        /// Gets or sets the central nodes missing.
        /// </summary>
        public MismatchType CentralNodesMissing { get; set; }

        /// <summary>
        /// Gets or sets the physical nodes missing.
        /// </summary>
        public MismatchType PhysicalNodesMissing { get; set; }

        /// <summary>
        /// Gets or sets the hardware mismatch.
        /// </summary>
        public MismatchType HardwareMismatch { get; set; }

        /// <summary>
        /// Gets or sets the subhardware central nodes missing.
        /// </summary>
        public MismatchType SubHardwareCentralNodesMissing { get; set; }

        /// <summary>
        /// Gets or sets the subhardware physical nodes missing.
        /// </summary>
        public MismatchType SubHardwarePhysicalNodesMissing { get; set; }

        /// <summary>
        /// Gets or sets the subhardware mismatch.
        /// </summary>
        public MismatchType SubHardwareMismatch { get; set; }

        /// <summary>
        /// Gets or sets the software mismatch.
        /// </summary>
        public MismatchType SoftwareMismatch { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [physical chassis id divergence].
        /// </summary>
        /// <value><c>true</c> if [physical chassis id divergence]; otherwise, <c>false</c>.</value>
        public bool PhysicalChassisIdDivergence { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether [physical nodes without valid chassis id].
        /// </summary>
        /// <value><c>true</c> if [physical nodes without valid chassis id]; otherwise, <c>false</c>.</value>
        public bool PhysicalNodesWithoutValidChassisId { get; set; }

        /// <summary>
        /// Indicates that a mismatch is blocking further management
        /// </summary>
        public bool HasBlockingMismatches
        {
            get
            {
                return this.HardwareMismatch.Equals(MismatchType.Blocking)
                    || this.SubHardwareMismatch.Equals(MismatchType.Blocking)
                    || this.SoftwareMismatch.Equals(MismatchType.Blocking)
                    || this.CentralNodesMissing.Equals(MismatchType.Blocking)
                    || this.SubHardwarePhysicalNodesMissing.Equals(MismatchType.Blocking)
                    || this.SubHardwareCentralNodesMissing.Equals(MismatchType.Blocking)
                    || this.PhysicalNodesMissing.Equals(MismatchType.Blocking);
            }

            private set { }
        }

        /// <summary>
        /// Indicates that a mismatch is non-blocking further management
        /// </summary>
        public bool HasNonBlockingMismatches
        {
            get
            {
                return this.HardwareMismatch.Equals(MismatchType.NonBlocking)
                    || this.SubHardwareMismatch.Equals(MismatchType.NonBlocking)
                    || this.SoftwareMismatch.Equals(MismatchType.NonBlocking)
                    || this.CentralNodesMissing.Equals(MismatchType.NonBlocking)
                    || this.SubHardwarePhysicalNodesMissing.Equals(MismatchType.NonBlocking)
                    || this.SubHardwareCentralNodesMissing.Equals(MismatchType.NonBlocking)
                    || this.PhysicalNodesMissing.Equals(MismatchType.NonBlocking);
            }
        }
    }
}
