/*
 * Turns the configured label save folder into a real path and makes sure the folder exists before
 * returning it.
 */
using System;
using System.IO;
using SeldeVan.Waf.PrintEngineLabel.Ui.Properties;

namespace SeldeVan.Waf.PrintEngineLabel.Ui.Common.Configuration
{
    public static class LocationHelper
    {
        public static string GetSaveFolder()
        {
            var commonAppData = Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData);

            string saveLocation = Settings.Default.SaveLocation;
            saveLocation = Environment.ExpandEnvironmentVariables(saveLocation);
            // Environment expansion leaves unknown names such as %CommonApplicationData%
            // unchanged, so this token is replaced separately with the machine-wide application
            // data folder.
            saveLocation = saveLocation.Replace("%CommonApplicationData%", commonAppData);

            // CreateDirectory also creates any missing parent folders.
            if (!Directory.Exists(saveLocation))
            {
                Directory.CreateDirectory(saveLocation);
            }

            return saveLocation;
        }
    }
}
