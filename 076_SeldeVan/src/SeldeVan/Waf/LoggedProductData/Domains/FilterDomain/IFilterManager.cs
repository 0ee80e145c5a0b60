using System;
using System.Collections.Generic;
using SeldeVan.Waf.LoggedProductData.Common;

namespace SeldeVan.Waf.LoggedProductData.Domains.FilterDomain
{
    public interface IFilterManager
    {
        IFilter GetFilterByIndex(int index, String businessArea, String version);

        /// <summary>
        /// Returns the true if hi prio filter exist
        /// </summary>
        Boolean HiPrioFilterExists(String businessArea, string version);

        /// <summary>
        /// Returns true if a Mandatory filter exists
        /// </summary>
        Boolean MandatoryFilterExists(String businessArea, string version);
       

        /// <summary>
        /// Returns the Mandatory filters
        /// </summary>
        IList<IFilter> GetMandatoryFilters(String businessArea, string version);

        /// <summary>
        /// The number of filters are checked to not exceed max number (hardcoded in lpd world) and
        /// it is checked here before readout is started.
        /// </summary>
        int NumberOfPrioritizedFiltersByBusinessArea(String businessArea, string version);

        /// <summary>
        /// The number of filters are checked to not exceed max number (hardcoded in lpd world) and
        /// it is checked here before readout is started.
        /// </summary>
        int NumberOfAllFiltersByBusinessArea(String businessArea, string version);
    }
}
