using SeldeVan.Baf.Utility.Interfaces.Settings;
using SeldeVan.Baf.Utility.Properties;
using Xunit;

namespace Baf.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void Settings_ReadApplicationValuesFromAssemblyConfig_AndSaveUserValues()
        {
            Assert.Equal("SeldeVan.Baf.Utility.unity.config", Settings.Default.ErrorHandlerUnityConfigFile);
            Assert.Equal("ErrorHandlerContainer", Settings.Default.ErrorHandlerUnityRepositoryName);

            bool before = UserSettings.GetKeepServicesRunning();
            UserSettings.SaveKeepServicesRunning(!before);
            Assert.Equal(!before, UserSettings.GetKeepServicesRunning());
            UserSettings.SaveKeepServicesRunning(before);
        }
    }
}
