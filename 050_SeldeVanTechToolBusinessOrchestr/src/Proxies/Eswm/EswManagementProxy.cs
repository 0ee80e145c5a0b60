/*
 * Sends a product's ECU lock state to an ESW management service. UpdateProductEcuLock checks the
 * product, builds a request that groups the product's logical nodes by lock date, and sends it
 * through a disposable wrapper from the inherited ServiceWrapperFactory. ValidateResponse then
 * turns a null or error response into a ProxyResponseWithErrorException. The inherited AutoMapper
 * instance maps the product to the service's Product type and service errors to TechToolException.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using AutoMapper;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Exceptions;
using SeldeVan.TechTool.BusinessOrchestrator.Model.Factories;
using SeldeVan.TechTool.ServiceWrapper;
using SeldeVan.Waf.EswManagement.Services;

namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies.Eswm
{
    using Model = SeldeVan.TechTool.BusinessOrchestrator.Model.Entities;

    public class EswManagementProxy : ProxyBase, IEswManagementProxy
    {
        /// <summary>
        /// Passed as the proxy name to every exception that ValidateResponse throws.
        /// </summary>
        internal const string ProxyName = "ESW Management Proxy";
        private readonly IEswManagementFactory eswManagementFactory;

        public EswManagementProxy(IServiceWrapperFactory serviceWrapperFactory, IEswManagementFactory eswManagementFactory, IMapper mapper) : base(serviceWrapperFactory, mapper)
        {
            this.eswManagementFactory = eswManagementFactory;
        }

        #region IEswManagementProxy

        /// <summary>
        /// Service failures reach the caller as ProxyResponseWithErrorException from
        /// ValidateResponse, not as a return value.
        /// </summary>
        public void UpdateProductEcuLock(Model.Product product)
        {
            Tracer.TraceVerboseEntered();

            if (product == null)
            {
                throw new ArgumentNullException("product");
            }

            Tracer.TraceInformation("Reporting ECU Lock Information to ESWM");
            var request = CreateUpdateProductEcuLockRequest(product);
            ExecuteUpdateProductEcuLock(request);

            Tracer.TraceVerboseLeaving();
        }

        #endregion IEswManagementProxy

        #region Private/Internal Methods

        internal UpdateLockedNodesInformationRequest CreateUpdateProductEcuLockRequest(Model.Product product)
        {
            // Stays null when the product has a null or empty node list, so the request then
            // carries a null list rather than an empty one.
            List<SoftwareLockNodeInformation> lockedNodeInformation = null;
            if (product.LogicalNodes != null && product.LogicalNodes.Any())
            {
                // Nodes without lock information are skipped and the rest are grouped by lock
                // date. Each group takes ClientId and LockStatus from its first node, so all nodes
                // in a group are reported with that node's values. For example, locked nodes dated
                // D1, D1 and D2 give two entries: one holding two nodes and one holding a single
                // node.
                lockedNodeInformation =
                    (from ln in product.LogicalNodes ?? new List<Model.LogicalNode>(0)
                        where ln.VcsNode.LockInformation != null
                        group ln by ln.VcsNode.LockInformation.Date into g
                        let first = g.First()
                        let lockInformation = first.VcsNode.LockInformation
                        select new
                        {
                            g,
                            lockInformation
                        }
                        into a
                        select
                        new
                        {
                            a.lockInformation.Date,
                            a.lockInformation.ClientId,
                            a.lockInformation.LockStatus,
                            nodes = a.g.ToList()
                        }
                            into ln
                            select
                            eswManagementFactory.CreateSoftwareLockNodeInformation(
                                logicalNodes: ln.nodes,
                                lockStatus: ln.LockStatus,
                                date: ln.Date,
                                clientId: ln.ClientId)).ToList();
            }

            // The product is mapped in full, whether or not any lock entries were built.
            return new UpdateLockedNodesInformationRequest()
            {
                LockedNodeInformationList = lockedNodeInformation,
                Product = Mapper.Map<Model.Product, Product>(product)
            };
        }

        internal UpdateLockedNodesInformationResponse ExecuteUpdateProductEcuLock(UpdateLockedNodesInformationRequest request)
        {
            Tracer.TraceVerboseEntered();

            // The using block disposes the wrapper on every exit, including when ValidateResponse
            // throws.
            using (var serviceWrapper = ServiceWrapperFactory.GetServiceWrapper<IESWManagementExtended>())
            {
                var result = serviceWrapper.Request<UpdateLockedNodesInformationResponse>(s => s.UpdateLockedNodesInformation(request));
                ValidateResponse(result);

                // The leaving trace is written only when validation passes.
                Tracer.TraceVerboseLeaving();
                return result;
            }
        }

        /// <summary>
        /// A null response raises an exception with a fixed message and no inner error. A response
        /// with Error set raises one carrying that error mapped to TechToolException. Any other
        /// response returns without action.
        /// </summary>
        internal void ValidateResponse(Response response)
        {
            if (response == null)
            {
                throw new ProxyResponseWithErrorException(ProxyName, "Response is null", null);
            }
            if (response.Error != null)
            {
                throw new ProxyResponseWithErrorException(ProxyName, Mapper.Map<Error, TechToolException>(response.Error));
            }
        }

        #endregion Private/Internal Methods
    }
}
