using System;
using SeldeVan.Waf.ApciDbUpdate.ApciPlus;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Authorization
{
    /// <summary>
    /// Provides services to manage the User authorization
    /// </summary>
    internal interface IUserAuthorizationServiceManager : IDisposable
    {
        /// <summary>
        /// Gets the password for a given database type.
        /// </summary>
        /// <param name="databaseType">The type of the database.</param>
        /// <returns></returns>
        string GetPassword(DatabaseType databaseType);

        /// <summary>
        /// Gets the seed.
        /// </summary>
        /// <returns></returns>
        byte[] GetSeed();
    }
}
