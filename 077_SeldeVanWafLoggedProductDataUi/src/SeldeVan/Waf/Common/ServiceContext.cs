/*
 * Adds a service-identity header to WCF messages in both directions, and on each side records
 * whether the peer's header checks out. On the client, BeforeSendRequest takes the id from a
 * ClientServiceIdExtension on the channel and sends a ServiceContext whose SecurityInformation
 * holds that id, the time and a SHA-256 hash of both. AfterReceiveReply recomputes that hash and
 * stores the outcome as a ReplyServiceAuthenticatedExtension on the channel. The service side
 * mirrors this, keeping a RequestServiceAuthenticatedExtension on the instance context and
 * building reply headers from MyServiceIdExtension. ServiceContextBehavior installs one inspector
 * per endpoint, and the extension element makes that behavior available to configuration.
 */
using System;
using System.Linq;

namespace SeldeVan.Waf.Common
{
    #region MyServiceIdExtension

    /// <summary>
    /// Concrete id holder for the service side. BeforeSendReply looks for this exact type on the
    /// instance context to learn which service id to put in reply headers. Without one, the service
    /// sends replies with no header.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The MessageHeader instance should not be disposed as the data inside should still be usable afterwards")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "The MyServiceIdExtension instances are instantiated by serializing and should not be assigned to any variable")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class MyServiceIdExtension : ServiceIdExtension
    {
        public MyServiceIdExtension(string serviceId)
            : base(serviceId)
        {
        }
    }
    
    #endregion

    #region ServiceIdExtension

    /// <summary>
    /// Base for extensions that only carry data on an InstanceContext. It stores a service id fixed
    /// at construction and exposes it read-only.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "The ServiceIdExtension instances are instantiated by serializing and should not be assigned to any variable")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal abstract class ServiceIdExtension : System.ServiceModel.IExtension<System.ServiceModel.InstanceContext>
    {
        #region Instance fields

        private string serviceId;

        #endregion

        #region Instance properties

        [System.Reflection.Obfuscation(Exclude = false)]
        internal string ServiceId { get { return this.serviceId; } }

        #endregion

        public ServiceIdExtension(string serviceId)
        {
            this.serviceId = serviceId;
        }

        #region IExtension<InstanceContext> Members

        /// <summary>
        /// Both hooks are empty because the extension is read through the owner's Extensions
        /// collection and keeps no reference to the owner.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public void Attach(System.ServiceModel.InstanceContext owner)
        {
            // We don't need to do anything here.
        }

        [System.Reflection.Obfuscation(Exclude = true)]
        public void Detach(System.ServiceModel.InstanceContext owner)
        {
            // We don't need to do anything here.
        }

        #endregion
    }

    #endregion

    #region ClientServiceIdExtension

    /// <summary>
    /// Client-side counterpart, attached to a channel rather than an InstanceContext.
    /// BeforeSendRequest takes the id for outgoing request headers from the first one it finds that
    /// is not a ReplyServiceAuthenticatedExtension.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "The ClientServiceIdExtension instances are instantiated outside the current assembly")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class ClientServiceIdExtension : System.ServiceModel.IExtension<System.ServiceModel.IContextChannel>
    {
        #region Instance fields

        private string serviceId;

        #endregion

        #region Instance properties

        public string ServiceId { get { return this.serviceId; } }

        #endregion

        public ClientServiceIdExtension(string serviceId)
        {
            this.serviceId = serviceId;
        }

        #region IExtension<IContextChannel> Members

        /// <summary>
        /// Empty for the same reason as the InstanceContext version: only the data is used.
        /// </summary>
        [System.Reflection.Obfuscation(Exclude = true)]
        public void Attach(System.ServiceModel.IContextChannel owner)
        {
            // We don't need to do anything here.
        }

        [System.Reflection.Obfuscation(Exclude = true)]
        public void Detach(System.ServiceModel.IContextChannel owner)
        {
            // We don't need to do anything here.
        }

        #endregion
    }
    #endregion

    #region RequestServiceAuthenticatedExtension

