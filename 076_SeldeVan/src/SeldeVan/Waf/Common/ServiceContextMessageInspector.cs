/*
 * Adds and checks a service-context header on both ends of a WCF call. On the client,
 * BeforeSendRequest stamps the channel's service id and current time into a request header. It
 * returns the channel as correlation state, which AfterReceiveReply casts back to record on that
 * channel whether the reply header's password matched. On the service, AfterReceiveRequest does
 * the same check on the incoming header and stores the result on the instance context.
 * BeforeSendReply stamps a reply header when the instance context holds a MyServiceIdExtension.
 * Subclasses decide how headers are written and read.
 */
using System;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.Linq;
using System.Reflection;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Dispatcher;
using SeldeVan.Baf.Utility.Tracing;

namespace SeldeVan.Waf.Common
{
    /// <summary>
    /// Raw (SAOP, XML) context of Waf services with support for authentication
    /// </summary>
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public abstract class ServiceContextMessageInspector : IDispatchMessageInspector,
       IClientMessageInspector
    {
        /// <summary>
        /// abstract method for adding service context to request
        /// </summary>
        /// <param name="message"></param>
        /// <param name="context"></param>
        protected abstract void AddServiceContextHeaderToRequest(
            ref Message message, ServiceContext context);

        /// <summary>
        /// abstract method for adding service context to reply
        /// </summary>
        /// <param name="message"></param>
        /// <param name="context"></param>
        protected abstract void AddServiceContextHeaderToReply(
            ref Message message, ServiceContext context);

        /// <summary>
        /// abstract method for checking if ServiceConext is present (reply)
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected abstract bool IsServiceContextInHeaders(Message message);

        /// <summary>
        /// abstract method for getting ServiceContext from message headers (reply)
        /// </summary>
        /// <param name="message"></param>
        /// <returns></returns>
        protected abstract ServiceContext GetServiceContextFromHeaders(
            Message message);

        /// <summary>
        /// process SOAP-message received by the WCF-pipeline on server
        /// </summary>
        /// <param name="request"></param>
        /// <param name="channel"></param>
        /// <param name="instanceContext"></param>
        /// <returns></returns>
        public object AfterReceiveRequest(ref Message request, IClientChannel channel,
            InstanceContext instanceContext)
        {
            // ServiceContext.Current reads the header from OperationContext.Current rather than
            // from the request parameter, and each access reads it again.
            if (ServiceContext.Current != null)
            {
                SecurityInformation info = ServiceContext.Current.SecurityInformation;
                ServiceContext serviceContext =
                    new ServiceContext(new SecurityInformation(
                        info.ServiceId, info.Timestamp));
                // The expected password is recomputed from the received id and timestamp. For id
                // "A" and timestamp "12:00:00" it is the Base64 SHA-256 of "A12:00:00". The
                // request counts as authenticated only when the sender's password equals this
                // value exactly.
                string c = serviceContext.SecurityInformation.Password;

                // The extension is immutable, so updating the result for a service id means
                // removing the old one and adding a new one.
                Collection<RequestServiceAuthenticatedExtension> extensions =
                    OperationContext.Current.InstanceContext.Extensions.
                    FindAll<RequestServiceAuthenticatedExtension>();
                // Only the first extension with a matching id is replaced. The method returns at
                // once, so the removal never shifts an index the loop still uses.
                for (int i = 0; i < extensions.Count; i++)
                {
                    if (extensions[i].ServiceId == info.ServiceId)
                    {
                        OperationContext.Current.InstanceContext.Extensions.Remove(extensions[i]);
                        OperationContext.Current.InstanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(
                            info.ServiceId, c == info.Password));
                        // The service id becomes the correlation state passed to BeforeSendReply,
                        // which does not use it.
                        return info.ServiceId;
                    }
                }
                // With no earlier record for this id, the result is added through the
                // instanceContext parameter instead of OperationContext.Current.
                instanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(
                    info.ServiceId, c == info.Password));
                return info.ServiceId;
            }
            else
            {
                // if no context supplied, set to null
                Collection<RequestServiceAuthenticatedExtension> extensions =
                    OperationContext.Current.InstanceContext.Extensions.
                    FindAll<RequestServiceAuthenticatedExtension>();
                // A missing header is recorded as a null id with authenticated false. Any earlier
                // null-id record is replaced, so at most one new record is added per request.
                for (int i = 0; i < extensions.Count; i++)
                {
                    if (extensions[i].ServiceId == null)
                    {
                        OperationContext.Current.InstanceContext.Extensions.Remove(extensions[i]);
                        OperationContext.Current.InstanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(
                            null, false));
                        return null;
                    }
                }
                instanceContext.Extensions.Add(new RequestServiceAuthenticatedExtension(
                    null, false));
                return null;
            }
        }

        /// <summary>
        /// before send reply (Service side)
        /// </summary>
        /// <param name="reply"></param>
        /// <param name="correlationState"></param>
        public void BeforeSendReply(ref Message reply, object correlationState)
        {
            try
            {
                // Find returns null when there is none, and then the reply goes out without a
                // header.
                MyServiceIdExtension serviceIdExtension =
                    OperationContext.Current.InstanceContext.Extensions.
                    Find<MyServiceIdExtension>();
                if (serviceIdExtension == null)
                {
                    return;
                }
                // Each reply gets a fresh timestamp from DateTime.Now.ToLongTimeString(). That
                // time-only, culture-formatted string is hashed with the id by the
                // SecurityInformation constructor.
                ServiceContext serviceContext = new ServiceContext(
                    new SecurityInformation(serviceIdExtension.ServiceId,
                     DateTime.Now.ToLongTimeString()));
                AddServiceContextHeaderToReply(ref reply, serviceContext);
            }
            catch
            {
                // Any failure while building or adding the header is only traced as a warning, so
                // the reply is still sent without the header.
                Tracer.TraceWarning("Failed to add header.");
            }
        }

        /// <summary>
        /// process SOAP-message received by WCF-pipeline (client)
        /// </summary>
        /// <param name="reply"></param>
        /// <param name="correlationState"></param>
        public void AfterReceiveReply(ref Message reply, object correlationState)
        {
            // A header that is present but cannot be read makes GetServiceContextFromHeaders
            // throw, and the exception is not caught here.
            if (IsServiceContextInHeaders(reply))
            {
                ServiceContext serviceContext = GetServiceContextFromHeaders(reply);
                // As on the service side, the expected password comes from the received id and
                // timestamp and is compared with the received password.
                string p =
                    new ServiceContext(
                        new SecurityInformation(
                            serviceContext.SecurityInformation.ServiceId,
                            serviceContext.SecurityInformation.Timestamp)).SecurityInformation.Password;
                // The correlation state is whatever BeforeSendRequest returned, normally the
                // channel. Anything else means no result is recorded.
                IClientChannel channel = correlationState as IClientChannel;
                if (channel != null)
                {
                    // FindAll returns a separate collection, so removing from channel.Extensions
                    // while looping over it leaves the loop intact. Every earlier reply result is
                    // cleared, so exactly one remains.
                    foreach (ReplyServiceAuthenticatedExtension old in channel.Extensions.FindAll<ReplyServiceAuthenticatedExtension>()) channel.Extensions.Remove(old);
                    channel.Extensions.Add(new ReplyServiceAuthenticatedExtension(
                        serviceContext.SecurityInformation.ServiceId,
                        (p ==
                         serviceContext.SecurityInformation.Password)));
                }
            }
            else
            {
                IClientChannel channel = correlationState as IClientChannel;
                if (channel != null)
                {
                    foreach (ReplyServiceAuthenticatedExtension old in channel.Extensions.FindAll<ReplyServiceAuthenticatedExtension>()) channel.Extensions.Remove(old);
                    // A reply without the header leaves a single record with a null id and
                    // authenticated false.
                    channel.Extensions.Add(new ReplyServiceAuthenticatedExtension(
                        null, false));
                }
            }
        }


        /// <summary>
        /// before send request (client)
        /// </summary>
        /// <param name="request"></param>
        /// <param name="channel"></param>
        /// <returns></returns>
        public object BeforeSendRequest(ref Message request, IClientChannel channel)
        {
            // ReplyServiceAuthenticatedExtension derives from ClientServiceIdExtension, so it is
            // excluded here. That way the id sent is the one set on the channel, not one echoed
            // back from an earlier reply.
            ClientServiceIdExtension serviceIdExtension =
                channel.Extensions.FindAll<ClientServiceIdExtension>().FirstOrDefault(e => !(e is ReplyServiceAuthenticatedExtension));
            if (serviceIdExtension == null)
            {
                // The channel is returned even when no header is added, so AfterReceiveReply can
                // still record the reply result on it.
                return channel;
            }
            // The timestamp is the local long time string, and the password is derived from it
            // together with the id.
            ServiceContext serviceContext = new ServiceContext(
                new SecurityInformation(serviceIdExtension.ServiceId,
                DateTime.Now.ToLongTimeString()));
            AddServiceContextHeaderToRequest(ref request, serviceContext);
            return channel;
        }
    }
}
