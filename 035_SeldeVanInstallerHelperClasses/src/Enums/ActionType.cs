namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// The kind of a wizard view.
    /// </summary>
    public enum ActionType
    {
        None = 0,
        Welcome,
        LicenceAgreement,
        Login,
        UserConsent,
        InstallationType,
        ClupServiceMode,
        Removal,
        Update,
        Finished,
        ErrorView
    }
}
