/*
 * Notes a sent logged product data readout in the product's history.
 */
using System;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.LoggedProductData.Domains.LATDomain.Common;
using SeldeVan.Waf.LoggedProductData.Proxies;
using SeldeVan.Waf.ProductHistory.Services;

namespace SeldeVan.Waf.LoggedProductData.Domains.ProductHistoryDomain
{
    public class ProductHistoryManager : IProductHistoryManager
    {
        private readonly IServiceFactory serviceFactory;

        public ProductHistoryManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        public void ReportReadout(DumpType dumpType, String chassisSeries, String chassisNumber, DateTime? sendTime)
        {
            Tracer.TraceVerboseEntered();

            var proxyService = serviceFactory.GetProductHistoryWriterService();
            try
            {
                var request = new AddNoteRequest
                {
                    Id = Guid.NewGuid().ToString(),
                    ServiceId = Properties.Settings.Default.ServiceId,
                    Product = new Product { ProductId = new SeldeVan.Waf.Services.Common.ProductId { ChassisId = new SeldeVan.Waf.Services.Common.ChassisId { ChassisSeries = chassisSeries, ChassisNumber = chassisNumber } } },
                    Title = "Logged product data",
                    Text = string.Format("{0} readout sent {1:u}", dumpType, sendTime)
                };

                var response = proxyService.Proxy.UpdateProductSession(request);
                if (response != null && response.Error != null)
                {
                    Tracer.TraceError("Product history not updated: {0}", response.Error.Description);
                }
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }
            finally
            {
                proxyService.Close();
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
