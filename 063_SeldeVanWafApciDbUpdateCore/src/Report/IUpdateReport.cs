using System.Collections.Generic;
using SeldeVan.Waf.ApciDbUpdate.Core.ApciPlusContext;
using SeldeVan.Waf.ApciDbUpdate.Core.SwapLogic;
using SeldeVan.Waf.ApciDbUpdate.Core.Wrappers;

namespace SeldeVan.Waf.ApciDbUpdate.Core.Report
{
    /// <summary>
    /// Database to be updated type
    /// </summary>
    internal enum DatabaseTypeReport
    {
        /// <summary>
        /// Database type Outside Retailer(AM)
        /// </summary>
        OtD,

        /// <summary>
        /// Database type Part of Retailer(MF)
        /// </summary>
        DtR
    }

    /// <summary>
    /// Provides an abstraction for the Update report
    /// </summary>
    internal interface IUpdateReport
    {
        string UserID { get; set; }
        
        string ClientID { get; set; }
        
        string PartnerID { get; set; }
        
        DatabaseTypeReport DatabaseType { get; set; }
        
        ICollection<UpdatePatchReport> UpdatePatches { get; }
        
        ICollection<UpdateRequest> UpdateRequests { get; }
        
        void ApciDBUpdateReportSaveToStream(IFileStreamWrapper stream);

        void SaveReportApciUpdateResultToStream(IFileStreamWrapper stream);
    }
}
