using System;
using System.Linq;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.ServiceModel.Description;
using System.Xml.Linq;
using Moq;
using ProductServiceStandIn;
using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;
using SeldeVan.Baf.Utility.ServiceContracts.Helpers;
using SeldeVan.Waf.ProductService.Services;
using SeldeVan.Waf.Settings.AdapterSettings.Domains;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
using SeldeVan.Waf.Settings.AdapterSettings.Proxies;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.TechTool.AdapterHandler.DeviceConfiguration;
using SeldeVan.Waf.Ui.Common;
using Xunit;

namespace Settings.Tests
{
    /// <summary>086's AdapterManager against the product service stand-in (basicHttp on 127.0.0.1).</summary>
    public class AdapterManagerTests : IDisposable
    {
        private const string Description = @"
<ProductDescription>
  <Adapter Id='ADP-1' VendorName='Vendor' VendorDll='standin32.dll'><Device Id='1' Protocols='SaeJ1939' /></Adapter>
  <Adapters>
    <Adapter Id='ADP-1' VendorName='Vendor' VendorDll='standin32.dll'><Device Id='1' Name='USB1' Protocols='SaeJ1939' /></Adapter>
    <Adapter Id='UWA' VendorName='Movimento' VendorDll='uwa32.dll' ConnectionMode='Wifi'>
      <Device Id='16' Name='USB' Protocols='SaeJ1939' />
      <Device Id='32' Name='WLAN' Protocols='SaeJ1939' />
      <Uwa SerialNumber='1234' MacAddress='00-11-22-33-44-55' SdMemorySpace='1024' SoftwareVersion='2.1' NickName='UWA1' CommunicationMode='UsbAndDirectly'>
        <AdHoc Ssid='UWA1' Channel='5' IpNumber='10.1.1.1' NetMask='255.0.0.0' HostIpNumber='10.1.1.2' />
        <Infra Ssid='shop' AuthMode='Wpa' PreSharedKey='12345678' />
      </Uwa>
    </Adapter>
  </Adapters>
</ProductDescription>";

        private readonly StandInHost host;
        private readonly IAdapterManager manager;

        public AdapterManagerTests()
        {
            host = new StandInHost(ProductServiceStandIn.ProductDescription.Parse(XElement.Parse(Description)), 18794);
            host.Open();
            // The views take AdapterManager.Instance (internal); a fresh one per test, joined to the stand-in as the
            // module joins it (SetServiceFactory). The RP1210 configuration files of the machine stay out.
            var type = typeof(IAdapterManager).Assembly.GetType("SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter.AdapterManager", true);
            manager = (IAdapterManager)Activator.CreateInstance(type, true);
            type.GetProperty("Configuration").SetValue(manager, new NoDeviceConfiguration());
            manager.SetServiceFactory(new StandInFactory(host.Address));
        }

        public void Dispose()
        {
            host.Dispose();
        }

        private IWirelessUwaAdapter Uwa()
        {
            return manager.AdapterDrivers.SelectMany(d => d.Adapters).OfType<IWirelessUwaAdapter>().SingleOrDefault();
        }

        [Fact]
        public void SelectingTheUwaMakesItTheActiveAdapter()
        {
            Assert.Equal("standin32", manager.ActiveAdapter.SupportInformation.DriverName);

            manager.SetActiveAdapterAsync(Uwa()).Wait();
            manager.RefreshAsync().Wait();

            var active = Assert.IsAssignableFrom<IWirelessUwaAdapter>(manager.ActiveAdapter);
            Assert.Equal(1234u, active.UwaInformation.SerialNumber);
        }

        [Fact]
        public void FirmwareUpdateThatEndsInErrorIsReportedAsFailed()
        {
            // The stand-in's UWA driver carries no firmware, so the adapter ends the update with the Error status.
            manager.SetActiveAdapterAsync(Uwa()).Wait();
            ProvideWindowType();
            string message = null;
            var dialog = new Mock<IUserMessageDialog>();
            dialog.Setup(d => d.ShowDialog(It.IsAny<UserMessageType>(), It.IsAny<string>(), It.IsAny<string>(), It.IsAny<IButtonDefinition>()))
                  .Callback<UserMessageType, string, string, IButtonDefinition>((t, h, m, b) => message = m);
            var type = typeof(IFirmwareUpdateProgressViewModel).Assembly.GetType("SeldeVan.Waf.Settings.AdapterSettings.ViewModels.FirmwareUpdateProgressViewModel", true);
            var progress = (IFirmwareUpdateProgressViewModel)Activator.CreateInstance(type, manager, dialog.Object, new Mock<IErrorHandler>().Object);

            progress.StartUpdate().Wait();

            Assert.Equal("The firmware update failed.", message);
        }

        /// <summary>Mono has no WPF: the dialog's owner overload names PresentationFramework's Window; an empty one loads it.</summary>
        private static void ProvideWindowType()
        {
            AppDomain.CurrentDomain.AssemblyResolve += (sender, args) =>
            {
                if (new System.Reflection.AssemblyName(args.Name).Name != "PresentationFramework")
                {
                    return null;
                }
                var assembly = AppDomain.CurrentDomain.DefineDynamicAssembly(new System.Reflection.AssemblyName("PresentationFramework"), System.Reflection.Emit.AssemblyBuilderAccess.Run);
                assembly.DefineDynamicModule("PresentationFramework").DefineType("System.Windows.Window", System.Reflection.TypeAttributes.Public).CreateType();
                return assembly;
            };
        }

