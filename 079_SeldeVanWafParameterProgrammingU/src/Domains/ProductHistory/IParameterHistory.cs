/*
 * A parameter's history record, with chargeability, commercial part number, whether it was
 * originally inconsistent, and whether writing it succeeded.
 */
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.ProductHistory
{
    internal interface IParameterHistory
    {
        IParameter Parameter { get; }
        bool IsChargeable { get; }
        bool WasOriginallyInconsistent { get; }
        string CommercialPartNumber { get; }
        bool IsWritingSuccessful { get; }
    }
}
