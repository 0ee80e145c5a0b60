/*
 * Fetches the currently selected product from the product service on the first read of
 * SelectedProduct and caches it, including a null result, until Refresh clears the flag.
 * GetSelectedProduct sends a single cached-product-information task and unwraps the first task
 * response. A missing response, an error or an exception yields null. The service proxy is
 * resolved lazily from ServiceFactory and discarded when a new factory is set.
 */
using System;
using SeldeVan.Waf.ProductService.Services;
using SystemTasks = SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.BsActionControllers.Common.Proxies;

namespace SeldeVan.Waf.BsActionControllers.Common.Domains
{
    internal class ProductManager : DomainManagerBase
    {
        private IService<IProductService> productService;
        private static ProductManager instance;

        private bool isSelectedProductInitialized;
        private Product selectedProduct;

        protected IService<IProductService> ProductService
        {
            get { return productService ?? (productService = ServiceFactory.GetService<IProductService>()); }
        }

        public static ProductManager Instance
        {
            get { return instance ?? (instance = new ProductManager()); }
        }

        public Product SelectedProduct
        {
            get
            {
                if (!isSelectedProductInitialized)
                {
                    selectedProduct = GetSelectedProduct();
                    isSelectedProductInitialized = true;
                }

                return selectedProduct;
            }
        }


        protected ProductManager()
        {
        }

        public override void SetServiceFactory(IServiceFactory factory)
        {
            // Forces the next ProductService read to obtain a proxy from the new factory.
            this.productService = null;
            base.SetServiceFactory(factory);
        }

        public override void Refresh()
        {
            this.isSelectedProductInitialized = false;
        }

        private Product GetSelectedProduct()
        {
            try
            {
                // Only one task is sent, which is why the response is read at index 0 below.
                SystemRequest request = new SystemRequest
                {
                    TaskList = new System.Collections.Generic.List<Task>
                    {
                        new SystemTasks.GetCachedProductInformationTask
                        {
                            RetrievePhysicalNodeInformation = true,
                            RetrieveCentralNodeInformation = true,
                            ProductIdentifierValues = null
                        }
                    }
                };

                SystemResponse response = ProductService.Proxy.ExecuteSystemRequest(request);
                // A top-level error or an empty task list means no product; the task-level error
                // is checked separately below.
                if (response == null || response.Error != null || response.TaskResponseList == null || response.TaskResponseList.Count == 0) return null;
                // The as cast gives null if the first response is of another type, and the next
                // check treats that like an error.
                SystemTasks.GetCachedProductInformationResponse productInfo = response.TaskResponseList[0] as SystemTasks.GetCachedProductInformationResponse;
                if (productInfo == null || productInfo.Error != null) return null;

                return productInfo.Product;
            }
            catch (Exception ex)
            {
                Tracer.TraceException(ex);
            }

            return null;
        }
    }
}
