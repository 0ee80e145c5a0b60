using System.ServiceModel.Channels;
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.UpdateInformation.Proxies
{
  /// <summary>
  /// Service factory class.
  /// </summary>
  public class ServiceFactory : IServiceFactory
  {
    public ServiceFactory()
    {     
    }          

    /// <summary>
    /// Gets the security service proxy.
    /// </summary>
    /// <returns>IService of ISecurityService type.</returns>
    public IService<ISecurityService> GetSecurityService()
    {
      return new Service<ISecurityService>(this.CreateBasicHttpBinding());
    }

    /// <summary>
    /// Gets the partner data service.
    /// </summary>
    /// <returns>IService of IPartnerDataService type.</returns>
    public IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService()
    {
      return new Service<SybeNiaWcfServiceLibrary.IPartnerDataService>(this.CreateBasicHttpBinding());
    }

    /// <summary>
    /// Creates the binding.
    /// </summary>
    /// <returns>Binding.</returns>
    private Binding CreateBasicHttpBinding()
    {
      return new global::System.ServiceModel.BasicHttpBinding(Properties.Settings.Default.BasicHttpBindingConfiguration);
    }
  }
}
