/*
 * Reads and writes the KeepServicesRunning flag in the application settings.
 */
using SeldeVan.Baf.Utility.Properties;

namespace SeldeVan.Baf.Utility.Interfaces.Settings
{
    public static class UserSettings
    {
        public static bool GetKeepServicesRunning()
        {
           return SeldeVan.Baf.Utility.Properties.Settings.Default.KeepServicesRunning;
        }

        public static void SaveKeepServicesRunning (bool keepServicesRunning)
        {
            SeldeVan.Baf.Utility.Properties.Settings.Default.KeepServicesRunning = keepServicesRunning;
            // Save persists the value for the next start; without it, the change is lost on exit.
            SeldeVan.Baf.Utility.Properties.Settings.Default.Save();
        }
    }
}
