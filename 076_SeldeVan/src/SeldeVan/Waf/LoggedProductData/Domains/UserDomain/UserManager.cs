/*
 * Builds the current user of the service: the signed-in user id (security service), the
 * language from the user profile, the dealer (partner) and the client id.
 */
using System;
using SybeNia.Common.Entities;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Proxies;

namespace SeldeVan.Waf.LoggedProductData.Domains.UserDomain
{
    public class UserManager : IUserManager
    {
        private readonly IServiceFactory serviceFactory;

        public UserManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public User GetCurrentUser()
        {
            Tracer.TraceVerboseEntered();

            var user = new User(serviceFactory);
            try
            {
                user.Language = GetLanguage(user.UserId);
                user.DealerId = GetDealerId(user.UserId);
                user.ClientId = GetClientId();
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            Tracer.TraceVerboseLeaving();
            return user;
        }

        private string GetLanguage(string userId)
        {
            var proxyService = serviceFactory.GetUserDataService();
            try
            {
                UserProfile response = proxyService.Proxy.GetUserProfile(new UserProfileRequest { UserID = userId });
                return response.PreferredLanguageCode;
            }
            finally
            {
                proxyService.Close();
            }
        }

        private string GetDealerId(string userId)
        {
            var proxyService = serviceFactory.GetPartnerDataService();
            try
            {
                PartnerProfile response = proxyService.Proxy.GetPartnerProfile(new PartnerRequest { UserID = userId });
                return response.PartnerId;
            }
            finally
            {
                proxyService.Close();
            }
        }

        private string GetClientId()
        {
            var proxyService = serviceFactory.GetClientService();
            try
            {
                ClientInfoResponse response = proxyService.Proxy.GetClient(new ClientInfoRequest());
                return response.Id;
            }
            finally
            {
                proxyService.Close();
            }
        }
    }
}
