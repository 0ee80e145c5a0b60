using System.Collections.Generic;
using SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.Parameter;

namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.ReportAdapter
{
    /// <summary>
    /// This interface is part of the 
    /// Mediator pattern 
    /// that allows the code in Concerned Parameters to interact with the Report domain in a simplified
    /// way while avoiding a hard dependency to the Report domain.
    /// </summary>
    internal interface IReportAdapter
    {
        /// <summary>
        /// Generates a write operation to the readout-report file.
        /// </summary>
        void ReportParameterChanges(IEnumerable<IParameter> parameters);
    }
}
