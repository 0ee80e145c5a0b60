using System;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Security
{
    /// <summary>
    /// Provides services to manage APCI Security Service, exposing simple BAF Security Service methods.
    /// </summary>
    internal interface ISecurityServiceManager : IDisposable
    {
        bool IsOnlineAndConnected();

        string GetCurrentUserId();

        bool IsLoggedInOnline();
    }
}
