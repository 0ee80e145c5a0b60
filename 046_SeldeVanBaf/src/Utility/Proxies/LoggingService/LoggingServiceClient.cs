namespace SeldeVan.Baf.Utility.Proxies.LoggingService
{
    using System.CodeDom.Compiler;
    using System.Diagnostics;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    [DebuggerStepThrough]
    [GeneratedCode("System.ServiceModel", "3.0.0.0")]
    public class LoggingServiceClient : ClientBase<ILoggingService>, ILoggingService
    {
        public LoggingServiceClient()
        {
        }

        public LoggingServiceClient(string endpointConfigurationName)
            : base(endpointConfigurationName)
        {
        }

        public LoggingServiceClient(string endpointConfigurationName, string remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public LoggingServiceClient(string endpointConfigurationName, EndpointAddress remoteAddress)
            : base(endpointConfigurationName, remoteAddress)
        {
        }

        public LoggingServiceClient(Binding binding, EndpointAddress remoteAddress)
            : base(binding, remoteAddress)
        {
        }

        public LogEntryResponse Write(LogEntryRequest logEntryRequest)
        {
            return base.Channel.Write(logEntryRequest);
        }
    }
}