    /// <summary>
    /// Per-request result that AfterReceiveRequest stores on the service's InstanceContext. It
    /// holds the id from the incoming header, or null when there was none, and whether the received
    /// password matched the recomputed hash. It derives from ServiceIdExtension but not from
    /// MyServiceIdExtension, so BeforeSendReply's lookup never picks it up.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "The RequestServiceAuthenticatedExtension instances are instantiated by serializing and should not be assigned to any variable")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class RequestServiceAuthenticatedExtension : ServiceIdExtension
    {
        #region Instance fields

        private bool authenticated;

        #endregion

        #region Instance properties

        [System.Reflection.Obfuscation(Exclude = false)]
        internal bool Authenticated { get { return this.authenticated; } }

        #endregion

        public RequestServiceAuthenticatedExtension(string serviceId, bool authenticated)
            : base(serviceId)
        {
            this.authenticated = authenticated;
        }
    }

    #endregion

    #region ReplyServiceAuthenticatedExtension

    /// <summary>
    /// Client-side result that AfterReceiveReply stores on the channel. Because it derives from
    /// ClientServiceIdExtension, a lookup for that base type also returns it, which is why
    /// BeforeSendRequest filters it out.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1812:AvoidUninstantiatedInternalClasses", Justification = "The ReplyServiceAuthenticatedExtension instances are instantiated by serializing and should not be assigned to any variable")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class ReplyServiceAuthenticatedExtension : ClientServiceIdExtension
    {
        #region Instance fields

        private bool authenticated;

        #endregion

        #region Instance properties

        public bool Authenticated { get { return this.authenticated; } }

        #endregion

        public ReplyServiceAuthenticatedExtension(string serviceId, bool authenticated)
            : base(serviceId)
        {
            this.authenticated = authenticated;
        }
    }

    #endregion

    #region SecurityInformationHelper

    /// <summary>
    /// Static-only helper; the private constructor prevents instances.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal sealed class SecurityInformationHelper
    {
        private SecurityInformationHelper()
        {
        }

        /// <summary>
        /// Joins the two strings with no separator, hashes their UTF-8 bytes with SHA-256 and
        /// returns Base64, so the result is always 44 characters (32 bytes plus one padding '=').
        /// Only the joined text counts: ("ab","c") and ("a","bc") give the same hash, and a null
        /// argument adds nothing to the joined text.
        /// </summary>
        internal static string GenerateHash(string parameter1, string parameter2)
        {
            System.Security.Cryptography.SHA256Managed hasher = new System.Security.Cryptography.SHA256Managed();
            return Convert.ToBase64String(hasher.ComputeHash(System.Text.Encoding.UTF8.GetBytes(parameter1 + parameter2)));
        }
    }
    #endregion

    #region SecurityInformation

    /// <summary>
    /// Data contract carried inside ServiceContext. The receiving inspector builds a new one from
    /// ServiceId and Timestamp, then compares the new Password with the received one to decide
    /// Authenticated.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The MessageHeader instance should not be disposed as the data inside should still be usable afterwards")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Runtime.Serialization.DataContract(Namespace = ServiceContext.HeaderNamespace, Name = "SecurityInformation")]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class SecurityInformation
    {
        #region Instance fields

        private string _serviceId;
        private string _timestamp;
        private string _password;

        #endregion

        /// <summary>
        /// Derives the password from the other two values. For example, id "svc" with timestamp
        /// "10:15:30" hashes the text "svc10:15:30".
        /// </summary>
        public SecurityInformation(string serviceId, string timestamp)
        {
            _serviceId = serviceId;
            _timestamp = timestamp;
            _password = SecurityInformationHelper.GenerateHash(serviceId, timestamp);
        }

        /// <summary>
        /// Stores the password unchanged, for a value that was already computed or received.
        /// </summary>
        public SecurityInformation(string serviceId, string timestamp, string password)
        {
            _serviceId = serviceId;
            _timestamp = timestamp;
            _password = password;
        }

        #region Instance properties

        /// <summary>
        /// IsRequired on all three members means a header missing any of them fails to deserialize,
        /// which ServiceContext.Current turns into null. The public setters let the data-contract
        /// serializer fill the members, since it does not run these constructors.
        /// </summary>
        [System.Runtime.Serialization.DataMember(IsRequired = true, Name = "ServiceId")]
        [System.Reflection.Obfuscation(Exclude = true)]
        public string ServiceId { get { return _serviceId; } set { _serviceId = value; } }

        [System.Runtime.Serialization.DataMember(IsRequired = true, Name = "Timestamp")]
        [System.Reflection.Obfuscation(Exclude = true)]
        public string Timestamp { get { return _timestamp; } set { _timestamp = value; } }

        [System.Runtime.Serialization.DataMember(IsRequired = true, Name = "Password")]
        [System.Reflection.Obfuscation(Exclude = true)]
        public string Password { get { return _password; } set { _password = value; } }
        #endregion
    }

