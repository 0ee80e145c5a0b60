using System;
using System.Collections.Generic;

namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductProfile
{
    /// <summary>
    /// Provides services to manage the product profile service.
    /// </summary>
    internal interface IProductProfileServiceManager : IDisposable
    {
        /// <summary>
        /// Method to map incoming Infocortex Business Area to Technical Business
        /// </summary>
        /// <param name="businessArea">List of Information Cortex Business Area</param>
        /// <returns>A List of Technical Business Area</returns>
        List<string> GetBusinessAreaCodes(IList<string> businessArea);
    }
}
