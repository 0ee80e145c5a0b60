namespace SeldeVan.Waf.ApciDbUpdate.Core.Common
{
    /// <summary>
    /// Denotes the binding used to reach a service.
    /// </summary>
    public enum BindingType
    {
        /// <summary>
        /// The basic HTTP binding
        /// </summary>
        BasicHttp = 0,

        /// <summary>
        /// The named pipe binding
        /// </summary>
        NamedPipe = 1,

        /// <summary>
        /// The WS dual HTTP binding
        /// </summary>
        WSDualHttp = 2,

        /// <summary>
        /// The secure named pipe binding with a high timeout
        /// </summary>
        NamedPipeSecureHighTimeout = 3,

        /// <summary>
        /// The service wrapper
        /// </summary>
        ServiceWrapprer = 4
    }
}
