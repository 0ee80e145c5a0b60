/*
 * Holds one in-flight callback request: its reference id, the callback object, the immediate
 * response, and the service wrapper that stays open for it.
 */
namespace SeldeVan.TechTool.BusinessOrchestrator.Proxies
{
    public class AsynchronousRequest<TService, TCallback, TResponse>
    {
        public string RequestReferenceId { get; set; }

        public TCallback CallbackInstance { get; set; }

        public TResponse Response { get; set; }

        public ServiceWrapper.IServiceWrapperWithCallback<TService, TCallback> ServiceWrapper { get; set; }
    }
}
