/*
 * Writes and reads the service context as a SOAP message header, using the name and namespace
 * constants defined on ServiceContext. Requests and replies are written the same way.
 */
using System.Diagnostics;
using System.Reflection;
using System.ServiceModel.Channels;

namespace SeldeVan.Waf.Common
{
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class SoapServiceContextMessageInspector : ServiceContextMessageInspector
    {
        #region implement ServiceContextMessageinspector members

        protected override void AddServiceContextHeaderToRequest(ref Message message,
            ServiceContext context)
        {
            AddServiceContextHeader(ref message, context);

        }

        protected override void AddServiceContextHeaderToReply(ref Message message,
            ServiceContext context)
        {
            AddServiceContextHeader(ref message, context);
        }


        protected override bool IsServiceContextInHeaders(Message message)
        {
            // FindHeader returns -1 when the header is absent, so any other index means it is
            // present.
            return (message.Headers.FindHeader(
                ServiceContext.HeaderServiceContext, ServiceContext.HeaderNamespace) != -1);
        }

        /// <summary>
        /// The header is deserialized as a ServiceContext, and an unreadable header throws instead
        /// of returning null.
        /// </summary>
        protected override ServiceContext GetServiceContextFromHeaders(Message message)
        {
            // get the info from the message headers
            return message.Headers.GetHeader<ServiceContext>(
                ServiceContext.HeaderServiceContext,
                ServiceContext.HeaderNamespace);
        }

        #endregion

        #region private methods

        private void AddServiceContextHeader(ref Message message,
            ServiceContext serviceContext)
        {

            // MessageHeader<T> serializes the context under the shared name and namespace, so
            // ServiceContext.Current and GetServiceContextFromHeaders can find it on the other
            // side.
            MessageHeader header = new
                System.ServiceModel.MessageHeader<ServiceContext>(serviceContext).GetUntypedHeader(
                ServiceContext.HeaderServiceContext,
                ServiceContext.HeaderNamespace);

            message.Headers.Add(header);
        }

        #endregion
    }
}
