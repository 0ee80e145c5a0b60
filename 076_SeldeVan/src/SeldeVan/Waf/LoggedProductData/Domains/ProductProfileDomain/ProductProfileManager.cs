/*
 * The business area of a product, from the product profile service's company of its chassis series.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Proxies;
using SeldeVan.Waf.ProductProfileService.Services;

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductProfileDomain
{
    public class BusinessArea
    {
        public BusinessArea(string name, string code)
        {
            Name = name;
            Code = code;
        }

        /// <summary>Business area name, the key of the filter files and authorities.</summary>
        public string Name { get; private set; }

        /// <summary>Company short code, written as the LAT report's BABUID.</summary>
        public string Code { get; private set; }
    }

    public class ProductProfileManager : IProductProfileManager
    {
        private readonly IServiceFactory serviceFactory;

        public ProductProfileManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        /// <summary>
        /// Null when the service does not know the chassis series or cannot be reached.
        /// </summary>
        public BusinessArea GetBusinessAreaByChassisSeries(string ChassisSeries)
        {
            Tracer.TraceVerboseEntered();

            var proxyService = serviceFactory.GetProductProfileService();
            try
            {
                var response = proxyService.Proxy.GetCompanyFromChassisSeries(new GetCompanyFromChassisSeriesRequest(ChassisSeries));
                if (response == null || response.Company == null)
                {
                    return null;
                }

                return new BusinessArea(response.Company.BusinessArea, response.Company.ShortCode);
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
                return null;
            }
            finally
            {
                proxyService.Close();
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
