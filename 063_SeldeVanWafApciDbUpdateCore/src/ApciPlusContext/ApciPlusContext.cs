/*
 * Builds the update requests for the production product database. The public overloads get the
 * production database from the injected repository and pass it to a private worker. The worker
 * resolves the current user id, then that user's sorted languages and business areas, maps the
 * areas to codes, and asks the database for matching revisions. Each revision string is parsed
 * into an UpdateRequest, and one seed, fetched only when asked for, is attached to all of them.
 * Each service manager is resolved from the container and disposed right after its calls.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.XPath;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.ApciPlus;
using SeldeVan.Waf.ApciDbUpdate.Core.Authorization;
using SeldeVan.Waf.ApciDbUpdate.Core.Common.Infrastructure;
using SeldeVan.Waf.ApciDbUpdate.Core.Partner;
using SeldeVan.Waf.ApciDbUpdate.Core.Product;
using SeldeVan.Waf.ApciDbUpdate.Core.ProductProfile;
using SeldeVan.Waf.ApciDbUpdate.Core.Security;

namespace SeldeVan.Waf.ApciDbUpdate.Core.ApciPlusContext
{
    internal class ApciPlusContext : IApciPlusContext
    {
        private readonly IProductDataRepository productDataRepository;

        public ApciPlusContext(IProductDataRepository productDataRepository)
        {
            // The constructor throws at once, so a missing repository shows up here and not at the
            // first request.
            if (productDataRepository == null)
            {
                throw new ArgumentNullException("productDataRepository");
            }
            this.productDataRepository = productDataRepository;
        }

        public IList<UpdateRequest> GetUpdateRequestsForProduction()
        {
            // The parameterless overload always includes the seed.
            return this.GetUpdateRequestsForProduction(true);
        }

        public IList<UpdateRequest> GetUpdateRequestsForProduction(bool getSeed)
        {
            Tracer.TraceVerboseEntered();
            IProductData productData = productDataRepository.GetProductionDatabase();
            IList<UpdateRequest> result = this.GetUpdateRequests(getSeed, productData);
            Tracer.TraceVerboseLeaving();
            return result;
        }

        private IList<UpdateRequest> GetUpdateRequests(bool getSeed, IProductData productData)
        {
            Tracer.TraceVerboseEntered();
            string currentUserId;
            using (ISecurityServiceManager securityServiceManager = DependencyInjection.Resolve<ISecurityServiceManager>())
            {
                currentUserId = securityServiceManager.GetCurrentUserId();
            }
            List<string> languages;
            IEnumerable<string> businessAreas;
            using (IPartnerDataServiceManager partnerDataServiceManager = DependencyInjection.Resolve<IPartnerDataServiceManager>())
            {
                // Sorting with the default string comparer gives GetRevisions the languages in a
                // fixed order, whatever order the partner service returns them in.
                languages = new List<string>(partnerDataServiceManager.GetLanguages(currentUserId).OrderBy(lang => lang));
                businessAreas = partnerDataServiceManager.GetBusinessAreas(currentUserId);
            }
            List<string> businessAreaCodes;
            using (IProductProfileServiceManager productProfileServiceManager = DependencyInjection.Resolve<IProductProfileServiceManager>())
            {
                businessAreaCodes = productProfileServiceManager.GetBusinessAreaCodes(businessAreas.ToList());
            }
            var revisions = productData.GetRevisions(businessAreaCodes, languages);
            // The seed stays null when it is not requested, so every request then carries a null
            // APCISeed.
            byte[] apciSeed = null;
            if (getSeed)
            {
                apciSeed = this.GetApciSeed();
            }
            // ToList runs the projection here, so each UpdateRequest is built once, before tracing
            // leaves the method.
            var result = revisions.Select(revision =>
                                          {
                                              UpdateRequest updateRequest = new UpdateRequest();
                                              // The one-argument Parse sets APCISeed to null, so
                                              // the seed has to be assigned after parsing and not
                                              // before.
                                              updateRequest.Parse(revision);
                                              updateRequest.APCISeed = apciSeed;
                                              return updateRequest;
                                          }).ToList();
            Tracer.TraceVerboseLeaving();
            return result;
        }

        private byte[] GetApciSeed()
        {
            // The authorization manager is resolved and disposed inside this call, so each seed
            // request uses a new manager.
            using (IUserAuthorizationServiceManager userAuthorizationServiceManager = DependencyInjection.Resolve<IUserAuthorizationServiceManager>())
            {
                return userAuthorizationServiceManager.GetSeed();
            }
        }
    }
}
