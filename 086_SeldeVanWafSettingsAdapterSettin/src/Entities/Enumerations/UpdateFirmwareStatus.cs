namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations
{
    /// <summary>
    /// The steps of a firmware update; the progress window shows the text "msg" + value of the
    /// UpdateFirmwareStatus resources.
    /// </summary>
    public enum UpdateFirmwareStatus
    {
        Unknown,
        PrepareFlashMemory,
        TransferSoftware,
        WriteFlashMemory,
        SoftwareUpdated,
        UnitUpdated,
        Error
    }
}
