namespace SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations
{
    public enum ErrorCodeStatus
    {
        Unknown,
        Active,
        Inactive,
        Pending
    }
}
