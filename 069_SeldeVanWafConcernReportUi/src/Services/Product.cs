/*
 * Reads product and adapter details from the product service. Each method sends a SystemRequest
 * holding a single task and checks that exactly one response of the expected type comes back.
 * GetIdentification copies the cached product's chassis id, VIN, company code and business area
 * into a ProductIdentification, leaving any missing part null. GetInterfaceSettings names the
 * selected adapter: a resource caption when the vendor matches the configured vendor name, and
 * otherwise the first device's name.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ConcernReport.Ui.Models;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.ConcernReport.Ui.Properties;
using SeldeVan.Waf.ConcernReport.Ui.Resources;

namespace SeldeVan.Waf.ConcernReport.Ui.Services
{
    internal sealed class Product: IProduct
    {
        private IProductService ProductService { get; set; }

        internal Product(IProductService productService)
        {
            this.ProductService = productService;
        }

        // --------------------------------------------------------------------
        // Interface implementation: IProduct
        // --------------------------------------------------------------------
        public ProductIdentification GetIdentification()
        {
            try
            {
                Tracer.TraceVerboseEntered();
                // Created up front so that every failed check below still returns an object; with
                // all fields null, IsNullOrEmpty reports it as empty.
                ProductIdentification productIdentification = new ProductIdentification();

                var productRequest = new SystemRequest()
                {
                    TaskList = new List<SeldeVan.Waf.ProductService.Services.Task>()
                    {
                        new GetCachedProductInformationTask()
                    }
                };

                var response = this.ProductService.ExecuteSystemRequest(productRequest);

                // An error, a missing list, a count other than one or an unexpected response type
                // leaves the identification empty instead of throwing.
                if (response != null && response.Error == null && response.TaskResponseList != null && response.TaskResponseList.Count == 1 && response.TaskResponseList[0] is GetCachedProductInformationResponse)
                {
                    var product = (GetCachedProductInformationResponse)response.TaskResponseList[0];

                    if (product.Product != null)
                    {
                        if (product.Product.ProductIdentifierValues != null)
                        {
                            // ChassisId is converted with ToString, while VIN is copied only when
                            // it is non-empty, so an empty VIN stays null.
                            if (product.Product.ProductIdentifierValues.ChassisId != null)
                                productIdentification.ChassisId = product.Product.ProductIdentifierValues.ChassisId.ToString();

                            if (!string.IsNullOrEmpty(product.Product.ProductIdentifierValues.VIN))
                                productIdentification.Vin = product.Product.ProductIdentifierValues.VIN;
                        }
                        if (product.Product.ModelIdentifierValues != null)
                        {
                            // Company code and business area are copied as they are, including
                            // null or empty values.
                            productIdentification.CompanyCode = product.Product.ModelIdentifierValues.CompanyCode;
                            productIdentification.BusinessArea = product.Product.ModelIdentifierValues.BusinessArea;
                        }
                    }
                }
                return productIdentification;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }

        public string GetInterfaceSettings()
        {
            try
            {
                Tracer.TraceVerboseEntered();
                var systemRequest = new SystemRequest()
                {
                    TaskList = new List<SeldeVan.Waf.ProductService.Services.Task>()
                    {
                        new GetSelectedAdapterTask()
                    }
                };

                var response = this.ProductService.ExecuteSystemRequest(systemRequest);
                if (response.Error == null && response.TaskResponseList != null && response.TaskResponseList.Count == 1 && response.TaskResponseList[0] is GetSelectedAdapterResponse)
                {
                    var adapterResponse = (GetSelectedAdapterResponse)response.TaskResponseList[0];
                    if (adapterResponse.Adapter.Devices.Count > 0)
                    {
                        if (!string.IsNullOrEmpty(adapterResponse.Adapter.VendorName))
                        {
                            // The vendor comparison ignores case by upper-casing both sides; a
                            // matching vendor returns the resource caption, provided the adapter
                            // has at least one device.
                            if (adapterResponse.Adapter.VendorName.ToUpper() == Settings.Default.VendorNameMovimento.ToUpper())
                            {
                                return UiCaptions.strMovimento;
                            }
                        }

                        // Otherwise the first device's name is returned and any further devices
                        // are ignored.
                        return adapterResponse.Adapter.Devices.First().DeviceName;
                    }
                }
                // Null results when the reply carries an error, the task response has the wrong
                // count or type, or the adapter has no devices.
                return null;
            }
            finally
            {
                Tracer.TraceVerboseLeaving();
            }
        }
    }
}
