/*
 * The services the printing library's managers call; ServiceFactory makes a new wrapper per call.
 */
using SeldeVan.Baf.NetworkServices.SecurityService.ServiceContracts;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.Printing.Proxies
{
	public interface IServiceFactory
	{
		IService<SybeNiaWcfServiceLibrary.IUserAuthorizationService> GetUserAuthorizationService();

		IService<IProductService> GetProductService();

		IService<ISecurityService> GetSecurityService();

		IService<SybeNiaWcfServiceLibrary.IUserDataService> GetUserDataService();

		IService<SybeNiaWcfServiceLibrary.IPartnerDataService> GetPartnerDataService();

		IService<SybeNiaWcfServiceLibrary.IClientService> GetClientService();

		IService<IProductHistoryReaderService> GetProductHistoryReaderService();
	}
}
