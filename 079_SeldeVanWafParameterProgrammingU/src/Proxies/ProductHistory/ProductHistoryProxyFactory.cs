/*
 * Builds a ProductHistoryProxy over a new service wrapper whose BasicHttpBinding comes from the
 * binding configuration named in the application settings; each Create call yields an independent
 * proxy that the caller must Close.
 */
using System.ServiceModel;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ParameterProgramming.Ui.Properties;
using SeldeVan.Waf.ProductHistory.Services;


namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductHistory
{

    internal sealed class ProductHistoryProxyFactory : IProductHistoryProxyFactory
    {
        public IProductHistoryProxy Create()
        {
            var binding = new BasicHttpBinding(Settings.Default.ProductHistoryBindingConfigurationName);
            var productHistory = new SeldeVan.Baf.Utility.ServiceContracts.Helpers.Service<IProductHistoryWriterService>(binding);

            return new ProductHistoryProxy(productHistory);
        }
    }

}
