/*
 * Resolves service addresses by contract name and binding type from a table fetched once from the
 * local directory broker. The first GetUri call with a non-empty contract triggers GetEndpoints.
 * That method calls GetServicesUrls through the DirectoryService client endpoint and files each
 * returned URL into one of five static dictionaries, one per endpoint kind, keyed by contract
 * interface name. GetUri picks the dictionary from the runtime type of the binding. The
 * GetEndpointAddress overloads wrap the resulting string in an EndpointAddress, and the
 * ChannelFactory overloads first read the contract name from the factory. SetAddresses replaces a
 * whole dictionary directly.
 */
using System;
using System.Collections.Generic;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.BrokerServices.DirectoryService.DataContracts;
using SeldeVan.Baf.BrokerServices.DirectoryService.ServiceContracts;

namespace SeldeVan.Baf.Utility.ServiceContracts.Helpers
{
    /// <summary>
    /// Helper class to populate endpoint url information from the Directory service
    /// </summary>
    public static class ClientEndpointHelper
    {
        /// <summary>
        /// Selects which of the five address tables SetAddresses replaces; each name matches one
        /// binding kind that GetUri tells apart.
        /// </summary>
        public enum EndpointType
        {
            BasicHttp,
            NetNamedPipe,
            NetTcp,
            wsHttp,
            wsDualHttp
        }

        #region  Private Static Fields

        /// <summary>
        /// Maps a contract's full interface name to a URL for one endpoint kind. Each table stays
        /// null until GetEndpoints succeeds or SetAddresses assigns it.
        /// </summary>
        private static Dictionary<string, string> basicHttpAddresses;
        private static Dictionary<string, string> wsHttpAddresses;
        private static Dictionary<string, string> netTcpAddresses;
        private static Dictionary<string, string> netNamedPipeAddresses;
        private static Dictionary<string, string> wsDualHttpAddresses;

        /// <summary>
        /// Name of the client endpoint element in the application configuration; ChannelFactory
        /// reads the broker's address and binding from it.
        /// </summary>
        private static string directoryServiceClientEndpointName = "DirectoryService";

        /// <summary>
        /// Set only after a successful broker fetch. GetUri reads it without the lock as a fast
        /// path, and GetEndpoints checks it again under initLock so that concurrent first callers
        /// query the broker only once.
        /// </summary>
        private static bool isInitialized = false;
        private static object initLock = new object();

        #endregion

        #region Static End Points

        /// <summary>
        /// Endpoint names from the broker are compared with these case-insensitively, so
        /// BasicHttpEndpoint and basichttpendpoint both go to the basic HTTP table.
        /// </summary>
        private const string basicHttpEndpoint = "basicHttpEndpoint";
        private const string wsHttpEndpoint = "wsHttpEndpoint";
        private const string wsDualHttpEndpoint = "wsDualHttpEndpoint";
        private const string netTcpEndpoint = "netTcpEndpoint";
        private const string netNamedPipeEndpoint = "netNamedPipeEndpoint";
        #endregion

