/*
 * Writes parameter changes under an operation id and stores read parameters in product history. A
 * factory creates the service.
 */
using System.Collections.Generic;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.ProductHistory
{
    internal interface IProductHistoryService
    {
        void WriteParametersChanges(IEnumerable<IParameterHistory> parameters, string operationId);
        void StoreReadParameters(IEnumerable<IStorableParameter> parameters);
    }

    internal interface IProductHistoryServiceFactory
    {
        IProductHistoryService Create();
    }
}
