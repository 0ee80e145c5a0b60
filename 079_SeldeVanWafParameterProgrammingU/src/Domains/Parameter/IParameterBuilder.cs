/*
 * Builds the internal parameters in one call from the inputs given to its factory.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IParameterBuilder
    {
        IEnumerable<IInternalParameter> Build();
    }
}
