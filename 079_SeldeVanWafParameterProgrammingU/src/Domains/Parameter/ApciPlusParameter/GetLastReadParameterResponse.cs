/*
 * Carries the domain parameters returned by the last read, together with the execution state
 * reported for that read.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter
{
    internal class GetLastReadParameterResponse
    {
        public IEnumerable<IInternalParameter> LastReadParameters { get; set; }

        public ExecutionState State { get; set; }
    }
}