    #endregion

    #region ServiceContext

    /// <summary>
    /// The header payload: a wrapper around one SecurityInformation, serialized under the shared
    /// header name and namespace.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode", Justification = "The ServiceContext instances are instantiated by serializing and should not be assigned to any variable")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The MessageHeader instance should not be disposed as the data inside should still be usable afterwards")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Runtime.Serialization.DataContract(Namespace = ServiceContext.HeaderNamespace, Name = "ServiceContext")]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = false)]
    public class ServiceContext
    {
        #region Inner types

        /// <summary>
        /// Header name used to add, find and read the header. Both ends must use the same name and
        /// namespace, or FindHeader returns -1 and the header is treated as absent.
        /// </summary>
        internal const string HeaderServiceContext = "ServiceContext";
        internal const string headerFields = "SecurityInformation";

        /// <summary>
        /// Also the data-contract namespace of ServiceContext and SecurityInformation, so changing
        /// it changes the serialized form as well as the header lookup.
        /// </summary>
        internal const string HeaderNamespace = "http://SeldeVan/Waf";
        #endregion

        #region Constructor

        public ServiceContext(SecurityInformation securityInformation)
        {
            this.SecurityInformation = securityInformation;
        }
        #endregion

        #region Instance properties

        /// <summary>
        /// Internal, yet still serialized, because data-contract members need not be public.
        /// </summary>
        [System.Runtime.Serialization.DataMember(IsRequired = true, Name = "SecurityInformation")]
        internal SecurityInformation SecurityInformation { get; set; }
        #endregion

        #region Static properties

        /// <summary>
        /// Reads the header from the current WCF operation's incoming message. A FindHeader result
        /// of -1 means no header and gives null. Any exception while deserializing, such as a
        /// missing required member, also gives null, so callers cannot tell an absent header from a
        /// malformed one. OperationContext.Current is dereferenced outside the try, so this must
        /// run inside a service operation.
        /// </summary>
        public static ServiceContext Current
        {
            get
            {
                int headerIdx = System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.FindHeader(HeaderServiceContext, HeaderNamespace);
                if (headerIdx == -1)
                    return null;

                try
                {
                    return System.ServiceModel.OperationContext.Current.IncomingMessageHeaders.GetHeader<ServiceContext>(HeaderServiceContext, HeaderNamespace);
                }
                catch
                {
                    return null;
                }
            }
        }
        #endregion
    }

    #endregion

    #region ServiceContextMessageInspector

