using System;
using System.Reflection;
using System.ServiceModel;
using SybeNia.Data;
using SybeNiaWcfServiceLibrary;
using SybeNiaWcfServiceLibrary.DataContracts;
using Xunit;

namespace ServiceHost.Tests
{
    public class WafServiceHostTests
    {
        [Fact]
        public void Host_OpensConfiguredService_ServesCall_AndReopensAfterFault()
        {
            var expected = new MachineInfo().ClientId;
            var host = new SeldeVan.TechTool2.WafServiceHost.WafServiceHost();
            try
            {
                Assert.Equal(expected, GetClientId());

                var services = (System.Collections.ArrayList)typeof(SeldeVan.TechTool2.WafServiceHost.WafServiceHost)
                    .GetField("services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host);
                var entry = services[0];
                var hostProperty = entry.GetType().GetProperty("Host");
                var faulted = (System.ServiceModel.ServiceHost)hostProperty.GetValue(entry);
                typeof(SeldeVan.TechTool2.WafServiceHost.WafServiceHost)
                    .GetMethod("Host_Faulted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host, new object[] { faulted, EventArgs.Empty });

                Assert.NotSame(faulted, hostProperty.GetValue(entry));
                Assert.Equal(expected, GetClientId());
            }
            finally
            {
                host.Close();
            }
        }

        private static string GetClientId()
        {
            var factory = new ChannelFactory<IClientService>(new BasicHttpBinding(), "http://127.0.0.1:18731/SybeNia/ClientService");
            try { return factory.CreateChannel().GetClient(new ClientInfoRequest()).Id; }
            finally { factory.Abort(); }
        }
    }
}
