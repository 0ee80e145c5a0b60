/*
 * Mutable record of one software item: revision, part number, software type and software number,
 * copied as given by the constructor. It has the same shape as DataComponent but is a separate
 * type.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{    
    /// <summary>
    /// This Class defines Software
    /// </summary>
    public class Software
    {
        public Software(Revision revision, string partNumber, string sWType, string sWNumber)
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
