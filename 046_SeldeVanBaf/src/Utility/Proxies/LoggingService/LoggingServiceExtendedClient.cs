namespace SeldeVan.Baf.Utility.Proxies.LoggingService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class LoggingServiceExtendedClient : ClientBase<ILoggingServiceExtended>, ILoggingServiceExtended
    {
        public LoggingServiceExtendedClient()
        {
        }

        public LoggingServiceExtendedClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public LoggingServiceExtendedClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public LoggingServiceExtendedClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public LoggingServiceExtendedClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public LogEntryResponse Write(LogEntryRequest logEntryRequest)
        {
            return base.Channel.Write(logEntryRequest);
        }
    }
}
