namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// Kind of user the installation is made for.
    /// </summary>
    public enum UserType
    {
        Customer = 0,
        RMIUser,
        Developer
    }
}
