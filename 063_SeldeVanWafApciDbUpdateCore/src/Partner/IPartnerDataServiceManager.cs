using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Partner
{
    /// <summary>
    /// Provides services to manage partner data.
    /// </summary>
    internal interface IPartnerDataServiceManager : IDisposable
    {
        /// <summary>
        /// Gets the partner ID of the partner the provided user id is logged on.
        /// </summary>
        /// <param name="userId">The user ID.</param>
        /// <returns>
        /// The partner ID.
        /// </returns>
        string GetPartnerId(string userId);

        /// <summary>
        /// Gets the business areas enabled for the requested user.
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        IEnumerable<string> GetBusinessAreas(string userId);

        /// <summary>
        /// Gets the languages enabled for the requested user. 
        /// </summary>
        /// <param name="userId">The user id.</param>
        /// <returns></returns>
        IEnumerable<string> GetLanguages(string userId);
    }
}
