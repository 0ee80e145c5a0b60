/*
 * Reads the list of service endpoints from the directory service and turns it into
 * ServiceInformation entries ranked by binding type. Each call opens a fresh directory gateway
 * from the owned factory, using endpoint settings from the application configuration. It validates
 * the response, drops entries that lack a binding or binding configuration name, and sorts the
 * rest so the lowest priority number comes first. Errors reported by the directory, including
 * nested inner errors, are flattened into the message of a ServiceAdapterException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;
using SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain.Exceptions;
using SeldeVan.TechTool.ServiceWrapper.Communication;
using SeldeVan.TechTool.ServiceWrapper.Properties;

namespace SeldeVan.TechTool.ServiceWrapper.CommunicationStrategies.ServiceDomain
{
    /// <summary>
    /// Concrete <see cref="IServiceAdapter"/> that provides information to communicate with a web service operation.
    /// </summary>
    public class ServiceAdapter : IServiceAdapter
    {
        public ServiceAdapter(IGatewayFactory<IDirectoryService> gatewayFactory)
        {
            if (gatewayFactory == null)
            {
                throw new ArgumentNullException("gatewayFactory");
            }

            this.gatewayFactory = gatewayFactory;
        }

        // Methods
        public IList<ServiceInformation> GetServiceInformationList()
        {
            if (isDisposed)
            {
                throw new ObjectDisposedException(GetType().FullName);
            }

            // The gateway lives only for this call; the using block disposes it even when
            // validation throws.
            using (var gateway = gatewayFactory.Create())
            {
                ServicesUrlsResponse response =
                    gateway.Execute(
                                    s => s.GetServicesUrls(new ServicesUrlsRequest()),
                                    null,
                                    Settings.Default.DirectoryServiceBindingName,
                                    Settings.Default.DirectoryServiceBindingConfigurationName,
                                    Settings.Default.DirectoryServiceTimeout,
                                    Settings.Default.DirectoryServiceEndpointAddress
                                   );

                // Validation runs before the query, so a null list or a directory error surfaces
                // as ServiceAdapterException rather than as a NullReferenceException from the
                // query.
                ValidateResponse(response);

                // Entries missing either name are filtered out before GetPriorityFromBindingName
                // sees them, so only a non-empty unknown binding name throws, and such a name
                // aborts the whole list. For one method, an entry with netNamedPipeBinding (1)
                // comes before basicHttpBinding (2). OrderBy is stable, so equal priorities keep
                // the directory's order. ToList runs the query here, inside the using block.
                return (from su in response.ServicesUrls
                        where (!string.IsNullOrEmpty(su.BindingName)) && (!string.IsNullOrEmpty(su.BindingConfigurationName))
                        select new ServiceInformation
                               {
                                   Interface = su.Interface,
                                   Url = su.Url,
                                   BindingName = su.BindingName,
                                   BindingConfigurationName = su.BindingConfigurationName,
                                   Method = su.InterfaceMethod,
                                   Timeout = su.Timeout,
                                   Priority = GetPriorityFromBindingName(su.BindingName)
                               }).OrderBy(i => i.Priority)
                                 .ToList();

            }
        }

        public void Dispose()
        {
            Dispose(isDisposing: true);
            GC.SuppressFinalize(this);
        }

        private void Dispose(bool isDisposing)
        {
            // The finalizer path and repeated calls return at once, so the factory is disposed
            // only once, and only from an explicit Dispose.
            if (isDisposed || (!isDisposing))
            {
                return;
            }

            if (gatewayFactory != null)
            {
                gatewayFactory.Dispose();
                gatewayFactory = null;
            }

            isDisposed = true;
        }

        ~ServiceAdapter()
        {
            Dispose(isDisposing: false);
        }

        protected static void ValidateResponse(ServicesUrlsResponse servicesUrlsResponse)
        {
            if (servicesUrlsResponse == null)
            {
                throw new ServiceAdapterException("Invalid response received from Directory Service. 'ServicesUrlsResponse' is NULL.");
            }

            // Because this check comes before the Error check, a response with both a null list
            // and an error reports the null list.
            if (servicesUrlsResponse.ServicesUrls == null)
            {
                throw new ServiceAdapterException("Invalid response received from Directory Service. 'ServicesUrlsResponse.ServicesUrls' is NULL.");
            }

            if (servicesUrlsResponse.Error != null)
            {
                throw new ServiceAdapterException(string.Format("Received error from DirectoryService when retrieving services urls. Error ==> \"{0}\".", GetDescriptionFromError(servicesUrlsResponse.Error)));
            }
        }

        protected int GetPriorityFromBindingName(string bindingName)
        {
            // Lower numbers rank first in GetServiceInformationList. The match is exact and
            // case-sensitive.
            switch (bindingName)
            {
                case "netNamedPipeBinding":
                    return 1;
                case "basicHttpBinding":
                    return 2;
                case "wsDualHttpBinding":
                    return 3;
                case "netTcpBinding":
                    return 4;
                case "webHttpBinding":
                    return 5;
                default:
                    // The formatted text goes in as the exception's parameter name, because that
                    // is what the single-string constructor takes.
                    throw new ArgumentOutOfRangeException(string.Format("bindingName: '{0}'", bindingName));
            }
        }

        private static string GetDescriptionFromError(Error error)
        {
            if (error == null)
            {
                return null;
            }

            // Starting with a line break puts the description on its own line inside the exception
            // message.
            var description = new StringBuilder().AppendLine();
            description.AppendLine(string.Format("Error Code: '{0}'. Error Description: '{1}'. Error Source: '{2}'.", error.ErrorCode, error.Description, error.Source));

            if (error.InnerError != null)
            {
                // The recursion walks the whole InnerError chain, so an error with one inner error
                // yields two 'Error Code' lines joined by this marker.
                description.Append(" ==> Inner Error --> ");
                description.AppendLine(GetDescriptionFromError(error.InnerError));
            }

            return description.ToString();
        }

        private bool isDisposed;
        private IGatewayFactory<IDirectoryService> gatewayFactory;
    }
}
