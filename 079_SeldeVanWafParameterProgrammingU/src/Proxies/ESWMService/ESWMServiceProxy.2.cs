/*
 * Wraps an IESWManagement service so callers fetch the use-case parameter collection through a
 * success callback and an error callback. GetParameter hands the service call and an error
 * delegate to Service.LogConnectingAndExecute. A non-null result goes to the caller's callback. An
 * exception given to the error delegate is rewrapped as an ESWMServiceProxyException whose reason
 * ConvertExceptionToReason picks from the exception's type.
 */
using BaplExceptions = SeldeVan.Baf.Utility.Exceptions;
using Settings = SeldeVan.Waf.ParameterProgramming.Ui.Properties.Settings;

using System;
using System.ServiceModel;

using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.EswManagement.Entities;
using SeldeVan.Waf.EswManagement.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ESWMService
{
    internal sealed class ESWMServiceProxy : IESWMServiceProxy
    {
        public ESWMServiceProxy(Service<IESWManagement> service)
        {
            // Rejecting null here means Service is never null in GetParameter.
            if (service == null) { throw new ArgumentNullException(nameof(service)); }

            Service = service;
        }

        private Service<IESWManagement> Service { get; }

        public void GetParameter(Action<ParameterCollection> callback, Action<Exception> errorCallback)
        {
            // Both delegates are checked before any service work, so a null delegate fails at once
            // and not inside the execution.
            if (callback == null) { throw new ArgumentNullException(nameof(callback)); }
            if (errorCallback == null) { throw new ArgumentNullException(nameof(errorCallback)); }

            Service.LogConnectingAndExecute(nameof(ESWMServiceProxy), nameof(GetParameter), () =>
                {
                    ParameterCollection result = Service.Instance.GetUseCaseParametersInformation(Settings.Default.EswManagementApplicationID);
                    // A null collection is turned into an InconsistentResult exception, so the
                    // success callback never receives null.
                    if (result == null)
                    {
                        throw new ESWMServiceProxyException(ESWMServiceProxyExceptionReason.InconsistentResult);
                    }

                    callback(result);
                },
                exception =>
                {
                    // The original exception becomes the InnerException and its message is reused
                    // as the proxy exception's message.
                    errorCallback(new ESWMServiceProxyException(ConvertExceptionToReason(exception), exception.Message, exception));
                });
        }

        private ESWMServiceProxyExceptionReason ConvertExceptionToReason(Exception exception)
        {
            // The first matching type pattern wins; derived types match their base case, so a WCF
            // EndpointNotFoundException maps to CommunicationError, and any unlisted type maps to
            // Unknown.
            switch (exception)
            {
                case CommunicationException _:
                    return ESWMServiceProxyExceptionReason.CommunicationError;
                case BaplExceptions.ServiceConnectionException _:
                    return ESWMServiceProxyExceptionReason.ConnectionFailed;
                case BaplExceptions.ServiceConfigurationException _:
                    return ESWMServiceProxyExceptionReason.InconsistentConfiguration;
                default:
                    return ESWMServiceProxyExceptionReason.Unknown;
            }
        }
    }
}
