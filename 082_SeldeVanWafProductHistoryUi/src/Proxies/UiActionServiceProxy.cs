/*
 * Builds an open-business-service request from the arguments and sends it through a new UI action
 * service channel. An error carried in the response is traced and raised as an
 * ApplicationException, and the channel is closed whether or not the call succeeds.
 */
using System;
using System.ServiceModel;
using SeldeVan.Baf.UiActionService.Services;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SF=SeldeVan.Baf.Utility.Tracing.Tracer;

namespace SeldeVan.Waf.ProductHistory.Ui.Proxies
{
    internal class UiActionServiceProxy : IUiActionServiceProxy
    {
        private readonly IServiceFactory serviceFactory;

        public UiActionServiceProxy(IServiceFactory serviceFactory)
        {
            this.serviceFactory = serviceFactory;
        }

        /// <summary>
        /// Exceptions from the call itself are not caught here and reach the caller once the
        /// channel has been closed.
        /// </summary>
        public void OpenBusinessService(string applicationId, string method, string methodInputData, bool modal, bool popup, bool reload)
        {
            Tracer.TraceVerboseEntered();

            var request = new OpenBusinessServiceRequest
            {
                ApplicationId = applicationId,
                Method = method,
                MethodInputData = methodInputData,
                Modal = modal,
                Popup = popup,
                Reload = reload
            };

            var uiActionService = this.serviceFactory.GetUiActionService();

            try
            {
                var proxy = uiActionService.Proxy;
                var response = proxy.OpenBusinessService(request);
                // A response can report failure without the call throwing, so the error
                // description is checked explicitly.
                if (response.Error != null)
                {
                    Tracer.TraceError(response.Error.Description);
                    throw new ApplicationException(response.Error.Description);
                }
            }
            finally
            {
                // Errors on close are traced and swallowed so they do not replace an exception
                // thrown by the call.
                try
                {
                    uiActionService.Close();
                }
                catch (Exception ex)
                {
                    SF.TraceException(ex, "Could not close channel: UiActionService");
                }
            }

            // Only reached when the call and the error check both pass.
            Tracer.TraceVerboseLeaving();
        }
    }
}
