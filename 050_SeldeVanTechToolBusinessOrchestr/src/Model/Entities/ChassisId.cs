namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Represents a unique identifier for a Truck/Bus chassis. To uniquely identify a Truck/Bus both ChassisSeries and
    /// ChassisNumber must be provided. Both values can be read from the Truck/Bus cabin.
    /// </summary>
    public class ChassisId
    {
        /// <summary>
        /// Gets or sets the ChassisSeries for the chassis identifier of a Truck/Bus. The ChassisSeries names are defined in
        /// the VNP3 2.0 specification.
        /// </summary>
        public string ChassisSeries { get; set; }

        /// <summary>
        /// Gets or sets the ChassisNumber for the chassis identifier of a Truck/Bus.
        /// </summary>
        public string ChassisNumber { get; set; }
    }
}
