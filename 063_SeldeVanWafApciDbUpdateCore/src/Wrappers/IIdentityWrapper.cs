using System.Security.Principal;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Wrappers
{
    /// <summary>
    /// Wraps the Windows Identity class.
    /// </summary>
    public interface IIdentityWrapper
    {
        /// <summary>
        /// Retrieves the WindowsIdentity instance that represents the current Windows user.
        /// </summary>
        /// <returns></returns>
        WindowsIdentity GetCurrentWindowsIdentity();
    }
}
