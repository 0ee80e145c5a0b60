using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.EswManagement.Services;
using SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain.Parameter;
using SeldeVan.Waf.Services.Common;

namespace SeldeVan.Waf.LoggedProductData.Domains.ConcernedParametersDomain
{
    /// <summary>
    /// Conversions between the product service's parameters, the domain's and ESW management's.
    /// </summary>
    internal static class ParameterExtensions
    {
        public static IEnumerable<IParameter> ToDomain(this IEnumerable<ProductService.Services.Parameter> parameters)
        {
            return parameters.Select(p => (IParameter)new ConcernedParameter(
                p.Code,
                p.ValueAsXml,
                p.SourceNodes != null && p.SourceNodes.Any(n => n is Tea2PlusNodeId)));
        }

        public static IEnumerable<ReportedParameter> ToService(this IEnumerable<IParameter> parameters)
        {
            return parameters.Select(p => new ReportedParameter { Code = p.Code, Value = p.ValueAsXml });
        }
    }
}
