using System;
using System.Reflection;
using System.ServiceModel;
using Xunit;

namespace ServiceHost.Tests
{
    [ServiceContract]
    public interface IEcho { [OperationContract] string Echo(string text); }

    public class EchoService : IEcho { public string Echo(string text) { return "echo " + text; } }

    public class WafServiceHostTests
    {
        private const string Address = "http://127.0.0.1:18731/Echo";

        [Fact]
        public void Host_OpensConfiguredService_ServesCall_AndReopensAfterFault()
        {
            var host = new SeldeVan.TechTool2.WafServiceHost.WafServiceHost();
            try
            {
                Assert.Equal("echo hi", Call());

                var services = (System.Collections.ArrayList)typeof(SeldeVan.TechTool2.WafServiceHost.WafServiceHost)
                    .GetField("services", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(host);
                var entry = services[0];
                var hostProperty = entry.GetType().GetProperty("Host");
                var faulted = (System.ServiceModel.ServiceHost)hostProperty.GetValue(entry);
                typeof(SeldeVan.TechTool2.WafServiceHost.WafServiceHost)
                    .GetMethod("Host_Faulted", BindingFlags.NonPublic | BindingFlags.Instance)
                    .Invoke(host, new object[] { faulted, EventArgs.Empty });

                Assert.NotSame(faulted, hostProperty.GetValue(entry));
                Assert.Equal("echo again", Call("again"));
            }
            finally
            {
                host.Close();
            }
        }

        private static string Call(string text = "hi")
        {
            var factory = new ChannelFactory<IEcho>(new BasicHttpBinding(), Address);
            try { return factory.CreateChannel().Echo(text); }
            finally { factory.Abort(); }
        }
    }
}
