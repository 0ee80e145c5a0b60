/*
 * Sends product history updates and queries to a history writer or reader service, using a new
 * proxy for each call. Each public method gets its proxy from the service factory, builds a
 * request with the executing assembly's name as ServiceId, sends it, traces and swallows any
 * exception, and closes the proxy in a finally block. Callers therefore get no error signal:
 * writes fail silently, and GetRecentWorkOrders falls back to an empty list. ConvertEswpsProduct
 * is the shared step that maps the UI product into the service's product shape.
 */
namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductHistoryDomain
{
    using System;
    using System.Collections.Generic;
    using System.Reflection;
    using SeldeVan.Waf.ProductHistory.Services;
    using SeldeVan.Waf.ProductIdentification.Ui.Common.Resources;
    using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
    using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
    using ProductId = SeldeVan.Waf.Services.Common.ProductId;
    using ServicesChassisId = SeldeVan.Waf.Services.Common.ChassisId;

    /// <summary>
    /// ProductHistory Domain
    /// </summary>
    public class ProductHistoryManager : IProductHistoryManager
    {
        /// <summary>
        /// Source of a new proxy for every call. No proxy is kept between calls.
        /// </summary>
        IServiceFactory serviceFactory;

        /// <summary>
        /// Initializes a new instance of the <see cref="ProductHistoryManager"/> class.
        /// </summary>
        /// <param name="serviceFactory">Service factory</param>
        internal ProductHistoryManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        /// <summary>
        /// Set work order number
        /// </summary>
        /// <param name="product">product</param>
        public void SetWorkOrderNumber(IEswpsProduct product)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(product);
            // Read before the try and before any proxy is created. A null product or WorkOrder
            // therefore throws to the caller instead of being swallowed.
            string workOrderNumber = product.WorkOrder.WorkOrderNumber;
            UpdateWorkOrderNoRequest request;
            Baf.Utility.ServiceContracts.Helpers.IService<IProductHistoryWriterService> service = this.serviceFactory.GetProductHistoryWriterService();
            Baf.Utility.Tracing.Tracer.TraceInformation("Work Order Number: " + workOrderNumber);
            try
            {
                request = new UpdateWorkOrderNoRequest()
                {
                    ServiceId = Assembly.GetExecutingAssembly().GetName().Name,
                    WorkOrderNo = workOrderNumber
                };

                // A note is attached only for a non-empty UserNote. It gets the localized
                // work-order-notes title and the local clock time, not UTC.
                if (string.IsNullOrEmpty(product.WorkOrder.UserNote) == false)
                {
                    request.Note = new Note();
                    request.Note.Title = UiTexts.strWorkOrderNotes;
                    request.Note.Text = product.WorkOrder.UserNote;
                    request.Note.TimeStamp = DateTime.Now;
                }

                // This request carries only the work order number and the optional note; no
                // product identity is converted or sent.
                service.Proxy.UpdateProductSession(request);
            }
            catch (Exception error)
            {
                Baf.Utility.Tracing.Tracer.TraceException(error);
            }
            finally
            {
                service.Close();
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Get list of recent work orders.
        /// </summary>
        /// <param name="product">Product</param>
        /// <returns>List of recent work orders</returns>
        public IList<RecentWorkOrder> GetRecentWorkOrders(IEswpsProduct product)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(product);
            GetRecentWorkOrdersRequest request;
            GetRecentWorkOrdersResponse response;
            // Starts as an empty list, so an exception, a null response or IsSuccess false all
            // return an empty list rather than null.
            IList<RecentWorkOrder> recentWorkOrders = new List<RecentWorkOrder>();
            Baf.Utility.ServiceContracts.Helpers.IService<IProductHistoryReaderService> service = this.serviceFactory.GetProductHistoryReaderService();
            Baf.Utility.Tracing.Tracer.TraceInformation("GetProductSessions: ");
            try
            {
                request = new GetRecentWorkOrdersRequest()
                {
                    ServiceId = Assembly.GetExecutingAssembly().GetName().Name,
                    Product = this.ConvertEswpsProduct(product)
                };

                response = service.Proxy.GetRecentWorkOrders(request);
                if (response != null && response.IsSuccess)
                {
                    // On success the service's list is returned as it is, without copying or
                    // filtering.
                    recentWorkOrders = response.WorkOrders;
                }
            }
            catch (Exception error)
            {
                Baf.Utility.Tracing.Tracer.TraceException(error);
            }
            finally
            {
                service.Close();
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving(recentWorkOrders);
            return recentWorkOrders;
        }

        /// <summary>
        /// Add note
        /// </summary>
        /// <param name="product">Product</param>
        /// <param name="title">Title</param>
        /// <param name="text">Text</param>
        public void AddNote(IEswpsProduct product, string title, string text)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(product, title, text);
            Baf.Utility.Tracing.Tracer.TraceInformation("Add Note: ");

            AddNoteRequest request;
            Baf.Utility.ServiceContracts.Helpers.IService<IProductHistoryWriterService> service =
                this.serviceFactory.GetProductHistoryWriterService();
            try
            {
                // Sent through the same UpdateProductSession operation that SetWorkOrderNumber
                // uses, but this request carries the converted product identity. Title and text
                // are passed as given, without an empty check.
                request = new AddNoteRequest
                {
                    ServiceId = Assembly.GetExecutingAssembly().GetName().Name,
                    Product = this.ConvertEswpsProduct(product)
                };
                request.Title = title;
                request.Text = text;

                service.Proxy.UpdateProductSession(request);
            }
            catch (Exception error)
            {
                Baf.Utility.Tracing.Tracer.TraceException(error);
            }
            finally
            {
                service.Close();
            }

            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// The ProductId container is always created, so the service never gets a null ProductId.
        /// Chassis id and VIN are filled only when the product has a chassis id, while
        /// RegistrationNo is copied in every case. Example: a product with RegNumber set and no
        /// chassis id yields an empty ProductId plus that registration number.
        /// </summary>
        private SeldeVan.Waf.ProductHistory.Services.Product ConvertEswpsProduct(IEswpsProduct product)
        {
            Baf.Utility.Tracing.Tracer.TraceVerboseEntered(product);
            SeldeVan.Waf.ProductHistory.Services.Product converted = new SeldeVan.Waf.ProductHistory.Services.Product()
            {
                ProductId = new ProductId()
            };

            if (product.ChassisId != null)
            {
                // Series and number pass through the common ChassisId type before they are copied
                // into the service's own ChassisId type.
                SeldeVan.Waf.Common.ChassisId chassisId = new SeldeVan.Waf.Common.ChassisId(product.ChassisId.ChassisSeries, product.ChassisId.ChassisNumber);
                converted.ProductId.ChassisId = new ServicesChassisId
                {
                    ChassisSeries = chassisId.ChassisSeries,
                    ChassisNumber = chassisId.ChassisNumber
                };

                // The VIN depends on the chassis check: a product that has a VIN but no chassis id
                // sends no VIN.
                converted.ProductId.Vin = product.VIN;
            }

            converted.RegistrationNo = product.RegNumber;
            Baf.Utility.Tracing.Tracer.TraceVerboseLeaving(converted);
            return converted;
        }
    }
}
