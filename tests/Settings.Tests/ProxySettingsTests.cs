using System;
using System.IO;
using System.Xml.Serialization;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Waf.Settings.ProxySettings;
using SeldeVan.Waf.Settings.ProxySettings.Models;
using SeldeVan.Waf.Settings.ProxySettings.ViewModels;
using Xunit;

namespace Settings.Tests
{
    public class ProxySettingsTests : IDisposable
    {
        private readonly string folder = Path.Combine(Path.GetTempPath(), "ProxySettingsTests-" + Guid.NewGuid().ToString("N"));

        private string Location => Path.Combine(folder, "Settings", "ProxyAuthentication.xml");

        public void Dispose()
        {
            if (Directory.Exists(folder)) Directory.Delete(folder, true);
        }

        [Fact]
        public void AppliedSettingsAreStoredInTheFormTheNetworkLayerReadsAndLoadedAgain()
        {
            IProxySettingsViewModel viewModel = new ProxySettingsViewModel(new ProxySettingsModel(Location));
            viewModel.IsProxyAuthenticationEnabled = true;
            viewModel.Username = "workshop\\jdoe";
            viewModel.Password = "s3cret";

            viewModel.ApplyChangesCommand.Execute(null);

            Assert.True(viewModel.ApplyChangesSucceeded);
            ProxyServerHelper.AuthenticationSettings stored;
            using (var reader = File.OpenText(Location))
            {
                stored = (ProxyServerHelper.AuthenticationSettings)new XmlSerializer(typeof(ProxyServerHelper.AuthenticationSettings)).Deserialize(reader);
            }
            Assert.True(stored.IsAuthenticationRequired());
            Assert.Equal("workshop\\jdoe", ProxyServerHelper.Decrypt(stored.Username));
            Assert.Equal("s3cret", ProxyServerHelper.Decrypt(stored.Password));

            var reloaded = new ProxySettingsViewModel(new ProxySettingsModel(Location));
            Assert.True(reloaded.IsProxyAuthenticationEnabled);
            Assert.Equal("workshop\\jdoe", reloaded.Username);
            Assert.Equal("s3cret", reloaded.Password);
        }

        [Fact]
        public void CredentialsWithNonAsciiLettersAreStoredAndReadBackUnchanged()
        {
            var model = new ProxySettingsModel(Location) { IsProxyAuthenticationEnabled = true, Username = "Jürgen", Password = "Kühlschrank" };
            Assert.True(model.ApplyChanges());

            var reloaded = new ProxySettingsModel(Location);
            Assert.Equal("Jürgen", reloaded.Username);
            Assert.Equal("Kühlschrank", reloaded.Password);
        }

        [Fact]
        public void CancelDropsTheEditsAndKeepsTheStoredSettings()
        {
            var model = new ProxySettingsModel(Location) { IsProxyAuthenticationEnabled = true, Username = "jdoe", Password = "old" };
            Assert.True(model.ApplyChanges());
            IProxySettingsViewModel viewModel = new ProxySettingsViewModel(model);
            viewModel.IsProxyAuthenticationEnabled = false;
            viewModel.Password = "new";

            viewModel.CancelCommand.Execute(null);

            Assert.True(model.IsProxyAuthenticationEnabled);
            Assert.Equal("old", model.Password);
            Assert.True(new ProxySettingsModel(Location).IsProxyAuthenticationEnabled);
        }
    }
}
