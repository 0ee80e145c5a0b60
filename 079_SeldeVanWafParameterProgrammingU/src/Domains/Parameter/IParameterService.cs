/*
 * Gives access to the selected product and to a parameter reader for a product. It also writes
 * parameters to a product, resets updated parameters, and looks up captions for codes as string
 * pairs. A factory creates the service.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    internal interface IParameterService
    {
        IProduct GetSelectedProduct();
        IParameterReader GetParameterReader(IProduct product);
        void WriteParameters(IProduct product, IEnumerable<IParameter> parameters);
        void ResetUpdatedParameters(IEnumerable<IParameter> parameters);
        IEnumerable<KeyValuePair<string, string>> GetParameterCaptions(IEnumerable<string> parameterCodes);
    }

    internal interface IParameterServiceFactory
    {
        IParameterService Create();
    }
}
