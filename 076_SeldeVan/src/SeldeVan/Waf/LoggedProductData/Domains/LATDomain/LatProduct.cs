/*
 * Product identity for a session: chassis series, chassis number, VIN and Kdftg, all fixed by the
 * constructor behind private setters.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{    
    /// <summary>
    /// This Class defines a LatProduct
    /// </summary>
    public class LatProduct
    {        
        //Public Properties
        public string ChassisSeries { get; private set; }
        public string ChassisNumber { get; private set; }
        public string VIN { get; private set; }
        public string Kdftg { get; private set;}

        /// <summary>
        /// Two parameters share their property's name, so the this. qualifier is what makes those
        /// assignments reach the properties.
        /// </summary>
        public LatProduct(string chassisSeries, string chassisNumber, string VIN, string Kdftg)
        {
            this.ChassisSeries = chassisSeries;
            this.ChassisNumber = chassisNumber;
            this.VIN = VIN;
            this.Kdftg = Kdftg;
        }
    }
}
