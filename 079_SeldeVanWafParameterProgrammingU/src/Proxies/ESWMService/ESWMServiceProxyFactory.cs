/*
 * Each Create call returns a new proxy over its own Service, built on a new BasicHttpBinding that
 * is created from the binding configuration name in settings.
 */
using System.ServiceModel;

using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.EswManagement.Services;

using Settings = SeldeVan.Waf.ParameterProgramming.Ui.Properties.Settings;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ESWMService
{
    internal sealed class ESWMServiceProxyFactory : IESWMServiceProxyFactory
    {
        public IESWMServiceProxy Create()
        {
            return new ESWMServiceProxy(new Service<IESWManagement>(new BasicHttpBinding(Settings.Default.ESWManagementBindingConfigurationName)));
        }
    }
}
