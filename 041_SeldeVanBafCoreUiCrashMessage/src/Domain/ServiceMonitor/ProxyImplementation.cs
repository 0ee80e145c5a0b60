/*
 * Wraps a WCF duplex channel to the service monitor. The proxy registers itself as the callback
 * target, sends status queries and the subscribe request over the channel, and raises each pushed
 * status change again as a .NET event. Callers create it, then either read the status or attach a
 * handler and call Subscribe. Disposing it closes the channel and its factory.
 */
using System;
using System.ServiceModel;

using SeldeVan.Baf.Core.Ui.CrashMessage.Properties;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts;

namespace SeldeVan.Baf.Core.Ui.CrashMessage.Domain.ServiceMonitor
{
    /// <summary>
    /// Represents the proxy used for communication with ServiceMonitor.
    /// </summary>
    internal class ServiceMonitorProxy : IServiceMonitorCallback, IDisposable
    {
        private readonly DuplexChannelFactory<IServiceMonitorExtended> channelFactory;
        private readonly IServiceMonitorExtended channel;

        public ServiceMonitorProxy()
        {
            // Passing this as the InstanceContext makes the proxy itself receive the service
            // callbacks. The endpoint is looked up by the configuration name stored in settings.
            this.channelFactory = new DuplexChannelFactory<IServiceMonitorExtended>(
                new InstanceContext(this),
                Settings.Default.ServiceMonitorEndpoint);

            // CreateChannel does not contact the service yet; the channel opens on its first call.
            this.channel = this.channelFactory.CreateChannel();
        }

        /// <summary>
        /// Closes the channel and its factory, aborting them when they can't be closed.
        /// </summary>
        public void Dispose()
        {
            // The channel is released before the factory that created it.
            Release((ICommunicationObject)this.channel);
            Release(this.channelFactory);
        }

        private static void Release(ICommunicationObject communicationObject)
        {
            try
            {
                // Close fails on a faulted or broken channel, so the catch falls back to Abort,
                // which tears it down without waiting for the service.
                communicationObject.Close();
            }
            catch
            {
                communicationObject.Abort();
            }
        }

        #region Proxy event handlers

        public void Subscribe()
        {
            this.channel.Subscribe();
        }

        public ServiceMonitorStatus GetStatus()
        {
            return this.channel.GetCurrentStatus().Status;
        }

        /// <summary>
        /// Fires that the status of ServiceMonitor has changed.
        /// </summary>
        public event EventHandler<StatusChangedEventArgs> StatusChanged;

        #endregion

        #region IServiceMonitorCallback implementation

        void IServiceMonitorCallback.StatusChanged(ServiceMonitorStatusChangedArgs args)
        {
            // If no handler is attached, the pushed status is dropped.
            if (this.StatusChanged != null)
            {
                this.StatusChanged(
                    this,
                    new StatusChangedEventArgs
                    {
                        Status = args.Status
                    });
            }
        }
        #endregion
    }

    internal sealed class StatusChangedEventArgs : EventArgs
    {
        public ServiceMonitorStatus Status
        {
            get;
            set;
        }
    }
}
