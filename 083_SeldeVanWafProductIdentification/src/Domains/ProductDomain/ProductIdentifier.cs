using System.Diagnostics.CodeAnalysis;
using SeldeVan.Waf.Services.Common.PartnerTypes;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain
{
    /// <summary>
    /// Contains several parameters used to identify a vehicle
    /// </summary>
    public class ProductIdentifier : IProductIdentifier
    {
        /// <summary>
        /// Constructor. Needed for serialization.
        /// </summary>
        public ProductIdentifier()
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="vin">VIN Number of the Product</param>
        /// <param name="chassisId">ChassisId of the Product</param>
        /// <param name="regNumber">Registration number of the Product</param>
        /// <param name="productId">ProductID for RMI</param>
        public ProductIdentifier(string vin, ChassisId chassisId, string regNumber, string productId)
        {
            this.VIN = vin;
            this.ChassisId = chassisId;
            this.RegNumber = regNumber;
            this.ProductId = productId;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="productIdentifier">Product identifier object to copy from.</param>
        public ProductIdentifier(ProductIdentifier productIdentifier)
        {
            this.VIN = productIdentifier.VIN;
            this.ChassisId = productIdentifier.ChassisId;
            this.RegNumber = productIdentifier.RegNumber;
            this.ProductId = productIdentifier.ProductId;
        }

        /// <summary>
        /// This methods returns the string representation on an object
        /// </summary>
        public override string ToString()
        {
            string returnValue = string.Empty;

            try
            {
                returnValue += "productId=" + this.ProductId;
            }
            catch
            {
            }

            try
            {
                returnValue += ", vin=" + this.VIN;
            }
            catch
            {
            }

            try
            {
                returnValue += ", chassisSeries=" + this.ChassisId.ChassisSeries + ", chassisNumber=" + this.ChassisId.ChassisNumber;
            }
            catch
            {
            }

            try
            {
                returnValue += ", regNumber=" + this.RegNumber;
            }
            catch
            {
            }

            return returnValue;
        }

        /// <summary>
        /// ProductID of the selected Product for RMI
        /// </summary>
        public string ProductId { get; set; }

        /// <summary> 
        /// VIN of the vehicle 
        /// </summary>
        public string VIN { get; set; }

        /// <summary>
        /// ChassisId of the vehicle
        /// </summary>
        public ChassisId ChassisId { get; set; }

        /// <summary>
        /// Registration number of the vehicle...
        /// </summary>
        public string RegNumber { get; set; }
    }
}
