/*
 * Runs calls against a WCF service contract over one cached client channel, which is rebuilt
 * whenever it is missing or not in the Opened state. Each new channel gets a binding chosen by
 * name, a channel factory from the injected IChannelFactoryFactory, an extension carrying the
 * calling assembly's name, the send timeout as its operation timeout, and fault forwarding to the
 * Faulted event. The channel and factory fields are shared by Execute, CloseChannel and Dispose.
 * Closing falls back to Abort when Close fails or times out.
 */
namespace SeldeVan.TechTool.ServiceWrapper.Communication
{
    using System;
    using System.Diagnostics;
    using System.Linq;
    using System.ServiceModel;
    using System.ServiceModel.Channels;

    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Common;

    public class WcfGateway<TService> : IGateway<TService>, IDisposable
    {
        #region Static Fields
        /// <summary>
        /// Name of the assembly that holds this gateway; GetCallerName uses it to tell wrapper
        /// frames apart from caller frames.
        /// </summary>
        private static readonly string LocalAssemblyName;
        #endregion

        #region Fields
        private readonly IChannelFactoryFactory<TService> channelFactoryFactory;

        /// <summary>
        /// Replaced each time a new channel is built; the Faulted handler is attached to each new
        /// factory.
        /// </summary>
        private IChannelFactory<TService> channelFactory;

        private IClientChannel clientChannel;

        private bool isDisposed;
        #endregion

        #region Constructors
        /// <summary>
        /// Initializes the <see cref="WcfGateway{TService}"/> class.
        /// </summary>
        static WcfGateway()
        {
            LocalAssemblyName = typeof(WcfGateway<>).Assembly.GetName().Name;
        }

        public WcfGateway(IChannelFactoryFactory<TService> channelFactoryFactory)
        {
            if (channelFactoryFactory == null)
            {
                throw new ArgumentNullException("channelFactoryFactory");
            }

            this.channelFactoryFactory = channelFactoryFactory;
        }
        #endregion

        #region Public Events
        /// <summary>
        /// Raised with this gateway as sender when the current channel factory or client channel
        /// faults.
        /// </summary>
        public event EventHandler Faulted;
        #endregion

        #region Public Methods and Operators
        public void Execute(Action<TService> action, object callback, string bindingName, string bindingConfigurationName, TimeSpan sendTimeout, string url)
        {
            if (this.isDisposed)
            {
                throw new ObjectDisposedException(this.GetType().FullName);
            }

            // An Opened channel is reused, so the binding, callback, timeout and url arguments
            // only take effect when a new channel is built.
            if (this.clientChannel == null || this.clientChannel.State != CommunicationState.Opened)
            {
                // Releases the previous channel and factory if they have left the Opened state,
                // before new ones replace the fields.
                this.CloseChannel();

                string callerName = this.GetCallerName();
                Binding binding = this.CreateBinding(bindingName, bindingConfigurationName);

                this.channelFactory = this.channelFactoryFactory.Create(callback, binding);
                this.channelFactory.Faulted += this.ChannelOnFaulted;                


                // The returned proxy is cast to IClientChannel, so the extension, timeout and Open
                // calls can be made on it.
                this.clientChannel = (IClientChannel)this.channelFactory.CreateChannel(new EndpointAddress(url));

                // Attaches the calling assembly's name to the new channel as an extension.
                this.clientChannel.Extensions.Add(new ClientServiceIdExtension(callerName));
                this.clientChannel.OperationTimeout = sendTimeout;

                this.clientChannel.Faulted += this.ChannelOnFaulted;


                this.clientChannel.Open();
            }

            action((TService)this.clientChannel);

            // With no callback, CloseChannel runs after the call; it releases only objects that
            // have left the Opened state, so an Opened channel stays cached for the next call.
            if (callback == null)
            {
                this.CloseChannel();
            }

        }

        public TResult Execute<TResult>(Func<TService, TResult> func, object callback, string bindingName, string bindingConfigurationName, TimeSpan sendTimeout, string url)
        {
            TResult result = default(TResult);

            // The lambda captures the result; if the call throws, the exception propagates and no
            // result is returned.
            this.Execute((s) => { result = func(s); }, callback, bindingName, bindingConfigurationName, sendTimeout, url);

            return result;
        }
        #endregion

        #region IDisposable

        public void Dispose()
        {
            this.Dispose(true);
            GC.SuppressFinalize(this);
        }

        ~WcfGateway()
        {
            this.Dispose(false);
        }
        #endregion

        #region Protected Methods

        protected virtual void ChannelOnFaulted(object sender, EventArgs eventArgs)
        {
            this.RaiseFaulted();
        }

