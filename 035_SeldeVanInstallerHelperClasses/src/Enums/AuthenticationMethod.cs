namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// How the user signed in; passed by name to the SybeNia synchronization program.
    /// </summary>
    public enum AuthenticationMethod
    {
        StaticPassword,
        OneTimePassword,
        Unknown
    }
}
