namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{    
    /// <summary>
    /// This Class defines a LatProduct
    /// </summary>
    public class LatProduct
    {        
        //Public Properties
        public string ChassisSerie { get; private set; }
        public string ChassisNumber { get; private set; }
        public string VIN { get; private set; }
        public string Kdftg { get; private set;}

        public LatProduct(string chassisSerie, string chassisNumber, string VIN, string Kdftg)
        {
            this.ChassisSerie = chassisSerie;
            this.ChassisNumber = chassisNumber;
            this.VIN = VIN;
            this.Kdftg = Kdftg;
        }
    }
}
