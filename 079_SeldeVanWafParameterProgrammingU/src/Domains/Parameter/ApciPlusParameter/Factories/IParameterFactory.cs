/*
 * Builds internal parameters from product service data in three ways: from a plain parameter, from
 * a parameter paired with an ApciPlus parameter, or from a parameter exception with its
 * inconsistent nodes. The two CreateApciParameter overloads return exactly the types that the
 * matching Create overloads take. A caller can therefore create the ApciPlus side first and then
 * pass it on. Each Create also takes the product, the Tea2 chassis-specific codes and a
 * writability flag. WithContext returns a factory for another parameter context.
 */
using System.Collections.Generic;
using Torronix.ApciPlus.Architecture.Entities;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
    internal interface IParameterFactory
    {
        IInternalParameter Create(ProductService.Services.Parameter parameter,
            IProduct product,
            IEnumerable<string> tea2ChassisSpecificParameterCodes,
            bool isWritable);

        IInternalParameter Create(ProductService.Services.Parameter parameter,
            Torronix.ApciPlus.Architecture.Entities.IParameter apciPlusParameter,
            IProduct product,
            IEnumerable<string> tea2ChassisSpecificParameterCodes,
            bool isWritable);

        Torronix.ApciPlus.Architecture.Entities.IParameter CreateApciParameter(ProductService.Services.Parameter parameter);

        IEnumerable<InconsistentNode> CreateApciParameter(ProductService.Services.ParameterException parameter);

        IInternalParameter Create(ProductService.Services.ParameterException exception,
            IEnumerable<InconsistentNode> inconsistentNodes,
            IProduct product,
            IEnumerable<string> tea2ChassisSpecificParameterCodes,
            bool isWritable);

        IParameterFactory WithContext(Torronix.ApciPlus.Architecture.Entities.ParameterContext newContext);
    }
}
