/*
 * Builds WCF channel wrappers for the database update service: a plain request channel, and a
 * duplex channel whose callbacks are dispatched to a given client object. Both use the same
 * binding choice read from application settings. Both request Windows impersonation when the
 * channel factory exposes credentials. Each call returns a new wrapper, which the caller must
 * close.
 */
using System;
using System.Security.Principal;
using System.ServiceModel;
using System.ServiceModel.Channels;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.ApciDbUpdate.Client.Properties;
using SeldeVan.Waf.ApciDbUpdate.Services;

namespace SeldeVan.Waf.ApciDbUpdate.Client.Factories
{
    public sealed class ApciDbUpdateServiceFactory : IApciDbUpdateServiceFactory
    {
        public IService<IApciDbUpdateService> CreateService()
        {
            Tracer.TraceVerboseEntered();
            // Instantiate binding
            Binding binding = CreateBinding();
            Service<IApciDbUpdateService> returnValue = new Service<IApciDbUpdateService>(binding);
            // Impersonation lets the service act under the caller's Windows identity; this step is
            // skipped when the factory has no credentials object.
            if (returnValue.Factory.Credentials != null)
            {
                returnValue.Factory.Credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
            }
            Tracer.TraceVerboseLeaving();
            return returnValue;
        }

        // Create callback version of the update service
        public IService<IApciDbUpdateCallbackService> CreateService(IApciDbUpdateCallbackClient callbackImplementation)
        {
            Tracer.TraceVerboseEntered();
            // Instantiate binding
            Binding binding = CreateBinding();
            // The InstanceContext wraps the client object so that incoming callback messages are
            // dispatched to it.
            Service<IApciDbUpdateCallbackService> returnValue = new Service<IApciDbUpdateCallbackService>(binding, new InstanceContext(callbackImplementation));
            if (returnValue.Factory.Credentials != null)
            {
                returnValue.Factory.Credentials.Windows.AllowedImpersonationLevel = TokenImpersonationLevel.Impersonation;
            }
            Tracer.TraceVerboseLeaving();
            return returnValue;
        }

        // Named pipes, or netTcp where the setting moves the named-pipe services there
        private static Binding CreateBinding()
        {
            // The comparison ignores case, so "NetTcp" or "nettcp" selects TCP; any other setting
            // value selects named pipes.
            if (string.Equals(Settings.Default.NamedPipeServicesBinding, "NetTcp", StringComparison.OrdinalIgnoreCase))
            {
                return new NetTcpBinding(SecurityMode.None) { ReceiveTimeout = Settings.Default.ChannelCloseTimeout };
            }

            // Named-pipe settings come from the binding configuration named in settings.
            // ReceiveTimeout comes from the same ChannelCloseTimeout as in the TCP branch.
            return new NetNamedPipeBinding(Settings.Default.BindingConfigurationName)
                   {
                       ReceiveTimeout = Settings.Default.ChannelCloseTimeout
                   };
        }
    }
}