        [Fact]
        public void UwaSettingsAreSavedAndDeleted()
        {
            var uwa = Uwa();
            Assert.Equal("UWA1", uwa.Name);
            uwa.Name = "UWA2";
            uwa.UwaInformation.AccessPointSettings.PreSharedKey = "abcdefgh";

            manager.UpdateAdapterSettingsAsync(uwa).Wait();
            manager.RefreshAsync().Wait();

            Assert.Equal("UWA2", Uwa().Name);
            Assert.Equal("abcdefgh", Uwa().UwaInformation.AccessPointSettings.PreSharedKey);
            Assert.Equal("10.1.1.1", Uwa().UwaInformation.DirectWirelessSettings.IpNumber.ToString());

            manager.RemoveAdapterAsync(Uwa()).Wait();
            manager.RefreshAsync().Wait();

            Assert.Null(Uwa());
        }

        [Fact]
        public void ActivatingTheUwaDriverReportsTheUwaAsActivated()
        {
            var view = new AdapterConfigurationViewModel(manager);
            Assert.Equal("standin32", view.SelectedAdapter.SupportInformation.DriverName);
            string activated = null;
            var done = new System.Threading.ManualResetEventSlim();
            view.AdapterActivated += (sender, name) => { activated = name; done.Set(); };

            var driver = manager.AdapterDrivers.First(d => d.Adapters.Contains(Uwa()));
            driver.SelectedAdapter = Uwa();
            view.ActivateAdapter(driver);

            Assert.True(done.Wait(TimeSpan.FromSeconds(30)));
            Assert.Equal("UWA1", activated);
            Assert.Equal("UWA1", view.SelectedAdapter.Name);
        }

        private IUwaConfigurationViewModel OpenConfiguration(IUwaAdapter adapter)
        {
            // The adapter view opens the UWA settings window on the manager's adapter (internal view model).
            var type = typeof(IUwaConfigurationViewModel).Assembly.GetType("SeldeVan.Waf.Settings.AdapterSettings.ViewModels.UwaConfigurationViewModel", true);
            return (IUwaConfigurationViewModel)Activator.CreateInstance(type, adapter, false, manager);
        }

        [Fact]
        public void UwaWithoutAccessPointSsidIsEditedWithTheDefaultSsid()
        {
            var uwa = Uwa();
            uwa.UwaInformation.AccessPointSettings.Ssid = string.Empty;

            var configuration = OpenConfiguration(uwa);

            Assert.Equal("1234", configuration.Adapter.UwaInformation.AccessPointSettings.Ssid);
            Assert.Equal(string.Empty, uwa.UwaInformation.AccessPointSettings.Ssid);
        }

        [Fact]
        public void ValidatingTheEditedUwaLeavesTheListedUwaValid()
        {
            var uwa = Uwa();
            Assert.True(uwa.IsValid);

            var configuration = OpenConfiguration(uwa);
            configuration.Adapter.Name = "UWA 2";

            Assert.NotNull(configuration.Adapter["Name"]);
            Assert.False(configuration.Adapter.IsValid);
            Assert.True(uwa.IsValid);
        }

        private sealed class StandInFactory : IServiceFactory
        {
            private readonly Uri address;

            public StandInFactory(Uri address)
            {
                this.address = address;
            }

            public IService<T> GetService<T>() where T : class
            {
                if (typeof(T) != typeof(IProductService))
                {
                    return null;
                }
                var factory = new ChannelFactory<T>(new BasicHttpBinding(), new EndpointAddress(address));
                return new Channel<T>(factory);
            }

            public IService<T> GetService<T>(InstanceContext c) where T : class { return null; }
            public IService<T> GetService<T>(Binding b) where T : class { return null; }
            public IService<T> GetService<T>(Binding b, InstanceContext c) where T : class { return null; }
            public IService<T> GetService<T>(ServiceBindingType t) where T : class { return null; }
            public IService<T> GetService<T>(ServiceBindingType t, string c) where T : class { return null; }
            public IService<T> GetService<T>(ServiceBindingType t, InstanceContext c) where T : class { return null; }
            public IService<T> GetService<T>(ServiceBindingType t, string s, InstanceContext c) where T : class { return null; }
        }

        private sealed class Channel<T> : IService<T>
        {
            public Channel(ChannelFactory<T> factory)
            {
                Factory = factory;
                Proxy = factory.CreateChannel();
            }

            public event Action Faulted { add { } remove { } }
            public event EventHandler ChannelFaulted { add { } remove { } }
            public T Proxy { get; private set; }
            public ChannelFactory<T> Factory { get; private set; }
            public void Close() { Factory.Abort(); }
            public void AddEndpointBehavior(IEndpointBehavior b) { }
            public void AddExtension(IExtension<IContextChannel> e) { }
        }

        private sealed class NoDeviceConfiguration : IDeviceConfigurationFacade
        {
            public System.Collections.Generic.Dictionary<string, AdapterConfigurationsAdapterConfiguration> CombinedConfigurations { get; set; }
            public AdapterConfigurationsAdapterConfiguration GetConfig(string driverName) { return null; }
            public void Refresh() { }
            public Version GetAdapterDriverVersion(string driverDll) { return null; }
            public AdapterConfigurationsAdapterConfiguration CreateSelectedCombinedConfiguration(IAdapter adapter) { return null; }
            public bool SetSelectedDevice(string driverName, string selectedDeviceId) { return true; }
        }
    }
}
