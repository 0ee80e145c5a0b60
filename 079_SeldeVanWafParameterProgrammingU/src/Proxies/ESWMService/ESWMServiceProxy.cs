/*
 * Wraps the ESWM management service client so that callers get either a checked commercial part
 * number response or an ESWMServiceProxyException. GetChargeabilityInformation sends the request
 * through the wrapped service's Proxy and passes the reply to CheckResponse. CheckResponse hands
 * any reported Error to GetException, which maps its code to a reason and rebuilds nested errors
 * as nested exceptions. Timeouts and communication failures both become ServiceNotAvailable, and
 * Close releases the wrapped service.
 */
using EswManagementService = SeldeVan.Waf.EswManagement.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ESWMService
{
    using System;
    using System.ServiceModel;

    using Baf.Utility;
    using Baf.Utility.ServiceContracts.Helpers;
    using Baf.Utility.Tracing;

    internal sealed class ESWMServiceProxy : IESWMServiceProxy
    {
        private readonly IService<EswManagementService.IESWManagement> eswManagement;

        public ESWMServiceProxy(IService<EswManagementService.IESWManagement> eswManagement)
        {
            if (eswManagement == null)
            {
                throw new ArgumentNullException("eswManagement");
            }

            this.eswManagement = eswManagement;
        }

        public void Close()
        {
            this.eswManagement.Close();
        }


        /// <summary>
        /// The public name differs from the service operation it calls, GetCommercialPartNumber;
        /// the reply is returned only after CheckResponse has accepted it.
        /// </summary>
        public EswManagementService.CommercialPartNumberResponse GetChargeabilityInformation(EswManagementService.CommercialPartNumberRequest request)
        {
            Tracer.TraceVerboseEntered();

            try
            {
                EswManagementService.CommercialPartNumberResponse response = eswManagement.Proxy.GetCommercialPartNumber(request);

                CheckResponse(response);

                Tracer.TraceVerboseLeaving();

                return response;
            }
            catch (TimeoutException tex)
            {
                throw new ESWMServiceProxyException(ESWMServiceProxyExceptionReason.ServiceNotAvailable, string.Empty, tex);
            }
            catch (CommunicationException cex)
            {
                throw new ESWMServiceProxyException(ESWMServiceProxyExceptionReason.ServiceNotAvailable, string.Empty, cex);
            }
            catch (ESWMServiceProxyException)
            {
                throw;
            }
            catch (Exception e)
            {
                throw new ESWMServiceProxyException(e);
            }
        }

        private static void CheckResponse(EswManagementService.Response response)
        {
            if (response == null)
            {
                throw new ESWMServiceProxyException(ESWMServiceProxyExceptionReason.InvalidResponse);
            }

            if (response.Error != null)
            {
                throw GetException(response.Error);
            }
        }

        private static ESWMServiceProxyException GetException(EswManagementService.Error e)
        {
            // A code with no matching member falls back to Unknown, and the service's description
            // is still kept.
            ESWMServiceProxyExceptionReason reason = ESWMServiceProxyExceptionReason.Unknown;

            if (Enum.IsDefined(typeof(ESWMServiceProxyExceptionReason), e.ErrorCode))
            {
                reason = (ESWMServiceProxyExceptionReason)e.ErrorCode;
            }

            // Recursion turns an error A with inner error B into an exception for A whose inner
            // exception is the one built from B.
            if (e.InnerError != null)
            {
                return new ESWMServiceProxyException(reason, e.Description, GetException(e.InnerError));
            }

            return new ESWMServiceProxyException(reason, e.Description);
        }
    }
}
