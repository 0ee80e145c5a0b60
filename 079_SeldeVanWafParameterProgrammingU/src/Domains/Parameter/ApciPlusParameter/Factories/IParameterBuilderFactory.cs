/*
 * Creates a parameter builder from the product service's parameters, parameter exceptions, a
 * parameter context, the product, and the codes of Tea2 chassis-specific parameters.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
    internal interface IParameterBuilderFactory
    {
        IParameterBuilder Create(IEnumerable<ProductService.Services.Parameter> parameters,
            IEnumerable<ParameterException> parameterExceptions,
            ParameterContext parameterContext,
            IProduct product,
            IEnumerable<string> tea2ChassisSpecificParameterCodes);
    }
}
