namespace SeldeVan.Baf.Utility.Proxies.SessionDataService {
    /// <summary>
    /// A framework-facing client object that inherits ClientBase for the service interface used to call the service.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SessionDataServiceClient : System.ServiceModel.ClientBase<SeldeVan.Baf.Utility.Proxies.SessionDataService.ISessionDataService>, SeldeVan.Baf.Utility.Proxies.SessionDataService.ISessionDataService {
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceClient" /> class.
        /// </summary>
        public SessionDataServiceClient() {
        }
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceClient" /> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        public SessionDataServiceClient(string endpointConfigurationName) : 
                base(endpointConfigurationName) {
        }
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceClient" /> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public SessionDataServiceClient(string endpointConfigurationName, string remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceClient" /> class.
        /// </summary>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public SessionDataServiceClient(string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(endpointConfigurationName, remoteAddress) {
        }
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceClient" /> class.
        /// </summary>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public SessionDataServiceClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
        /// <summary>
        /// Clears the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public SeldeVan.Baf.Utility.Proxies.SessionDataService.ClearResponse Clear(SeldeVan.Baf.Utility.Proxies.SessionDataService.ClearRequest request) {
            return base.Channel.Clear(request);
        }

        /// <summary>
        /// Adds the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public SeldeVan.Baf.Utility.Proxies.SessionDataService.AddResponse Add(SeldeVan.Baf.Utility.Proxies.SessionDataService.AddRequest request) {
            return base.Channel.Add(request);
        }

        /// <summary>
        /// Gets the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public SeldeVan.Baf.Utility.Proxies.SessionDataService.GetResponse Get(SeldeVan.Baf.Utility.Proxies.SessionDataService.GetRequest request) {
            return base.Channel.Get(request);
        }
    }
    /// <summary>
    /// A framework-facing client object that inherits DuplexClientBase
    /// for the service interface used to call the service.
    /// </summary>
    [System.Diagnostics.DebuggerStepThrough()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.ServiceModel", "3.0.0.0")]
    public class SessionDataServiceExtendedClient : System.ServiceModel.DuplexClientBase<SeldeVan.Baf.Utility.Proxies.SessionDataService.ISessionDataServiceExtended>, SeldeVan.Baf.Utility.Proxies.SessionDataService.ISessionDataServiceExtended {
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceExtendedClient" /> class.
        /// </summary>
        /// <param name="callbackInstance">The callback instance.</param>
        public SessionDataServiceExtendedClient(System.ServiceModel.InstanceContext callbackInstance) : 
                base(callbackInstance) {
        }
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceExtendedClient" /> class.
        /// </summary>
        /// <param name="callbackInstance">The callback instance.</param>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        public SessionDataServiceExtendedClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName) : 
                base(callbackInstance, endpointConfigurationName) {
        }
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceExtendedClient" /> class.
        /// </summary>
        /// <param name="callbackInstance">The callback instance.</param>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public SessionDataServiceExtendedClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, string remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceExtendedClient" /> class.
        /// </summary>
        /// <param name="callbackInstance">The callback instance.</param>
        /// <param name="endpointConfigurationName">Name of the endpoint configuration.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public SessionDataServiceExtendedClient(System.ServiceModel.InstanceContext callbackInstance, string endpointConfigurationName, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, endpointConfigurationName, remoteAddress) {
        }
    /// <summary>
        /// Initializes a new instance of the <see cref="SessionDataServiceExtendedClient" /> class.
        /// </summary>
        /// <param name="callbackInstance">The callback instance.</param>
        /// <param name="binding">The binding.</param>
        /// <param name="remoteAddress">The remote address.</param>
        public SessionDataServiceExtendedClient(System.ServiceModel.InstanceContext callbackInstance, System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(callbackInstance, binding, remoteAddress) {
        }
        /// <summary>
        /// Clears the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public SeldeVan.Baf.Utility.Proxies.SessionDataService.ClearResponse Clear(SeldeVan.Baf.Utility.Proxies.SessionDataService.ClearRequest request) {
            return base.Channel.Clear(request);
        }

        /// <summary>
        /// Adds the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public SeldeVan.Baf.Utility.Proxies.SessionDataService.AddResponse Add(SeldeVan.Baf.Utility.Proxies.SessionDataService.AddRequest request) {
            return base.Channel.Add(request);
        }

        /// <summary>
        /// Gets the specified request.
        /// </summary>
        /// <param name="request">The request.</param>
        public SeldeVan.Baf.Utility.Proxies.SessionDataService.GetResponse Get(SeldeVan.Baf.Utility.Proxies.SessionDataService.GetRequest request) {
            return base.Channel.Get(request);
        }

        /// <summary>
        /// Subscribes this instance.
        /// </summary>
        public bool Subscribe() {
            return base.Channel.Subscribe();
        }

        /// <summary>
        /// Unsubscribes this instance.
        /// </summary>
        public bool Unsubscribe() {
            return base.Channel.Unsubscribe();
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("svcutil", "3.0.4506.2152")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://SeldeVan/Baf/SessionDataService")]
    public class ClearResponse {
        
        private Error errorField;


        /// <summary>
        /// Gets or sets the error.
        /// </summary>
        /// <value>
        /// The error.
        /// </value>
        [System.Xml.Serialization.XmlElementAttribute(Order=0)]
        public SeldeVan.Baf.Utility.Proxies.SessionDataService.Error Error {
            get {
                return this.errorField;
            }
            set {
                this.errorField = value;
            }
        }
    }
}
