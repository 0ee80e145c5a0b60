/*
 * Mutable record for one hardware unit: revision, part number, module, serial number, description
 * and caption. The constructor copies each argument straight into its property with no checks, so
 * nulls pass through unchanged.
 */
namespace SeldeVan.Waf.LoggedProductData.Domains.LATDomain
{    
    /// <summary>
    /// This Class defines the hardware 
    /// </summary>
    public class Hardware
    {
        public Hardware(Revision revision, string partNumber, string module, string serialNumber, string description, string caption)
        {
            Revision = revision;
            PartNumber = partNumber;
            Module = module;
            SerialNumber = serialNumber;
            Description = description;
            Caption = caption;
        }
        //Public properties
        public string SerialNumber { get; set; }
        public string Description { get; set; }
        public Revision Revision { get; set; }
        public string PartNumber { get; set; }
        public string Module { get; set; }
        public string Caption { get; set; }
    }
}
