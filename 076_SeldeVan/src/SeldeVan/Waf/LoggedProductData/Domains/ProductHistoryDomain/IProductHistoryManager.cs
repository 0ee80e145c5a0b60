/*
 * Reports a readout's dump kind and chassis series and number to product history; sendTime may be
 * null.
 */
using System;
using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductHistoryDomain
{
    public interface IProductHistoryManager
    {
        /// <summary>
        /// sends ProductHistory.
        /// </summary>
        void ReportReadout(DumpType dumpType, String chassisSeries, String chassisNumber, DateTime? sendTime);
        
    }
}
