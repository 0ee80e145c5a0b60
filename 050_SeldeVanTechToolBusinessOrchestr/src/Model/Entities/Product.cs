using System.Collections.Generic;

namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Locally attached product to the LogicalNodes
    /// </summary>
    public class Product
    {
        /// <summary>
        /// Gets or sets chassis-id which identifies chassis of the product.
        /// </summary>
        public ChassisId ChassisId { get; set; }

        /// <summary>
        /// Gets or sets vin which identifies vehicle.
        /// </summary>
        public string Vin { get; set; }

        /// <summary>
        /// Gets or sets product id , containing chassis and vin number.
        /// </summary>
        public string ProductId { get; set; }

        /// <summary>
        /// Gets or sets list of logical nodes on the product.
        /// </summary>
        public IList<LogicalNode> LogicalNodes { get; set; }
    }
}
