/*
 * Plain holder for an attachment: its name, its source business service and its raw bytes.
 */
namespace SeldeVan.Baf.Utility.ServiceContracts.ReportServices
{
    public class TransferableAttachment
    {
        public string Name { get; set; }
        public string SourceBusinessService { get; set; }
        public byte[] Content { get; set; }
    }
}
