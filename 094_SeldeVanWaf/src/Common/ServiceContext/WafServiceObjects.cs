using System;
using System.Diagnostics;
using System.Diagnostics.CodeAnalysis;
using System.Reflection;
using System.Security.Authentication;
using System.ServiceModel;
using System.ServiceModel.Channels;
using JetBrains.Annotations;

namespace SeldeVan.Waf.Common
{
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = false)]
    internal class MyServiceIdExtension : ServiceIdExtension
    {
        #region Constructors

        public MyServiceIdExtension([NotNull] string serviceId)
            : base(serviceId)
        { }

        #endregion
    }

    /// <summary>
    /// To apply the <see cref="SoapServiceContextBehavior"/> use the following settings in the 'config' file:
    /// 
    /// <code>
    /// <![CDATA[
    ///     <system.serviceModel>
    ///         <extensions>
    ///             <behaviorExtensions>
    ///                 <add name="ServiceContext" type="SeldeVan.Waf.Common.SoapServiceContextBehavior, ServiceWrapper, Version=..., Culture=neutral, PublicKeyToken=..."/>
    ///             </behaviorExtensions>
    ///         </extensions>
    ///         <behaviors>
    ///             <endpointBehaviors>
    ///                 <behavior name="ServiceObjects">
    ///                     <ServiceContext/>
    ///                 </behavior>
    ///             </endpointBehaviors>
    ///         </behaviors>
    ///         <bindings>
    ///             <basicHttpBinding>
    ///                 <binding name="BasicBinding" bypassProxyOnLocal="true" maxReceivedMessageSize="100000000">
    ///                     <security mode="TransportWithMessageCredential"/>
    ///                 </binding>
    ///                 <binding name="BasicBinding_Anonymous" bypassProxyOnLocal="true" maxReceivedMessageSize="100000000">
    ///                     <security mode="Transport">
    ///                         <transport clientCredentialType="None"/>
    ///                     </security>
    ///                 </binding>
    ///                 <binding name="BasicBinding_None" bypassProxyOnLocal="true" maxReceivedMessageSize="100000000">
    ///                 </binding>
    ///             </basicHttpBinding>
    ///         </bindings>
    ///         <client>
    ///             <endpoint address="http://remotehost/Service.svc" binding="basicHttpBinding" bindingConfiguration="BasicBinding" contract="Service.ServiceContract" behaviorConfiguration="ServiceObjects" name="BasicHttpBinding_ServiceContract"/>
    ///         </client>
    ///     </system.serviceModel>
    /// ]]>
    /// </code>
    /// </summary>
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public sealed class SoapServiceContextBehavior : ServiceContextBehavior<SoapServiceContextMessageInspector>
    {
        #region Constructors

        public SoapServiceContextBehavior()
        { }

        #endregion
    }

    /// <summary>
    /// A <see cref="IClientMessageInspector"/> to add <see cref="ServiceContext"/> to <see cref="Message"/> Headers and retrieve it from them.
    /// </summary>
    [DebuggerNonUserCode]
    [Obfuscation(Exclude = true, ApplyToMembers = true)]
    public class SoapServiceContextMessageInspector : ServiceContextMessageInspector
    {
        #region Methods

        /// <see cref="ServiceContextMessageInspector.AddServiceContextHeaderToRequest"/>
        protected override void AddServiceContextHeaderToRequest(ref Message message, [NotNull] ServiceContext context)
        {
            AddServiceContextHeader(ref message, context);
        }

        /// <see cref="ServiceContextMessageInspector.AddServiceContextHeaderToReply"/>
        protected override void AddServiceContextHeaderToReply(ref Message message, [NotNull] ServiceContext context)
        {
            AddServiceContextHeader(ref message, context);
        }

        /// <see cref="ServiceContextMessageInspector.IsServiceContextInHeaders"/>
        protected override bool IsServiceContextInHeaders(Message message)
        {
            return message.Headers.FindHeader("ServiceContext", "http://SeldeVan/Waf") != -1;
        }

        /// <see cref="ServiceContextMessageInspector.GetServiceContextFromHeaders"/>
        [CanBeNull]
        protected override ServiceContext GetServiceContextFromHeaders(Message message)
        {
            return message.Headers.GetHeader<ServiceContext>("ServiceContext", "http://SeldeVan/Waf");
        }

        private void AddServiceContextHeader(ref Message message, [NotNull] ServiceContext serviceContext)
        {
            MessageHeader<ServiceContext> header = new MessageHeader<ServiceContext>(serviceContext);
            message.Headers.Add(header.GetUntypedHeader("ServiceContext", "http://SeldeVan/Waf"));
        }

        #endregion
    }
}
