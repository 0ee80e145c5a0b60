using System;
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// Add <see cref="ServiceContext"/> to the message header
    /// </summary>
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ServiceContextMessageInspector
        : IDispatchMessageInspector, IClientMessageInspector
    {
        /// <summary>
        /// Adds the service context header to the request message.
        /// </summary>
        /// <param name="message">The message to add the context header to.</param>
        /// <param name="context">The service context to add.</param>
        protected abstract void AddServiceContextHeaderToRequest(ref Message message, ServiceContext context);

        /// <summary>
        /// Adds the service context header to the response message.
        /// </summary>
        /// <param name="message">The message to add the context header to.</param>
        /// <param name="context">The service context to add.</param>
        protected abstract void AddServiceContextHeaderToReply(ref Message message, ServiceContext context);

        /// <summary>
        /// Determines whether the service context is in the message headers.
        /// </summary>
        /// <param name="message">The message to check for service context headers.</param>
        /// <returns>
        /// <c>true</c> if the service context is in the message headers; otherwise, <c>false</c>.
        /// </returns>
        protected abstract bool IsServiceContextInHeaders(Message message);

        /// <summary>
        /// Gets the service context from message headers.
        /// </summary>
        /// <param name="message">The response message.</param>
        /// <returns>The service context.</returns>
        protected abstract ServiceContext GetServiceContextFromHeaders(Message message);

        /// <summary>
        /// Called after an inbound message has been received but before the message is dispatched to the intended operation.
        /// </summary>
        /// <param name="request">The request message.</param>
        /// <param name="channel">The incoming channel.</param>
        /// <param name="instanceContext">The current service instance.</param>
        /// <returns>
        /// The object used to correlate state. This object is passed back in the <see cref="M:System.ServiceModel.Dispatcher.IDispatchMessageInspector.BeforeSendReply(System.ServiceModel.Channels.Message@,System.Object)"/> method.
        /// </returns>
        public object AfterReceiveRequest(ref Message request, IClientChannel channel, InstanceContext instanceContext)
        {
            if (ServiceContext.Current != null)
            {
                var securityInformation = ServiceContext.Current.SecurityInformation;
                var timestampedPassword = new ServiceContext(new SecurityInformation(
                    securityInformation.ServiceId,
                    securityInformation.Timestamp)).SecurityInformation.Password;
                var authenticatedPropertySet = OperationContext.Current.InstanceContext.Extensions
                    .FindAll<RequestServiceAuthenticatedExtension>();
                for (int count = 0; count < authenticatedPropertySet.Count; count++)
                {
                    if (authenticatedPropertySet[count].ServiceId != securityInformation.ServiceId) { continue; }
                    OperationContext.Current.InstanceContext.Extensions.Remove(authenticatedPropertySet[count]);
                    OperationContext.Current.InstanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(
                        securityInformation.ServiceId,
                        timestampedPassword == securityInformation.Password));
                    return securityInformation.ServiceId;
                }
                instanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(
                    securityInformation.ServiceId,
                    timestampedPassword == securityInformation.Password));
                return securityInformation.ServiceId;
            }

            var requestServiceAuthenticatedExtensions = OperationContext.Current.InstanceContext.Extensions.FindAll<RequestServiceAuthenticatedExtension>();
            for (int count = 0; count < requestServiceAuthenticatedExtensions.Count; count++)
            {
                if (requestServiceAuthenticatedExtensions[count].ServiceId != null) { continue; }
                requestServiceAuthenticatedExtensions[count] = new RequestServiceAuthenticatedExtension(
                        null,
                        false);
                return null;
            }

            instanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(
                null,
                false));
            return null;
        }

        /// <summary>
        /// Called after the operation has returned but before the reply message is sent.
        /// </summary>
        /// <param name="reply">The reply message. This value is null if the operation is one way.</param>
        /// <param name="correlationState">The correlation object returned from the <see cref="M:System.ServiceModel.Dispatcher.IDispatchMessageInspector.AfterReceiveRequest(System.ServiceModel.Channels.Message@,System.ServiceModel.IClientChannel,System.ServiceModel.InstanceContext)"/> method.</param>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            try
            {
                var serviceIdExtension = OperationContext.Current.InstanceContext.Extensions.Find<MyServiceIdExtension>();
                if (serviceIdExtension == null)
                {
                    return;
                }

                var serviceContext = new ServiceContext(
                    new SecurityInformation(
                        serviceIdExtension.ServiceId,
                        DateTime.Now.ToLongTimeString()));

                AddServiceContextHeaderToReply(ref reply, serviceContext);
            }
            catch
            {
                Tracer.TraceWarning("Failed to add header.");
            }
        }

        /// <summary>
        /// Called after a response message is received but before control is returned to the client application.
        /// </summary>
        /// <param name="reply">The reply message.</param>
        /// <param name="correlationState">The correlation object that returns information about the message. This object is optional and can be null.</param>
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // a reused channel keeps only the latest reply's extension
            var channel = correlationState as IClientChannel;
            if (channel != null)
            {
                foreach (var old in channel.Extensions.FindAll<ReplyServiceAuthenticatedExtension>()) { channel.Extensions.Remove(old); }
            }

            //checking the headers for service context headers
            if (IsServiceContextInHeaders(reply))
            {
                var serviceContext = GetServiceContextFromHeaders(reply);
                var serviceContextTimestampedPassword = new ServiceContext(
                    new SecurityInformation(
                        serviceContext.SecurityInformation.ServiceId,
                        serviceContext.SecurityInformation.Timestamp)).SecurityInformation.Password;
                (correlationState as IClientChannel)?.Extensions.Add(new ReplyServiceAuthenticatedExtension(
                    serviceContext.SecurityInformation.ServiceId,
                    serviceContextTimestampedPassword == serviceContext.SecurityInformation.Password));
                return;
            }

            (correlationState as IClientChannel)?.Extensions.Add(new ReplyServiceAuthenticatedExtension(null, false));
            return;
        }

        /// <summary>
        /// Called after a client request is serialized into a message but before the <see cref="T:System.ServiceModel.Channels.Message"/> object can be sent to a service.
        /// </summary>
        /// <param name="request">The message to send to the service.</param>
        /// <param name="channel">The client channel.</param>
        /// <returns>
        /// The object that is returned as the <paramref name="correlationState"/> argument of the <see cref="M:System.ServiceModel.Dispatcher.IClientMessageInspector.AfterReceiveReply(System.ServiceModel.Channels.Message@,System.Object)"/> method. This is null if no correlation state is used.The best practice is to make this a <see cref="T:System.Guid"/> to ensure that no two correlationState objects are the same.
        /// </returns>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // if the comms library set a serviceId then use that
            var customServiceId = channel.Extensions.Find<ClientServiceIdExtension>();
            if (customServiceId == null)
            {
                return channel;
            }

            // create the service context
            var serviceContext = new ServiceContext(
                new SecurityInformation(
                    customServiceId.ServiceId,
                    DateTime.Now.ToLongTimeString()));

            // add the service context header to the request
            AddServiceContextHeaderToRequest(ref request, serviceContext);

            // set the state as the channel
            return channel;
        }
    }
}
