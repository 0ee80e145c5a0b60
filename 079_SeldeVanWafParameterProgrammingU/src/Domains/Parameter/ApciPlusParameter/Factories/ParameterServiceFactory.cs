/*
 * Builds a fresh parameter service on every call. It creates a converter factory over the
 * product-service proxies, plus Tea2 and Tea2Plus value factories that share it and the user's
 * measurement system. It also creates a parameter factory over both value factories, a node
 * factory, a builder factory and a broadcast handler. The user profile is read at each Create, so
 * a changed unit system affects only later calls.
 */
using System;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.UnitConversion;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.User;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories
{
  internal sealed class ParameterServiceFactory : IParameterServiceFactory  
  {
    private readonly IProductServiceProxyFactory productServiceProxyFactory;
    private readonly IUserProfile userProfile;

    public ParameterServiceFactory(IProductServiceProxyFactory productServiceProxyFactory, IUserProfile userProfile)
    {
      if (productServiceProxyFactory == null)
      {
        throw new ArgumentNullException("productServiceProxyFactory");
      }

      if (userProfile == null)
      {
        throw new ArgumentNullException("userProfile");
      }

      this.productServiceProxyFactory = productServiceProxyFactory;
      this.userProfile = userProfile;
    }

    public IParameterService Create()
    {
      var valueConverterFactory = new ValueConverterFactory(productServiceProxyFactory);
      var measurementSystem = GetUserMeasurementSystem();
      var tea2ValueFactory = new ValueFactory(valueConverterFactory, measurementSystem, NodeElectricalArchitecture.Tea2);
      var tea2PlusValueFactory = new ValueFactory(valueConverterFactory, measurementSystem, NodeElectricalArchitecture.Tea2Plus);
      var parameterFactory = new ParameterFactory(tea2ValueFactory, tea2PlusValueFactory);
      var nodeFactory = new NodeFactory();
      var parameterBuilderFactory = new ParameterBuilderFactory(parameterFactory);
      var broadcastHandler = new BroadcastHandler(productServiceProxyFactory);

      return new ParameterService(productServiceProxyFactory, nodeFactory, parameterBuilderFactory, broadcastHandler);
    }

    /// <summary>
    /// US maps to US, and every other unit system falls back to Metric.
    /// </summary>
    private MeasurementSystem GetUserMeasurementSystem()
    {
      if (userProfile.UnitSystem == UnitSystem.US)
      {
        return MeasurementSystem.US;
      }

      return MeasurementSystem.Metric;
    }
  }
}
