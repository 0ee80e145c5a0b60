namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Describes the source where the files will be copied from.
    /// </summary>
    public enum TransferType
    {
        Usb,
        Ethernet
    }
}
