/*
 * Plain record of one hardware or software module: its type, description, part and serial numbers,
 * and architecture type.
 */
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.ProductHistory.Ui.Domain
{
    internal class HwSwModule
    {
        public string Type { get; set; }
        public string Description { get; set; }
        public string PartNumber { get; set; }
        public string SerialNumber { get; set; }
        public ArchitectureType ArchitectureType { get; set; }
    }
}
