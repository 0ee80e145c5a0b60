/*
 * Creates a plain service channel or, given a callback client, a duplex channel whose callbacks go
 * to that client.
 */
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ApciDbUpdate.Services;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Factories
{
    public interface IApciDbUpdateServiceFactory
    {
        IService<IApciDbUpdateService> CreateService();

        IService<IApciDbUpdateCallbackService> CreateService(IApciDbUpdateCallbackClient callbackImplementation);
    }
}
