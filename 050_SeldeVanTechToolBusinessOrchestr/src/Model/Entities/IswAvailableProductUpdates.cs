namespace SeldeVan.TechTool.BusinessOrchestrator.Model.Entities
{
    /// <summary>
    /// Status of request to download software from OnlineService.
    /// </summary>
    public class IswAvailableProductUpdates : ErrorContainer
    {
        /// <summary>
        /// Gets or sets the ESWM id of the request.
        /// </summary>
        public string EswmId { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether an update is currently required on the vehicle.
        /// </summary>
        public bool IsUpdateRequired { get; set; }

        /// <summary>
        /// Gets or sets the transfer type of the update.
        /// </summary>
        public TransferType TransferType { get; set; }
    }
}
