using System;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Client
{
    /// <summary>
    /// Provides services to manage the client id
    /// </summary>
    internal interface IClientServiceManager : IDisposable
    {
        /// <summary>
        /// Method to get the client id from the security service
        /// </summary>
        string GetClientId();
    }
}
