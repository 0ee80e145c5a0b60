/*
 * Creates parameter builders by passing each call's parameters, exceptions, context, product and
 * chassis-specific codes straight through, together with the one parameter factory given at
 * construction, so every builder shares that factory.
 */
using System.Collections.Generic;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
  internal class ParameterBuilderFactory : IParameterBuilderFactory
  {
    private readonly IParameterFactory parameterFactory;

    public ParameterBuilderFactory(IParameterFactory parameterFactory)
    {
      this.parameterFactory = parameterFactory;
    }

    public IParameterBuilder Create(IEnumerable<ProductService.Services.Parameter> parameters, IEnumerable<ParameterException> parameterExceptions, ParameterContext parameterContext, IProduct product, IEnumerable<string> tea2ChassisSpecificParameterCodes)
    {
      // A new builder is made on every call, and nothing is cached between calls.
      return new ParameterBuilder(parameters, parameterExceptions, parameterContext, product, tea2ChassisSpecificParameterCodes, parameterFactory);
    }
  }
}
