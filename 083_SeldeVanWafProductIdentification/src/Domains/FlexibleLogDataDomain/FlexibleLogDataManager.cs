/*
 * Starts a flexible log data readout for a product through a readout service proxy and reports the
 * outcome as a bool instead of throwing. The product is first turned into the service's Product
 * contract, then sent in a start request. An error in the response, or an exception thrown by the
 * call, is traced and the result stays false. The service is closed on every path once the call
 * has been attempted.
 */
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ProductIdentification.Ui.Domains.ProductDomain;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator;
using SeldeVan.Waf.ServiceContract.BusinessOrchestrator.DataContracts;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.ProductIdentification.Ui.Proxies;
using ChassisId = SeldeVan.Waf.Services.Common.ChassisId;

namespace SeldeVan.Waf.ProductIdentification.Ui.Domains.FlexibleLogDataDomain
{
    /// <summary>
    /// Flexible log data manager.
    /// </summary>
    public class FlexibleLogDataManager : IFlexibleLogDataManager
    {
        private readonly IServiceFactory serviceFactory;

        /// <summary>
        /// Constructor.
        /// </summary>
        public FlexibleLogDataManager(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        #region IFlexibleLogDataManager Members

        /// <summary>
        /// Start data readout.
        /// </summary>
        public bool StartDataReadout(IEswpsProduct product)
        {
            Tracer.TraceVerboseEntered();

            // Obtaining the service and converting the product both happen outside the try, so a
            // failure there, such as a null product, reaches the caller instead of returning
            // false.
            IService<IFldReadoutService> service = serviceFactory.GetFldReadoutService();

            var request = new StartFldReadoutRequest()
            {
                Product = ConvertProduct(product)
            };

            bool returnValue = false;

            try
            {
                var response = service.Proxy.StartFldReadout(request);

                // The call counts as successful only when the response carries no Error object.
                if (response.Error == null)
                {
                    returnValue = true;
                }
                else
                {
                    Tracer.TraceError(response.Error.Description);
                    // Only one level of inner error is traced; deeper nested errors are not
                    // logged.
                    if (response.Error.InnerError != null)
                    {
                        Tracer.TraceError(response.Error.InnerError.Description);
                    }
                }
            }
            catch (System.Exception e)
            {
                Tracer.TraceException(e);
            }
            finally
            {
                // Runs whether the call succeeded, returned an error or threw.
                service.Close();
            }

            Tracer.TraceVerboseLeaving();

            return returnValue;
        }

        /// <summary>
        /// Convert product.
        /// </summary>
        internal Product ConvertProduct(IEswpsProduct product)
        {
            var p = new Product();

            // ChassisId stays unset when the source has none, while VIN and ProductId are copied
            // as they are, even if null.
            if (product.ChassisId != null)
            {
                p.ChassisId = new ChassisId
                {
                    ChassisSeries = product.ChassisId.ChassisSeries,
                    ChassisNumber = product.ChassisId.ChassisNumber
                };
            }

            p.Vin = product.VIN;
            p.ProductId = product.ProductId;

            return p;
        }

        #endregion IFlexibleLogDataManager Members
    }
}
