/*
 * Authorization of a readout: the user's authorization profile (application R003) must hold the
 * authority of the readout task on the product's business area (task key + business area name).
 */
using System;
using SybeNiaWcfServiceLibrary;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Proxies;

namespace SeldeVan.Waf.LoggedProductData.Domains.AuthorizationDomain
{
    public interface IAuthorizationController
    {
        /// <summary>Starts an authorization query for the user.</summary>
        IAuthorizationMembers HasUser(string userId);
    }

    public class AuthorizationManager : IAuthorizationController
    {
        internal const string ApplicationId = "R003";
        internal const string AutomaticReadoutKeyId = "LPDA";
        internal const string ManualReadoutKeyId = "LPDM";

        private readonly IServiceFactory serviceFactory;

        public AuthorizationManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public IAuthorizationMembers HasUser(string userId)
        {
            return new AuthorizationQuery(serviceFactory) { UserId = userId };
        }

        private class AuthorizationQuery : IAuthorizationMembers
        {
            private readonly IServiceFactory serviceFactory;

            public AuthorizationQuery(IServiceFactory serviceFactory)
            {
                this.serviceFactory = serviceFactory;
            }

            public string BusinessArea { get; set; }

            public string UserId { get; set; }

            public Tasks taskType { get; set; }

            public bool Execute()
            {
                Tracer.TraceVerboseEntered();

                if (string.IsNullOrEmpty(UserId) || string.IsNullOrEmpty(BusinessArea))
                {
                    return false;
                }

                var authorityId = (taskType == Tasks.ReadoutManualData ? ManualReadoutKeyId : AutomaticReadoutKeyId) + BusinessArea;
                var proxyService = serviceFactory.GetUserAuthorizationService();
                try
                {
                    var profile = proxyService.Proxy.GetAuthorizationProfile(new AuthorizationProfileRequest { UserID = UserId.ToUpper(), ApplicationID = ApplicationId });
                    if (profile != null && profile.Authorities != null)
                    {
                        foreach (SybeNia.Common.Entities.Authority authority in profile.Authorities)
                        {
                            if (authority.ID == authorityId)
                            {
                                return true;
                            }
                        }
                    }

                    return false;
                }
                catch (Exception ex)
                {
                    Tracer.TraceException(ex);
                    return false;
                }
                finally
                {
                    proxyService.Close();
                    Tracer.TraceVerboseLeaving();
                }
            }
        }
    }
}
