namespace SeldeVan.Waf.ProductIdentification.Ui.Entities
{
    /// <summary>Indicates the status of adapter</summary>
    public enum AdapterStatus
    {
        /// <summary>
        /// Unknown
        /// </summary>
        Unknown,

        /// <summary>
        /// Adapter connection off.
        /// </summary>
        AdapterDisconnected,

        /// <summary>
        /// Adapter is connected in software mode but not fully supporting it.
        /// </summary>
        CommunicationModeNotFullySupported,

        /// <summary>
        /// Restart ESP to use updated adapter driver.
        /// </summary>
        AdapterDriverUpdateExists,

        /// <summary>
        /// Adapter is connected but firmware is incompatible.
        /// </summary>
        AdapterFirmwareIncompatible,

        /// <summary>
        /// Adapter is connected and firmware is compatible.
        /// </summary>
        AdapterOk
    }
}
