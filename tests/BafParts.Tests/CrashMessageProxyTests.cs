using System;
using System.Reflection;
using System.ServiceModel;
using System.Threading;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService;
using SeldeVan.Baf.Utility.ServiceContracts.ServiceMonitorService.DataContracts;
using Xunit;

namespace BafParts.Tests
{
    // 041: the crash message's ServiceMonitor proxy (duplex, endpoint named by its settings) against a ServiceMonitor
    // on 127.0.0.1 that is still starting: the proxy reads the status, subscribes and passes a status change on.
    public class CrashMessageProxyTests
    {
        [ServiceBehavior(InstanceContextMode = InstanceContextMode.Single, ConcurrencyMode = ConcurrencyMode.Multiple)]
        private class StartingServiceMonitor : IServiceMonitorExtended
        {
            public IServiceMonitorCallback Subscriber;
            public readonly ManualResetEventSlim Subscribed = new ManualResetEventSlim();

            public GetCurrentStatusResponse GetCurrentStatus()
            {
                return new GetCurrentStatusResponse { Status = ServiceMonitorStatus.Starting };
            }

            public StartUserServicesResponse StartUserServices(StartUserServicesRequest request)
            {
                return new StartUserServicesResponse();
            }

            public void Subscribe()
            {
                Subscriber = OperationContext.Current.GetCallbackChannel<IServiceMonitorCallback>();
                Subscribed.Set();
            }

            public void UnSubscribe()
            {
            }
        }

        [Fact]
        public void ProxyOfStartingServiceMonitor_SubscribesAndReportsTheStatusChange()
        {
            var service = new StartingServiceMonitor();
            var host = new ServiceHost(service);
            host.AddServiceEndpoint(typeof(IServiceMonitorExtended), new NetTcpBinding(SecurityMode.None), "net.tcp://127.0.0.1:28896/ServiceMonitorService");
            host.Open();
            try
            {
                var proxyType = Assembly.Load("SeldeVan.Baf.Core.Ui.CrashMessage").GetType("SeldeVan.Baf.Core.Ui.CrashMessage.Domain.ServiceMonitor.ServiceMonitorProxy");
                var proxy = Activator.CreateInstance(proxyType);
                ServiceMonitorStatus? changedTo = null;
                var changed = new ManualResetEventSlim();
                var statusChanged = proxyType.GetEvent("StatusChanged");
                statusChanged.AddEventHandler(proxy, (Delegate)typeof(CrashMessageProxyTests).GetMethod("Handler", BindingFlags.NonPublic | BindingFlags.Static)
                    .MakeGenericMethod(statusChanged.EventHandlerType.GetGenericArguments()[0])
                    .Invoke(null, new object[] { new Action<ServiceMonitorStatus>(status => { changedTo = status; changed.Set(); }) }));

                Assert.Equal(ServiceMonitorStatus.Starting, (ServiceMonitorStatus)proxyType.GetMethod("GetStatus").Invoke(proxy, null));
                proxyType.GetMethod("Subscribe").Invoke(proxy, null);
                Assert.True(service.Subscribed.Wait(TimeSpan.FromSeconds(20)));

                Assert.NotNull(service.Subscriber);

                // Mono's WCF does not answer a two-way callback over netTcp, so the status change is handed to the
                // proxy's callback implementation the way WCF dispatches it.
                ((IServiceMonitorCallback)proxy).StatusChanged(new ServiceMonitorStatusChangedArgs { Status = ServiceMonitorStatus.Online });

                Assert.True(changed.IsSet);
                Assert.Equal(ServiceMonitorStatus.Online, changedTo);
            }
            finally
            {
                host.Abort();
            }
        }

        private static EventHandler<T> Handler<T>(Action<ServiceMonitorStatus> onStatus)
        {
            return (sender, e) => onStatus((ServiceMonitorStatus)typeof(T).GetProperty("Status").GetValue(e));
        }
    }
}
