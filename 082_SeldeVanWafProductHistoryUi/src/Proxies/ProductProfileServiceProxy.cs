/*
 * Fetches the company trees from the product profile service at most once per instance and answers
 * display-name lookups for electrical systems and product types from them. Both lookups keep the
 * trees whose company short code equals the product's company code or whose business area equals
 * the product's company, then walk down the nested collections and return the first matching
 * display name. A failed fetch yields null, so either lookup returns null without throwing, and
 * the fetch is tried again on the next call.
 */
using System;
using System.Linq;
using SeldeVan.Waf.ProductHistory.Services;
using SeldeVan.Waf.ProductProfileService.Services;
using SF=SeldeVan.Baf.Utility.Tracing.Tracer;

namespace SeldeVan.Waf.ProductHistory.Ui.Proxies
{
    internal class ProductProfileServiceProxy : IProductProfileServiceProxy
    {
        private readonly IServiceFactory serviceFactory;
        /// <summary>
        /// Holds the cached response; it stays null until a call succeeds, because a failed call
        /// returns before anything is assigned.
        /// </summary>
        private GetCompanyTreesResponse getCompanyTreesResponse;

        /// <summary>
        /// Lazily calls the service, so the first lookup pays for the network round trip and later
        /// lookups on the same instance reuse the stored trees.
        /// </summary>
        private GetCompanyTreesResponse GetCompanyTreesResponse
        {
            get
            {
                if (getCompanyTreesResponse == null)
                {
                    var productProfileService = this.serviceFactory.GetProductProfileService();
                    try
                    {
                        getCompanyTreesResponse = productProfileService.Proxy.GetCompanyTrees(new GetCompanyTreesRequest());
                    }
                    catch (Exception ex)
                    {
                        SF.TraceException(ex);
                        // Returning null here leaves the cache empty, and the finally block still
                        // closes the channel.
                        return null;
                    }
                    finally
                    {
                        // A failure while closing is only traced, so it cannot hide a response
                        // that was already stored.
                        try
                        {
                            productProfileService.Close();
                        }
                        catch (Exception ex)
                        {
                            SF.TraceException(ex, "Could not close ProductProfileService channel.");
                        }
                    }
                }
                return getCompanyTreesResponse;
            }
        }

        public ProductProfileServiceProxy(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public string GetElectricalSystemDisplayName(Waf.ProductHistory.Services.Product product, int electricalSystemId)
        {
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }

            // Reading the property here triggers the service call if nothing is cached yet.
            if (this.GetCompanyTreesResponse == null)
            {
                return null;
            }

            // The company filter keeps several trees when more than one matches, and
            // FirstOrDefault takes the first hit in tree order, giving null when nothing matches.
            var electricalSystemDisplayName =
                this.GetCompanyTreesResponse.CompanyTrees.Where(
                    ct =>
                    ct.Company.ShortCode == product.CompanyCode || ct.Company.BusinessArea == product.Company)
                    .
                    SelectMany(ct => ct.ProductTypes, (ct, pt) => new { ct, pt })
                    .
                    SelectMany(c => c.pt.ElectricalArchitectures, (c, ea) => new { c, ea })
                    .
                    Where(c => c.ea.ElectricalArchitecture.Id == electricalSystemId)
                    .
                    Select(c => c.ea.ElectricalArchitecture.DisplayName).FirstOrDefault();

            return electricalSystemDisplayName;
        }

        public string GetProductTypeDisplayName(Waf.ProductHistory.Services.Product product, string productTypeId)
        {
            if (product == null)
            {
                throw new ArgumentNullException("product");
            }

            int productTypeIdInt;
            // A non-numeric id such as "abc", or a null string, fails TryParse and gives null;
            // "12" becomes 12 and is compared with ProductType.Id.
            if (!int.TryParse(productTypeId, out productTypeIdInt))
            {
                return null;
            }

            if (this.GetCompanyTreesResponse == null)
            {
                return null;
            }

            var dpt =
                this.GetCompanyTreesResponse.CompanyTrees.Where(
                    ct =>
                    ct.Company.ShortCode == product.CompanyCode || ct.Company.BusinessArea == product.Company)
                    .
                    SelectMany(ct => ct.ProductTypes, (ct, pt) => new { ct, pt })
                    .
                    Where(c => c.pt.ProductType.Id == productTypeIdInt)
                    .
                    Select(c => c.pt.ProductType.DisplayName).FirstOrDefault();

            return dpt;
        }
    }
}
