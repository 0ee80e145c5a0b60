using System.Collections.Generic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.ApciPlusContext
{
    /// <summary>
    /// Provides the update requests of the APCI+ production database.
    /// </summary>
    internal interface IApciPlusContext
    {
        /// <summary>
        /// Gets the update requests for the production database, including the seed.
        /// </summary>
        /// <returns></returns>
        IList<UpdateRequest> GetUpdateRequestsForProduction();

        /// <summary>
        /// Gets the update requests for the production database.
        /// </summary>
        /// <param name="getSeed">if set to <c>true</c> the seed is added to each request.</param>
        /// <returns></returns>
        IList<UpdateRequest> GetUpdateRequestsForProduction(bool getSeed);
    }
}
