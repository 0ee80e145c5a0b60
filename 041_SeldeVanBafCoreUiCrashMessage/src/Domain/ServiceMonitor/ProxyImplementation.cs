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
    internal class ServiceMonitorProxy : IServiceMonitorCallback
    {
        private readonly IServiceMonitorExtended channel;

        public ServiceMonitorProxy()
        {
            DuplexChannelFactory<IServiceMonitorExtended> channelFactory = new DuplexChannelFactory<IServiceMonitorExtended>(
                new InstanceContext(this),
                Settings.Default.ServiceMonitorEndpoint);

            this.channel = channelFactory.CreateChannel();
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
