using System.Security.Principal;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;

namespace SeldeVan.Waf.ApciDbUpdate.Core.User
{
    /// <summary>
    /// Service to access information related to the current user.
    /// </summary>
    internal interface ICurrentUserManager
    {
        /// <summary>
        /// Gets the information on the Windows user running the APCI DB Update app.
        /// </summary>
        /// <returns></returns>
        WindowsIdentity GetCurrentWindowsIdentity();

        /// <summary>
        /// Gets the DatabaseType of the user currently logged in.
        /// </summary>
        /// <returns></returns>
        DatabaseType GetCurrentUserDatabaseType();
    }
}