        protected virtual void RaiseFaulted()
        {
            // Copies the delegate to a local, so an unsubscribe between the null check and the
            // call cannot null it.
            EventHandler handler = this.Faulted;

            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Acts only on a channel that is not Opened, and on a factory that is not Opened or whose
        /// channel was released. The fault handler is unhooked first, so a discarded channel or
        /// factory no longer raises Faulted; both are closed with abort fallback.
        /// </summary>
        protected virtual void CloseChannel()
        {
            if (this.clientChannel != null && this.clientChannel.State != CommunicationState.Opened)
            {
                this.clientChannel.Faulted -= this.ChannelOnFaulted;

                this.CloseCommunicationObject(this.clientChannel);
                this.clientChannel = null;
            }

            if (this.channelFactory != null && (this.channelFactory.State != CommunicationState.Opened || this.clientChannel == null))
            {
                this.channelFactory.Faulted -= this.ChannelOnFaulted;

                this.CloseCommunicationObject(this.channelFactory);
                this.channelFactory = null;
            }
        }

        protected virtual string GetCallerName()
        {

            // Example: with outermost-to-innermost frames App, Client and this assembly, the
            // reverse walk remembers "App", then "Client", reaches this assembly and returns
            // "Client".
            StackFrame[] frames = new StackTrace().GetFrames();

            if (frames == null || !frames.Any())
            {
                return "Unknown Caller";
            }

            string callerAssemblyName = string.Empty;

            // Walks from the outermost frame inward and skips frames without a declaring type; if
            // the first typed frame is already local, an empty name is returned.
            for (int i = frames.Length - 1; i >= 0; i--)
            {
                Type declaringType = frames[i].GetMethod().DeclaringType;

                if (declaringType != null)
                {
                    string assemblyName = declaringType.Assembly.GetName().Name;

                    if (assemblyName == LocalAssemblyName)
                    {
                        return callerAssemblyName;
                    }

                    callerAssemblyName = assemblyName;
                }
            }

            return "Unknown Caller";
        }

        /// <summary>
        /// Closes within the timeout, which defaults to 10 seconds. Communication and timeout
        /// failures are traced and the object is aborted; any other exception aborts and is then
        /// rethrown.
        /// </summary>
        private void CloseCommunicationObject(ICommunicationObject communicationObject, double timeoutInSeconds = 10)
        {
            try
            {
                communicationObject.Close(TimeSpan.FromSeconds(timeoutInSeconds));
            }
            catch (CommunicationException communicationException)
            {
                Tracer.TraceWarning(communicationException);

                communicationObject.Abort();
            }
            catch (TimeoutException timeoutException)
            {
                Tracer.TraceWarning(
                    timeoutException,
                    "Timeout while trying to close the CommunicationObject. The CommunicationObject will be aborted.");

                communicationObject.Abort();
            }
            catch (Exception)
            {
                communicationObject.Abort();
                throw;
            }
        }

        protected virtual Binding CreateBinding(string bindingName, string bindingConfigurationName)
        {
            // Matches WCF configuration element names exactly and case-sensitively; any other name
            // throws ArgumentOutOfRangeException.
            switch (bindingName)
            {
                case "basicHttpBinding":
                    return CreateBinding<BasicHttpBinding>(bindingConfigurationName);
                case "netNamedPipeBinding":
                    return CreateBinding<NetNamedPipeBinding>(bindingConfigurationName);
                case "netTcpBinding":
                    return CreateBinding<NetTcpBinding>(bindingConfigurationName);
                case "wsDualHttpBinding":
                    return CreateBinding<WSDualHttpBinding>(bindingConfigurationName);
                case "webHttpBinding":
                    return CreateBinding<WebHttpBinding>(bindingConfigurationName);
                default:
                    throw new ArgumentOutOfRangeException(string.Format("bindingType: '{0}'", bindingName));
            }
        }

        private static TBinding CreateBinding<TBinding>(string bindingConfigurationName) where TBinding : Binding, new()
        {
            if (string.IsNullOrWhiteSpace(bindingConfigurationName))
            {
                return new TBinding();
            }

            // Calls the binding's constructor that takes a configuration name, so that binding
            // section in the application configuration supplies its settings.
            return (TBinding)Activator.CreateInstance(typeof(TBinding), bindingConfigurationName);
        }

        protected virtual void Dispose(bool isDisposing)
        {
            // The stopwatch covers the whole call, including the early return, and the finally
            // block always traces the elapsed milliseconds.
            var watch = new Stopwatch();
            watch.Start();

            try
            {
                // An already disposed gateway and the finalizer path do nothing, so managed
                // channel objects are only touched during explicit disposal.
                if (this.isDisposed || !isDisposing)
                {
                    return;
                }

                if (this.clientChannel != null)
                {
                    this.clientChannel.Faulted -= this.ChannelOnFaulted;

                    // The client channel is closed before its factory.
                    this.CloseCommunicationObject(this.clientChannel, 10);
                    this.clientChannel = null;
                }

                if (this.channelFactory != null)
                {

                    this.channelFactory.Faulted -= this.ChannelOnFaulted;

                    this.CloseCommunicationObject(this.channelFactory, 10);
                    this.channelFactory = null;
                }

                // Set only after both closes have finished; if a close rethrows, the flag stays
                // false and a later Dispose retries whatever is still set.
                this.isDisposed = true;
            }
            catch (Exception exception)
            {
                Tracer.TraceException(exception);
                throw;
            }
            finally
            {
                watch.Stop();
                Tracer.TraceVerbose("Time to close '{0}' ms.", watch.ElapsedMilliseconds);

            }
        }
        #endregion
    }
}
