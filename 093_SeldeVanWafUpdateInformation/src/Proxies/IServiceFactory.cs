using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;

namespace SeldeVan.Waf.UpdateInformation.Proxies
{
  /// <summary>
  /// Creates the proxies of the services used.
  /// </summary>
  public interface IServiceFactory
  {
    IService<ISecurityService> GetSecurityService();

    IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService();
  }
}
