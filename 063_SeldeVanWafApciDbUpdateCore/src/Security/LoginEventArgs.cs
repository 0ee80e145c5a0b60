using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Security
{
    /// <summary>
    /// Raised when a user has logged in.
    /// </summary>
    public class LoginFinishedEventArgs : EventArgs
    {
    }

    /// <summary>
    /// Raised when the user has logged out.
    /// </summary>
    public class LogoutEventArgs : EventArgs
    {
    }
}
