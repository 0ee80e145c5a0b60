/*
 * Asks the product profile service for the product classes that match a set of business areas and
 * returns them as a list.
 */
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Core.Common;
using SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.ApciDbUpdate.Core.ProductProfile
{
    sealed class ProductProfileServiceManager : ServiceManager<IProductProfileService>, IProductProfileServiceManager
    {
        public ProductProfileServiceManager(IServiceFactory factory) : base(factory)
        {
        }

        public List<string> GetBusinessAreaCodes(IList<string> businessArea)
        {
            Tracer.TraceVerboseEntered();
            // The caller's list is passed unchanged as the filter.
            var response = new GetProductClassesRequest { BusinessAreaFilter = businessArea };
            GetProductClassesResponse result = Service.Proxy.GetProductClasses(response);
            Tracer.TraceVerboseLeaving();         

            // ToList builds a new List, so later changes to it do not touch the response object.
            return result.ProductClasses.ToList();
        }
    }
}
