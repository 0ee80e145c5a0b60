/*
 * Gathers the current user's identity and profile into an UpdateState and hands out the user's
 * authorization seed. Fill resolves four service managers in turn from the dependency container
 * and disposes each right after use. The user id comes first because the partner lookups need it.
 * The partner's business areas then feed the product-profile lookup that turns them into codes.
 * GetSeed resolves a user-authorization manager only to return its seed.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Authorization;
using SeldeVan.Waf.ApciDbUpdate.Core.Client;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Install;
using SeldeVan.Waf.ApciDbUpdate.Core.Partner;
using SeldeVan.Waf.ApciDbUpdate.Core.ProductProfile;
using SeldeVan.Waf.ApciDbUpdate.Core.Security;

namespace SeldeVan.Waf.ApciDbUpdate.Core.DatabaseUpdate.ApciPlus.Facades
{
    internal class ClientInformationFacade : IClientInformationFacade
    {
        /// <summary>
        /// Writes UserId, PartnerId, Languages, BusinessAreas and ClientId into the given state, so
        /// state must not be null. DataInstaller.Initialize calls this before it reads
        /// BusinessAreas and Languages.
        /// </summary>
        public void Fill(UpdateState state)
        {
            Tracer.TraceVerboseEntered();

            using (var securityServiceManager = DependencyInjection.Resolve<ISecurityServiceManager>())
            {
                state.UserId = securityServiceManager.GetCurrentUserId();
            }

            // Declared outside the using block so the business areas are still in scope after the
            // partner manager is disposed, and can be passed to the product-profile manager.
            IEnumerable<string> businessAreas;
            using (var partnerDataServiceManager = DependencyInjection.Resolve<IPartnerDataServiceManager>())
            {
                state.PartnerId = partnerDataServiceManager.GetPartnerId(state.UserId);
                // Copied into a new list sorted with the default string comparer, so "fr", "de"
                // becomes "de", "fr".
                state.Languages =
                    new List<string>(
                        partnerDataServiceManager.GetLanguages(state.UserId).OrderBy(p => p));
                
                businessAreas = partnerDataServiceManager.GetBusinessAreas(state.UserId);
            }

            using (var productProfileServiceManager = DependencyInjection.Resolve<IProductProfileServiceManager>())
            {
                state.BusinessAreas = productProfileServiceManager.GetBusinessAreaCodes(businessAreas.ToList());
            }

            using (var clientServiceManager = DependencyInjection.Resolve<IClientServiceManager>())
            {
                state.ClientId = clientServiceManager.GetClientId();
            }

            Tracer.TraceVerboseLeaving();
        }

        public byte[] GetSeed()
        {
            Tracer.TraceVerboseEntered();

            using (var userAuthorizationServiceManager = DependencyInjection.Resolve<IUserAuthorizationServiceManager>())
            {
                var seed = userAuthorizationServiceManager.GetSeed();

                // The leaving trace is written inside the using, so the manager is disposed only
                // after the trace and just before the seed is returned.
                Tracer.TraceVerboseLeaving();
                return seed;
            }
        }
    }

}