    /// <summary>
    /// Shared logic for both sides of a call; subclasses only decide how the header is written and
    /// read. On the service it runs AfterReceiveRequest and then BeforeSendReply; on the client it
    /// runs BeforeSendRequest and then AfterReceiveReply. The object BeforeSendRequest returns
    /// comes back as AfterReceiveReply's correlation state.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The class uses numerous types out of the BCL and it's a knowledge base that can't be avoided")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ServiceContextMessageInspector : System.ServiceModel.Dispatcher.IDispatchMessageInspector, System.ServiceModel.Dispatcher.IClientMessageInspector
    {
        #region Instance methods

        /// <summary>
        /// Header plumbing supplied by the subclass; SoapServiceContextMessageInspector adds, finds
        /// and reads a single message header.
        /// </summary>
        protected abstract void AddServiceContextHeaderToRequest(ref System.ServiceModel.Channels.Message message, ServiceContext context);
        protected abstract void AddServiceContextHeaderToReply(ref System.ServiceModel.Channels.Message message, ServiceContext context);

        protected abstract bool IsServiceContextInHeaders(System.ServiceModel.Channels.Message message);
        protected abstract ServiceContext GetServiceContextFromHeaders(System.ServiceModel.Channels.Message message);
        #endregion

        #region IDispatchMessageInspector Members

        /// <summary>
        /// Service side. When a header is present, its id and timestamp are rehashed and compared
        /// with the received password: id A, time T and password P give Authenticated = (hash of
        /// "AT" == P). The result replaces an existing RequestServiceAuthenticatedExtension with
        /// the same id, or is added when none is found, so this method never adds a second entry
        /// for an id it already finds. With no header, an entry with a null id and false is stored
        /// the same way. The returned id becomes the correlation state passed to BeforeSendReply.
        /// </summary>
        public object AfterReceiveRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel, System.ServiceModel.InstanceContext instanceContext)
        {
            if (ServiceContext.Current != null)
            {
                SecurityInformation securityInformation = ServiceContext.Current.SecurityInformation;
                // Going through the hashing constructor yields the password a sender would have
                // produced for this id and timestamp.
                var myServiceContext = new ServiceContext(new SecurityInformation(securityInformation.ServiceId, securityInformation.Timestamp));
                string passwordClient = myServiceContext.SecurityInformation.Password;

                var requestServiceAuthenticatedExtensions = System.ServiceModel.OperationContext.Current.InstanceContext.Extensions.FindAll<RequestServiceAuthenticatedExtension>();
                for (int i = 0; i < requestServiceAuthenticatedExtensions.Count; i++)
                {
                    // Only the first entry with a matching id is replaced; the return ends the
                    // loop.
                    if (requestServiceAuthenticatedExtensions[i].ServiceId == securityInformation.ServiceId)
                    {
                        System.ServiceModel.OperationContext.Current.InstanceContext.Extensions.Remove(requestServiceAuthenticatedExtensions[i]);
                        System.ServiceModel.OperationContext.Current.InstanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(securityInformation.ServiceId, passwordClient == securityInformation.Password));
                        return securityInformation.ServiceId;
                    }
                }

                instanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(securityInformation.ServiceId, passwordClient == securityInformation.Password));
                return securityInformation.ServiceId;
            }

            // With no usable header, the unauthenticated marker is the entry whose ServiceId is
            // null.
            var extensions = System.ServiceModel.OperationContext.Current.InstanceContext.Extensions.FindAll<RequestServiceAuthenticatedExtension>();
            for (int i = 0; i < extensions.Count; i++)
            {
                if (extensions[i].ServiceId == null)
                {
                    System.ServiceModel.OperationContext.Current.InstanceContext.Extensions.Remove(extensions[i]);
                    System.ServiceModel.OperationContext.Current.InstanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(null, false));
                    return null;
                }
            }

            instanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(null, false));
            return null;
        }

        /// <summary>
        /// Service side. Replies are stamped only when a MyServiceIdExtension is on the instance
        /// context, using its id and the local time. Any failure is traced as a warning and
        /// swallowed, so the reply still goes out, just without the header.
        /// </summary>
        public void BeforeSendReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            try
            {
                MyServiceIdExtension extension = System.ServiceModel.OperationContext.Current.InstanceContext.Extensions.Find<MyServiceIdExtension>();
                if (extension == null)
                {
                    return;
                }

                // ToLongTimeString gives a culture-formatted time of day with no date, such as
                // 14:05:09. The constructor hashes the id with that text to fill Password.
                var myServiceContext = new ServiceContext(new SecurityInformation(extension.ServiceId, DateTime.Now.ToLongTimeString()));

                AddServiceContextHeaderToReply(ref reply, myServiceContext);
            }
            catch
            {
                Baf.Utility.Tracing.Tracer.TraceWarning("Failed to add header.");
            }
        }

        #endregion

        #region IClientMessageInspector Members

        /// <summary>
        /// Client side. correlationState is whatever BeforeSendRequest returned, which is the
        /// channel, so the result is stored on the channel used for the call; if it is not an
        /// IClientChannel, nothing is stored. There is no catch here, so a header that fails to
        /// deserialize throws out of the inspector.
        /// </summary>
        public void AfterReceiveReply(ref System.ServiceModel.Channels.Message reply, object correlationState)
        {
            if (IsServiceContextInHeaders(reply))
            {
                ServiceContext replyContext = GetServiceContextFromHeaders(reply);

                var myServiceContext = new ServiceContext(new SecurityInformation(replyContext.SecurityInformation.ServiceId, replyContext.SecurityInformation.Timestamp));
                string passwordClient = myServiceContext.SecurityInformation.Password;

                // You can store the correlation state here and add behaviour for further operations
                var channel = (correlationState as System.ServiceModel.IClientChannel);
                if (channel != null)
                {
                    // Older results are removed first, so the channel holds exactly one,
                    // reflecting the latest reply.
                    foreach (ReplyServiceAuthenticatedExtension old in channel.Extensions.FindAll<ReplyServiceAuthenticatedExtension>()) channel.Extensions.Remove(old);
                    channel.Extensions.Add(new ReplyServiceAuthenticatedExtension(replyContext.SecurityInformation.ServiceId, passwordClient == replyContext.SecurityInformation.Password));
                }
            }
            else
            {
                // You can store the correlation state here and add behaviour for further operations
                var channel = (correlationState as System.ServiceModel.IClientChannel);
                if (channel != null)
                {
                    foreach (ReplyServiceAuthenticatedExtension old in channel.Extensions.FindAll<ReplyServiceAuthenticatedExtension>()) channel.Extensions.Remove(old);
                    // A reply without the header records a null id and false.
                    channel.Extensions.Add(new ReplyServiceAuthenticatedExtension(null, false));
                }
            }
        }

        /// <summary>
        /// Client side. The channel is returned on both paths, so AfterReceiveReply always gets it
        /// back as correlation state, even when no header was added.
        /// </summary>
        public object BeforeSendRequest(ref System.ServiceModel.Channels.Message request, System.ServiceModel.IClientChannel channel)
        {
            // ReplyServiceAuthenticatedExtension derives from ClientServiceIdExtension. Without
            // this filter, the id recorded from an earlier reply, possibly null, could be sent
            // instead of the one attached for requests.
            ClientServiceIdExtension clientServiceIdExtension = channel.Extensions.FindAll<ClientServiceIdExtension>().FirstOrDefault(e => !(e is ReplyServiceAuthenticatedExtension));
            if (clientServiceIdExtension == null)
            {
                return channel;
            }

            // Same shape as a reply header: the id plus the local time, with the password hashed
            // from both in the constructor.
            var myServiceContext = new ServiceContext(new SecurityInformation(clientServiceIdExtension.ServiceId, DateTime.Now.ToLongTimeString()));

            // Perform header injection here
            AddServiceContextHeaderToRequest(ref request, myServiceContext);

            // You can store the contect of the BeforeSendRequest here to pass
            // through to the AfterReceiveReply method as correlationState
            return channel;
        }

        #endregion
    }
    #endregion

    #region ServiceContextBehavior

    /// <summary>
    /// Installs the inspector T in WCF. The new() constraint allows a fresh inspector for each
    /// client runtime or endpoint. The class works as an endpoint behavior on clients and services,
    /// and as a service behavior covering every endpoint of the host.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Design", "CA1005:AvoidExcessiveParametersOnGenericTypes", Justification = "Normal usage of generics is for one type parameter")]
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling", Justification = "The class uses numerous types out of the BCL and it's a knowledge base that can't be avoided")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ServiceContextBehavior<T> : System.ServiceModel.Description.IEndpointBehavior, System.ServiceModel.Description.IServiceBehavior where T : ServiceContextMessageInspector, new()
    {
        #region IEndpointBehavior Members

        public void AddBindingParameters(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
            // We don't need to do anything here.
        }

        /// <summary>
        /// The same inspector instance handles both client directions, BeforeSendRequest and
        /// AfterReceiveReply.
        /// </summary>
        public void ApplyClientBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.ClientRuntime clientRuntime)
        {
            ServiceContextMessageInspector inspector = new T();

            clientRuntime.MessageInspectors.Add(inspector);
        }

        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceEndpoint endpoint, System.ServiceModel.Dispatcher.EndpointDispatcher endpointDispatcher)
        {
            ServiceContextMessageInspector inspector = new T();

            endpointDispatcher.DispatchRuntime.MessageInspectors.Add(inspector);
        }

        public void Validate(System.ServiceModel.Description.ServiceEndpoint endpoint)
        {
            // We don't need to do anything here.
        }
        #endregion

        #region IServiceBehavior Members

        public void AddBindingParameters(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase, System.Collections.ObjectModel.Collection<System.ServiceModel.Description.ServiceEndpoint> endpoints, System.ServiceModel.Channels.BindingParameterCollection bindingParameters)
        {
            // We don't need to do anything here.
        }

        /// <summary>
        /// Walks every channel dispatcher of the host and gives each of its endpoints its own
        /// inspector; dispatchers that are not a ChannelDispatcher are skipped.
        /// </summary>
        public void ApplyDispatchBehavior(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
            for (int index = 0; index < serviceHostBase.ChannelDispatchers.Count; index++)
            {
                var dispatcher = serviceHostBase.ChannelDispatchers[index] as System.ServiceModel.Dispatcher.ChannelDispatcher;
                if (dispatcher != null)
                {
                    foreach (System.ServiceModel.Dispatcher.EndpointDispatcher endpoint in dispatcher.Endpoints)
                    {
                        ServiceContextMessageInspector inspector = new T();

                        endpoint.DispatchRuntime.MessageInspectors.Add(inspector);
                    }
                }
            }
        }

        public void Validate(System.ServiceModel.Description.ServiceDescription serviceDescription, System.ServiceModel.ServiceHostBase serviceHostBase)
        {
            // We don't need to do anything here.
        }
        #endregion
    }

    #endregion

    #region ServiceContextBehaviorExtensionElement

    /// <summary>
    /// Lets the behavior be named in WCF configuration; BehaviorType and CreateBehavior must refer
    /// to the same type.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class ServiceContextBehaviorExtensionElement : System.ServiceModel.Configuration.BehaviorExtensionElement
    {
        #region Instance properties

        public override Type BehaviorType
        {
            get
            {
                return typeof(SoapServiceContextBehavior);
            }
        }
        #endregion

        #region Instance methods

        protected override object CreateBehavior()
        {
            return new SoapServiceContextBehavior();
        }
        #endregion
    }
    #endregion

    #region SoapServiceContextBehavior

    /// <summary>
    /// Closes the generic behavior over the SOAP inspector, so configuration has one concrete,
    /// non-generic type to create.
    /// </summary>
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public sealed class SoapServiceContextBehavior : ServiceContextBehavior<SoapServiceContextMessageInspector>
    {

    }
    #endregion

    #region SoapServiceContextMessageInspector

    /// <summary>
    /// Writes and reads the ServiceContext as a single SOAP message header under the shared name
    /// and namespace; requests and replies use the same header.
    /// </summary>
    [System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Reliability", "CA2000:Dispose objects before losing scope", Justification = "The MessageHeader instance should not be disposed as the data inside should still be usable afterwards")]
    [System.Diagnostics.DebuggerNonUserCode]
    [System.Reflection.Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class SoapServiceContextMessageInspector : ServiceContextMessageInspector
    {
        #region Instance methods

        protected override void AddServiceContextHeaderToRequest(ref System.ServiceModel.Channels.Message message, ServiceContext context)
        {
            AddServiceContextHeader(ref message, context);
        }

        protected override void AddServiceContextHeaderToReply(ref System.ServiceModel.Channels.Message message, ServiceContext context)
        {
            AddServiceContextHeader(ref message, context);
        }

        /// <summary>
        /// FindHeader returns -1 when no header with that name and namespace exists.
        /// </summary>
        protected override bool IsServiceContextInHeaders(System.ServiceModel.Channels.Message message)
        {
            int index = message.Headers.FindHeader(ServiceContext.HeaderServiceContext, ServiceContext.HeaderNamespace);

            return index != -1;
        }

        protected override ServiceContext GetServiceContextFromHeaders(System.ServiceModel.Channels.Message message)
        {
            return message.Headers.GetHeader<ServiceContext>(ServiceContext.HeaderServiceContext, ServiceContext.HeaderNamespace);
        }

        /// <summary>
        /// MessageHeader&lt;T&gt; wraps the context, and GetUntypedHeader turns it into a header,
        /// serialized as a data contract under the shared name and namespace, that is added to the
        /// message's headers.
        /// </summary>
        private void AddServiceContextHeader(ref System.ServiceModel.Channels.Message message, ServiceContext serviceContext)
        {
            var header = new System.ServiceModel.MessageHeader<ServiceContext>(serviceContext);

            message.Headers.Add(header.GetUntypedHeader(ServiceContext.HeaderServiceContext, ServiceContext.HeaderNamespace));
        }
        #endregion
    }
    #endregion
}
