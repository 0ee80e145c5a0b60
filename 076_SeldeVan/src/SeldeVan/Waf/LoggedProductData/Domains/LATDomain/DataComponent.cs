/*
 * Mutable record for one data component: a Revision plus part number, software type and software
 * number, each copied unchanged by the constructor and reassignable afterwards.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{    
    /// <summary>
    /// This Class defines a Data Component 
    /// </summary>
    public class DataComponent
    {
        public DataComponent(Revision revision, string partNumber, string sWType, string sWNumber)
        {
            Revision = revision;
            PartNumber = partNumber;
            SWType = sWType;
            SWNumber = sWNumber;
        }

        //Public properties
        public Revision Revision { get; set; }
        public string PartNumber { get; set; }
        public string SWType { get; set; }
        public string SWNumber { get; set; }
    }
}
