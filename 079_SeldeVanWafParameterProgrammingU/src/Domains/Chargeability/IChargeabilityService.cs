/*
 * Declares how to look up, for a set of parameters and a company code, whether each parameter is
 * chargeable and its commercial part number, plus a factory that creates that service.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability
{
    internal interface IChargeabilityService
    {
        IEnumerable<IParameterChargeability> GetParameterChargeability(IEnumerable<IParameter> parameters, string companyCode);
    }

    internal interface IChargeabilityServiceFactory
    {
        IChargeabilityService Create();
    }

    internal interface IParameterChargeability
    {
        IParameter Parameter { get; }
        bool IsChargeable { get; }
        string CommercialPartNumber { get; }
    }
}
