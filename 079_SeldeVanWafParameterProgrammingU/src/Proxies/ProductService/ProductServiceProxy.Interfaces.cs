/*
 * Wraps calls to the product service. These cover cached product information and product id, and
 * unit conversion singly or in batches. They also cover results, broadcast state, reading and
 * writing parameters, metadata, per-node parameters, parameter codes by group or by Tea2 filter
 * id, and captions. Reading comes in a form returning the parameter response and an Async form
 * returning a TaskResponse. Close ends the proxy, and a factory creates it.
 */
using System;
using System.Collections.Generic;
using SeldeVan.Waf.Services.Common;
using SeldeVan.Waf.ProductService.Services.SystemTasks;
using SeldeVan.Waf.ProductService.Services.DataTasks;
using SeldeVan.Waf.ProductService.Services;

namespace SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService
{
    internal interface IProductServiceProxy
    {
        GetCachedProductInformationResponse GetProduct(GetCachedProductInformationTask task);
        IEnumerable<ConvertUnitResponse> ConvertUnit(IEnumerable<ConvertUnitTask> tasks);
        ConvertUnitResponse ConvertUnit(ConvertUnitTask task);
        GetResultResponse GetResult(GetResultTask task);
        void SetBroadcastState(bool enable);
        /// <summary>
        /// The caller supplies the request id, which CancelRequest also takes, so this read or the
        /// Async one can be cancelled by that id.
        /// </summary>
        ReadProductParametersResponse ReadParameters(Guid requestId, ReadProductParametersTask task);
        TaskResponse ReadParametersAsync(Guid requestId, ReadProductParametersTask task);
        GetProductParametersMetadataResponse ReadParametersMetadata(GetProductParametersMetadataTask task);
        IEnumerable<SeldeVan.Waf.ProductService.Services.Parameter> ReadNodeParameters(NodeId nodeId);
        WriteProductParametersResponse WriteParameters(WriteProductParametersTask task);
        void CancelRequest(Guid requestId);
        void Close();
        IEnumerable<string> GetParametersInGroup(string groupFilter);
        IEnumerable<string> GetParametersByTea2FilterId(int filterId);
        GetParameterCaptionsResponse GetParameterCaptions(IEnumerable<string> parameterCodes);
        GetProductIdResponse GetProductId(GetProductIdTask task);
    }

    internal interface IProductServiceProxyFactory
    {
        IProductServiceProxy Create();
    }
}
