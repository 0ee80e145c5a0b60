/*
 * Creates the proxies of the services outside this assembly that the version provider and the environment log call.
 * The BasicHttp binding configuration "BasicHttpBinding" of the program's config is used when it exists.
 */
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.Utility.Common.Factory
{
    public interface IExternalServicesFactory
    {
        IService<IProductService> CreateProductService();

        IService<ISecurityService> CreateSecurityService();
    }

    public class ExternalServicesFactory : IExternalServicesFactory
    {
        private const string BindingConfigurationName = "BasicHttpBinding";

        public IService<IProductService> CreateProductService()
        {
            return new Service<IProductService>(CreateBinding());
        }

        public IService<ISecurityService> CreateSecurityService()
        {
            return new Service<ISecurityService>(CreateBinding());
        }

        private static Binding CreateBinding()
        {
            try
            {
                return new BasicHttpBinding(BindingConfigurationName);
            }
            catch
            {
                return new BasicHttpBinding();
            }
        }
    }
}
