using System;

namespace SeldeVan.Installer.HelperClasses.Enums
{
    /// <summary>
    /// Installation flags written to the registry for the installed installation type (0: nothing installed).
    /// </summary>
    [Flags]
    public enum InstallationFlag
    {
        None = 0,
        Core = 1,
        Lite = 2,
        Full = 4,
        SynchronizeSybeNia = 8,
        VerifyClientID = 16
    }
}
