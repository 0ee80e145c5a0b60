/*
 * Switches product broadcasting on or off through the product service, creating a new proxy for
 * every request. Enable always asks for broadcasting on. Disable asks for broadcasting off only
 * when the product has a mixed electrical architecture. Both routes share one helper that
 * tolerates a failed state change.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter
{
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.ParameterProgramming.Ui.Proxies.ProductService;
    
    internal class BroadcastHandler : IBroadcastHandler
    {
        private readonly IProductServiceProxyFactory productServiceProxyFactory;
        
        public BroadcastHandler(IProductServiceProxyFactory productServiceProxyFactory)
        {
            this.productServiceProxyFactory = productServiceProxyFactory;
        }

        public void Enable()
        {
            Tracer.TraceVerboseEntered();
            this.SetBroadcastState(true);
            Tracer.TraceVerboseLeaving();
        }
        
        /// <summary>
        /// Returns true without contacting the service for any non-mixed product. For a mixed
        /// product it sends the off request and returns false.
        /// </summary>
        public bool Disable(IProduct product)
        {
            Tracer.TraceVerboseEntered();
            
            var disableSent = true;
                
            if (product.ElectricalArchitecture == ProductElectricalArchitecture.Mixed)
            {
                disableSent = false;
                this.SetBroadcastState(false);
            }

            Tracer.TraceVerboseLeaving();

            return disableSent;
        }
        
        /// <summary>
        /// A proxy exception whose reason is FailedToSetBroadcastState is traced and swallowed, so
        /// callers carry on. Proxy exceptions with any other reason are rethrown unchanged.
        /// </summary>
        private void SetBroadcastState(bool enable)
        {
            try
            {
                this.productServiceProxyFactory.Create().SetBroadcastState(enable);
            }
            catch (ProductServiceProxyException ex)
            {
                if (ex.Reason == ProductServiceProxyExceptionReason.FailedToSetBroadcastState)
                {
                    Tracer.TraceVerbose("Could not set broadcast state, reason:{0}", ex.Reason);
                }
                else
                {
                    throw;
                }
            }
        }
    }
}