        #region Private Static Methods
        /// <summary>
        /// Fills the five tables from the broker. On a broker error the flag stays false, so the
        /// next GetUri call tries again. The error's description, followed by the inner error's
        /// description when there is one, is thrown as a plain Exception.
        /// </summary>
        private static void GetEndpoints()
        {
            lock (initLock)
            {
                if (!isInitialized)
                {
                    var directoryFactory = new ChannelFactory<IDirectoryService>(directoryServiceClientEndpointName);
                    var directoryChannel = directoryFactory.CreateChannel();
                    try
                    {
                        var response = directoryChannel.GetServicesUrls(new ServicesUrlsRequest());
                        if (response.Error == null)
                        {
                            // New tables are created only after a successful response, so a failed
                            // fetch leaves whatever tables already existed untouched.
                            basicHttpAddresses = new Dictionary<string, string>();
                            netNamedPipeAddresses = new Dictionary<string, string>();
                            netTcpAddresses = new Dictionary<string, string>();
                            wsHttpAddresses = new Dictionary<string, string>();
                            wsDualHttpAddresses = new Dictionary<string, string>();

                            // Each entry gives an endpoint name, a contract interface name and a
                            // URL. An entry whose endpoint name matches none of the five constants
                            // is dropped without error.
                            foreach (ServiceUrl url in response.ServicesUrls)
                            {
                                // Save the connection urls
                                if (string.Compare(url.Endpoint, basicHttpEndpoint, true) == 0)
                                {
                                    // The first URL listed for an interface wins, and later
                                    // duplicates for the same endpoint kind are skipped instead of
                                    // making Dictionary.Add throw.
                                    if (basicHttpAddresses.ContainsKey(url.Interface) == false)
                                        basicHttpAddresses.Add(url.Interface, url.Url);
                                }
                                else if (string.Compare(url.Endpoint, netNamedPipeEndpoint, true) == 0)
                                {
                                    if (netNamedPipeAddresses.ContainsKey(url.Interface) == false)
                                        netNamedPipeAddresses.Add(url.Interface, url.Url);
                                }
                                else if (string.Compare(url.Endpoint, netTcpEndpoint, true) == 0)
                                {
                                    if (netTcpAddresses.ContainsKey(url.Interface) == false)
                                        netTcpAddresses.Add(url.Interface, url.Url);
                                }
                                else if (string.Compare(url.Endpoint, wsHttpEndpoint, true) == 0)
                                {
                                    if (wsHttpAddresses.ContainsKey(url.Interface) == false)
                                        wsHttpAddresses.Add(url.Interface, url.Url);
                                }
                                else if (string.Compare(url.Endpoint, wsDualHttpEndpoint, true) == 0 && wsDualHttpAddresses.ContainsKey(url.Interface) == false)
                                    wsDualHttpAddresses.Add(url.Interface, url.Url);
                            }

                            isInitialized = true;
                        }
                        else
                        {
                            string errDescription = response.Error.Description;
                            if (response.Error.InnerError != null)
                                errDescription += " \n" + response.Error.InnerError.Description;

                            throw new Exception(errDescription);
                        }
                    }
                    finally
                    {
                        // Both cleanups swallow their own exceptions, so a faulted channel or
                        // factory cannot replace the broker error or the successful result with a
                        // close failure.
                        try
                        {
                            //If the channel is broken or with fault it will return exception while closing
                            ((IClientChannel)directoryChannel).Close();
                            ((IClientChannel)directoryChannel).Dispose();
                        }
                        catch
                        {
                            ((IClientChannel)directoryChannel).Abort();
                        }
                        try
                        {
                            //If the Factory is broken or with fault it will return exception while closing
                            directoryFactory.Close();
                            ((IDisposable)directoryFactory).Dispose();
                        }
                        catch
                        {
                            directoryFactory.Abort();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns an Endpoint address object
        /// </summary>
        /// <param name="factoryWithEndpointContract">A Channel Factory initialized with an endpoint contract</param>
        public static EndpointAddress GetEndpointAddress(ChannelFactory factoryWithEndpointContract)
        {
            EndpointAddress endpointAddress = null;

            string contract;
            try
            {
                // Any failure while reading the contract type from the factory's endpoint is
                // rethrown as ApplicationException, with the original exception inside it.
                contract = factoryWithEndpointContract.Endpoint.Contract.ContractType.FullName;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Factory not initialized with a proper service contract", ex);
            }

            string url = GetUri(contract, factoryWithEndpointContract.Endpoint.Binding);
            // An empty string from GetUri gives a null address rather than an exception. This
            // happens for an empty contract name or for a registered URL that is itself empty.
            if (!string.IsNullOrEmpty(url))
                endpointAddress = new EndpointAddress(url);

            return endpointAddress;
        }


        /// <summary>
        /// Returns an Endpoint address object
        /// </summary>
        /// <param name="contract">The service contract type full name. Ex: typeof(IContract).FullName</param>
        /// <param name="binding">The binding object specifiying the service binding</param>
        public static EndpointAddress GetEndpointAddress(string contract, Binding binding)
        {
            EndpointAddress endpointAddress = null;

            string url = GetUri(contract, binding);
            if (!string.IsNullOrEmpty(url))
                endpointAddress = new EndpointAddress(url);

            return endpointAddress;
        }

        /// <summary>
        /// Returns the endpoint Uri string
        /// </summary>
        /// <param name="factoryWithEndpointContract">A Channel Factory initialized with an endpoint contract</param>
        public static string GetUri(ChannelFactory factoryWithEndpointContract)
        {
            string contract;
            try
            {
                contract = factoryWithEndpointContract.Endpoint.Contract.ContractType.FullName;
            }
            catch (Exception ex)
            {
                throw new ApplicationException("Factory not initialized with a proper service contract", ex);
            }
            return GetUri(contract, factoryWithEndpointContract.Endpoint.Binding);
        }


        /// <summary>
        /// Returns the endpoint Uri string
        /// </summary>
        /// <param name="contract">The service contract type full name. Ex: typeof(IContract).FullName</param>
        /// <param name="binding">The binding object specifiying the service binding</param>
        public static string GetUri(string contract, Binding binding)
        {
            // Starting empty means a null or empty contract returns an empty string without
            // contacting the broker.
            string url = "";

            if (!string.IsNullOrEmpty(contract))
            {
                // Checked without the lock; GetEndpoints checks again under the lock, so this test
                // only skips locking once the tables are loaded.
                if (isInitialized == false)
                    GetEndpoints();

                try
                {
                    // Bindings are matched by runtime type with is, so a subclass resolves to its
                    // base binding's table. A CustomBinding matches none of them and reaches the
                    // Invalid binding exception.
                    if (binding is BasicHttpBinding)
                    {
                        url = basicHttpAddresses[contract];
                    }
                    else if (binding is NetNamedPipeBinding)
                    {
                        url = netNamedPipeAddresses[contract];
                    }
                    else if (binding is NetTcpBinding)  // also applies to Net.NetTcpContextBinding
                    {
                        url = netTcpAddresses[contract];
                    }
                    else if (binding is WSHttpBinding)
                    {
                        url = wsHttpAddresses[contract];
                    }
                    else if (binding is WSDualHttpBinding)
                    {
                        url = wsDualHttpAddresses[contract];
                    }
                    else
                    {
                        throw new ApplicationException("Invalid binding. Use BasicHttpBinding, WsDualHttpBinding, NetNamedPipeBinding or NetTcpBinding");
                    }
                }
                catch (KeyNotFoundException ex)
                {
                    // A contract missing from the chosen table raises KeyNotFoundException, which
                    // is rethrown with the contract and binding names. For example, a contract
                    // that the broker listed only under basicHttpEndpoint, requested with a
                    // NetTcpBinding, ends up here.
                    throw new ApplicationException(string.Format("Service contract: {0} with the following binding: {1}  is not registered in the local broker", contract, binding.Name), ex);
                }
            }
            return url;
        }

        /// <summary>
        /// Overrides the address retrieved for the fixed interface
        /// </summary>
        public static void SetAddresses(EndpointType type, Dictionary<string, string> addresses)
        {
            // The caller's dictionary object itself is stored, so later changes to it are seen by
            // GetUri. If the broker has not been queried yet, it is queried first, so that a
            // later GetUri does not replace this table.
            if (isInitialized == false)
                GetEndpoints();

            switch (type)
            {
                case EndpointType.BasicHttp:
                    basicHttpAddresses = addresses;
                    break;
                case EndpointType.NetNamedPipe:
                    netNamedPipeAddresses = addresses;
                    break;
                case EndpointType.NetTcp:
                    netTcpAddresses = addresses;
                    break;
                case EndpointType.wsHttp:
                    wsHttpAddresses = addresses;
                    break;
                case EndpointType.wsDualHttp:
                    wsDualHttpAddresses = addresses;
                    break;
            }
        }
        #endregion
    }
}
