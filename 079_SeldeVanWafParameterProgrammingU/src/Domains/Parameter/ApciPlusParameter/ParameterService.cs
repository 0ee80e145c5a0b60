/*
 * Reads the selected product, writes parameters to it and fetches parameter captions, all through
 * a product service proxy. Each public method that talks to the service creates its own proxy and
 * closes it in a finally block, so no proxy is shared between calls. Proxy failures are passed to
 * HandleException, which turns known reasons into specific domain exceptions. Any remaining reason
 * is wrapped in a ParameterServiceException. Products are returned as ProductAdapter instances
 * built with the injected node factory. While parameters are written, message broadcasting is
 * switched off through the broadcast handler.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Adapters.Values;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter.Factories;
using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.Exceptions;
using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services.SystemTasks;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.ApciPlusParameter
{
    #region

    using System.Collections;
    using System.Runtime.CompilerServices;

    using Torronix.ApciPlus.Utility;

    using ParameterData =
        Torronix.ApciPlus.Utility.ParameterData<Torronix.ApciPlus.Utility.BusinessServices.IMessageBroadcaster, int>;
    using SeldeVan.Baf.Utility.Tracing;

    #endregion

    internal class ParameterService : IParameterService
    {
        #region Fields

        private readonly IProductServiceProxyFactory productServiceProxyFactory;

        private readonly INodeFactory nodeFactory;

        private readonly IParameterBuilderFactory parameterBuilderFactory;

        private readonly IBroadcastHandler broadcastHandler;

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// All four dependencies are required; a null one throws ArgumentNullException before any
        /// field is assigned.
        /// </summary>
        public ParameterService(
            IProductServiceProxyFactory productServiceProxyFactory, 
            INodeFactory nodeFactory, 
            IParameterBuilderFactory parameterBuilderFactory,
            IBroadcastHandler broadcastHandler)
        {
            if (productServiceProxyFactory == null)
            {
                throw new ArgumentNullException("productServiceProxyFactory");
            }

            if (nodeFactory == null)
            {
                throw new ArgumentNullException("nodeFactory");
            }

            if (parameterBuilderFactory == null)
            {
                throw new ArgumentNullException("ParameterBuilderFactory");
            }

            if (broadcastHandler == null)
            {
                throw new ArgumentNullException("BroadcastHandler");
            }

            this.productServiceProxyFactory = productServiceProxyFactory;
            this.nodeFactory = nodeFactory;
            this.parameterBuilderFactory = parameterBuilderFactory;
            this.broadcastHandler = broadcastHandler;
        }

        #endregion

        #region Public Methods

        /// <summary>
        /// Gets the selected product.
        /// </summary>
        /// <returns>The selected product. </returns>
        public IProduct GetSelectedProduct()
        {
            // The proxy is closed in finally on every exit, including the early return from the
            // inner catch below.
            var proxy = this.productServiceProxyFactory.Create();
            try
            {
                Tracer.TraceBusinessTask("Verifying connection to product");

                // Asks the service for its cached product information, including central and
                // physical node information.
                var getProductTask = new GetCachedProductInformationTask()
                {
                    RetrieveCentralNodeInformation = true,
                    RetrievePhysicalNodeInformation = true
                };

                var response = proxy.GetProduct(getProductTask);
                Tracer.TraceBusinessTask("Product connection detected - OK");
                var product = response.Product;

                // A product not marked as connected is checked further: the ID of the product
                // actually connected tells a swapped product apart from a missing connection.
                if (!product.IsConnected)
                {
                    try
                    {
                        var getProductIdTask = new GetProductIdTask();
                        var getProductIdResponse = proxy.GetProductId(getProductIdTask);
                        // A connected product whose ID differs from the selected product's ID ends
                        // the call with NewProductDetectedException.
                        if (getProductIdResponse.ProductId != product.ProductIdentifierValues.ProductId)
                        {
                            Tracer.TraceVerbose(
                                "Connected product is not the same as the selected, " + " connectedId:{0} , selectedId:{1}",
                                getProductIdResponse.ProductId,
                                product.ProductIdentifierValues.ProductId);
                            throw new NewProductDetectedException();
                        }
                    }
                    catch (ProductServiceProxyException error)
                    {
                        // A failed ID query does not fail the method. It returns an adapter whose
                        // key-off and connected flags are both true only for
                        // ConnectedProductKeyOff; for example, reason NoConnectedProduct gives
                        // false and false.
                        Tracer.TraceVerbose("Could not get connected productID, reason:{0}", error.Reason);
                        bool isKeyOffDetected = error.Reason ==
                                                ProductServiceProxyExceptionReason.ConnectedProductKeyOff;
                        bool isConnected = isKeyOffDetected;
                        return new Adapters.ProductAdapter(product, nodeFactory, isKeyOffDetected, isConnected);
                    }
                }

               // Reached when the product is connected, or when it is not connected but the IDs
               // match; the adapter's default flags are used.
               return new Adapters.ProductAdapter(product, nodeFactory);
            }
            catch (ProductServiceProxyException error)
            {
                // Proxy errors from GetProduct end up here. HandleException throws for known
                // reasons; for any other reason it returns normally, and the generic
                // ParameterServiceException below is thrown instead.
                Tracer.TraceBusinessTask("Product connection detected - NOK");
                this.HandleException(error);
                throw new ParameterServiceException("Unexpected error", error);
            }
            finally
            {
                proxy.Close();
            }
        }

        /// <summary>
        /// Gets the parameter reader.
        /// </summary>
        /// <param name="product">The product. </param>
        /// <returns>The parameter reader. </returns>
        public IParameterReader GetParameterReader(IProduct product)
        {
            // No proxy is opened here; the reader receives the same factories and broadcast
            // handler and opens its own connections.
            return new ParameterReader(product, this.productServiceProxyFactory, this.parameterBuilderFactory, this.broadcastHandler);
        }

        /// <summary>
        /// Writes the parameters.
        /// </summary>
        /// <param name="product">The product.</param>
        /// <param name="parameters">The parameters. </param>
        public void WriteParameters(IProduct product, IEnumerable<IParameter> parameters)
        {
            var proxy = this.productServiceProxyFactory.Create();
            // Starts as true so that Enable is not called if Disable itself throws. Enable runs in
            // finally only when Disable returned false.
            var messageBroadCasterIsEnabled = true;
            try
            {
                messageBroadCasterIsEnabled = this.broadcastHandler.Disable(product);
                // The sequence is materialized once because the private overload enumerates it
                // several times.
                this.WriteParameters(proxy, parameters.ToList());
            }
            catch (ProductServiceProxyException error)
            {
                // Uses the same reason-to-exception mapping as GetSelectedProduct.
                this.HandleException(error);
                throw new ParameterServiceException("Unexpected error", error);
            }
            finally
            {
                if (!messageBroadCasterIsEnabled) this.broadcastHandler.Enable();
                proxy.Close();
            }
        }

        /// <summary>
        /// Handles the exception.
        /// </summary>
        /// <param name="error">The error.</param>
        /// <exception cref="NoProductSelectedException">NoProductSelectedException
        /// 	<para>Thrown when there is no product selected. </para>
        /// 	</exception>
        /// 	<exception cref="NoProductConnectedException">NoProductConnectedException
        /// 	<para>Thrown when there is no product connected. </para>
        /// 	</exception>
        internal void HandleException(ProductServiceProxyException error)
        {
            // ConnectedProductNotResponding and SelectedProductNotAvailable are reported as
            // NoProductSelectedException, alongside NoProductSelected. The three not-connected
            // reasons give NoProductConnectedException. Four other reasons each have their own
            // exception. Any other reason falls to default, the method returns without throwing,
            // and callers must throw themselves.
            switch (error.Reason)
            {
                case ProductServiceProxyExceptionReason.NoProductSelected:
                    throw new NoProductSelectedException("Product not selected", error);
                case ProductServiceProxyExceptionReason.ConnectedProductNotResponding:
                    throw new NoProductSelectedException("Product not selected", error);
                case ProductServiceProxyExceptionReason.SelectedProductNotAvailable:
                    throw new NoProductSelectedException("Product not selected", error);
                case ProductServiceProxyExceptionReason.ProductNotAvailable:
                    throw new NoProductConnectedException("Product not connected", error);
                case ProductServiceProxyExceptionReason.SelectedProductNotConnected:
                    throw new NoProductConnectedException("Product not connected", error);
                case ProductServiceProxyExceptionReason.NoConnectedProduct:
                    throw new NoProductConnectedException("Product not connected", error);
                case ProductServiceProxyExceptionReason.FailedToWriteParameter:
                    throw new FailedToWriteParametersException("Failed to write parameters", error);
                case ProductServiceProxyExceptionReason.ESWMReportParameterChangeFailed:
                    throw new ReportParameterChangesException("Failed to report parameter changes", error);
                case ProductServiceProxyExceptionReason.FailedToWriteTea2OdometerValue:
                    throw new FailedToWriteTea2OdometerValueException("Failed to write Tea2 Odometer Value", error);
                case ProductServiceProxyExceptionReason.NotAuthorizedToWriteParameters:
                    throw new NotAuthorizedToWriteParametersException("The user is not authorized to update parameters", error);
                default:
                    break;
            }
        }

        /// <summary>
        /// Reset all updated parameters.
        /// </summary>
        /// <param name="parameters">The parameters.</param>
        public void ResetUpdatedParameters(IEnumerable<IParameter> parameters)
        {
            // Null is rejected; an empty sequence is a no-op.
            if (parameters == null)
            {
                throw new ArgumentNullException("parameters cannot be null");
            }

            // ResetOriginalLowLevelData is called on every parameter over a list copy, so the
            // input is enumerated once.
            parameters.ToList().ForEach(p => p.ResetOriginalLowLevelData());
        }

        /// <summary>
        /// Get captions for parameters defined by codes.
        /// </summary>
        /// <param name="parameterCodes">The list of parameter code which captions we need.</param>
        /// <returns>Captions for parameters defined by codes as list of key-value pairs, where key is parameter code, value is caption.</returns>
        public IEnumerable<KeyValuePair<string, string>> GetParameterCaptions(IEnumerable<string> parameterCodes)
        {
            Tracer.TraceVerboseEntered();
            var proxy = this.productServiceProxyFactory.Create();
            try
            {
                // Each returned caption becomes a code/caption pair. Proxy exceptions are not
                // mapped here: they propagate unchanged while finally still closes the proxy.
                var parameterCaptions = proxy.GetParameterCaptions(parameterCodes).ParameterCaptions
                    .Select(caption => new KeyValuePair<string, string>(caption.Code, caption.Caption));
            Tracer.TraceVerboseLeaving();

                return parameterCaptions;
            }
            finally
            {
                proxy.Close();
            }
        }

        /// <summary>
        /// Writes the parameters.
        /// </summary>
        /// <param name="proxy">The proxy.</param>
        /// <param name="parameters">The parameters.</param>
        private void WriteParameters(IProductServiceProxy proxy, IList<IParameter> parameters)
        {
            Tracer.TraceVerboseEntered();
            // Each parameter is sent as its code together with its current low-level data.
            var containers = parameters.Select(
                parameter => new ParameterContainer { Code = parameter.Code, Value = parameter.CurrentLowLevelData }).ToList();
            // UseKeyOffOnReset is true only when every parameter is Tea2Plus; one parameter of any
            // other architecture makes it false.
            var task = new WriteProductParametersTask
                           {
                               Parameters = containers, 
                               UseKeyOffOnReset =
                                   parameters.All(p => p.ElectricalArchitecture == ParameterElectricalArchitecture.Tea2Plus)
                           };

            // If this call throws, no IsWritingSuccessful flag is changed.
            WriteProductParametersResponse response = proxy.WriteParameters(task);
            // All parameters are first marked successful, and those with an error result are
            // flipped afterwards.
            foreach (var parameter in parameters)
            {
                parameter.IsWritingSuccessful = true;
            }

            // A null response or null Results leaves every parameter marked successful. Example:
            // with parameters A, B and C and an error result only for B, A and C stay true and B
            // becomes false.
            if (response != null && response.Results != null)
            {
                foreach (var parameterresult in response.Results.Where(x => x.Error != null).ToList())
                {
                    // The result is matched by code to the first parameter carrying that code.
                    parameters.FirstOrDefault(x => x.Code == parameterresult.Code).IsWritingSuccessful = false;
                }
            }
            Tracer.TraceVerboseLeaving();
        }

        #endregion
    }
}
