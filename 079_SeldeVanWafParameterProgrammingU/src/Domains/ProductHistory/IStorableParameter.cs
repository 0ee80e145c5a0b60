/*
 * A parameter to store, paired with a flag for inconsistency.
 */
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.ProductHistory
{
    internal interface IStorableParameter
    {
        IParameter Parameter { get; }
        bool IsInconsistent { get; }
    }
}
