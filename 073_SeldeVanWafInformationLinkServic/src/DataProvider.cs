/*
 * Maps each schema enum value to the full path of its XML data file. GetPathToData picks a fixed
 * file name per schema, and GetFullFilename places it in the data folder taken from the
 * application settings. Schemas it does not list get an empty string instead of a path.
 */
using System.IO;
using SeldeVan.Baf.Utility.Helpers;
using SeldeVan.Waf.InformationLinkService.Properties;
using SeldeVan.Waf.InformationLinkService.Schemas;

namespace SeldeVan.Waf.InformationLinkService
{
    /// <summary>
    /// Dataprovider for Application eg. LinkSettings
    /// </summary>
    public class DataProvider: IDataProvider
    {
        /// <summary>
        /// Gets the full filename.
        /// </summary>
        /// <param name="filename">The filename.</param>
        /// <returns></returns>
        private string GetFullFilename(string filename)
        {
            // The DataFolder setting is first passed through PathHelper.GetFolderFromEnumString,
            // and the folder it returns is used.
            string folder = PathHelper.GetFolderFromEnumString(Settings.Default.DataFolder);
            // When that lookup returns null, the setting's text itself is used as the folder path.
            if (folder == null) folder = Settings.Default.DataFolder;
            // All file names passed in are relative, so Path.Combine joins them under the folder;
            // for example, folder "C:\Data" gives "C:\Data\Companies.xml".
            return Path.Combine(folder, filename);
        }

        /// <summary>
        /// Gets the path to data.
        /// </summary>
        /// <param name="schema">The schema.</param>
        /// <returns></returns>
        public string GetPathToData(Schemas.Schemas schema)
        {
            // Each listed schema maps to a file named after the enum member plus ".xml", which
            // makes the mapping easy to extend.
            switch (schema)
            {
                case Schemas.Schemas.BALinkAppSettings:
                    return GetFullFilename("BALinkAppSettings.xml");
                case Schemas.Schemas.Companies:
                    return GetFullFilename("Companies.xml");
                case Schemas.Schemas.Company_BALinkApplications:
                    return GetFullFilename("Company_BALinkApplications.xml");
                case Schemas.Schemas.Company_LinkApplications:
                    return GetFullFilename("Company_LinkApplications.xml");
                case Schemas.Schemas.ConnectivitySettings:
                    return GetFullFilename("ConnectivitySettings.xml");
                case Schemas.Schemas.DefaultUserConnectivitySettings:
                    return GetFullFilename("DefaultUserConnectivitySettings.xml");
                case Schemas.Schemas.InformationCategories:
                    return GetFullFilename("InformationCategories.xml");
                case Schemas.Schemas.InformationSourceSystemSettings:
                    return GetFullFilename("InformationSourceSystemSettings.xml");
                case Schemas.Schemas.LinkApplicationSettings:
                    return GetFullFilename("LinkApplicationSettings.xml");
                case Schemas.Schemas.UserConnectivitySettings:
                    return GetFullFilename("UserConnectivitySettings.xml");
                case Schemas.Schemas.CompanyRules:
                    return GetFullFilename("CompanyRules.xml");
                // Any schema value not listed returns string.Empty rather than throwing, and the
                // data folder setting is never read in that case.
                default:
                    return string.Empty;
            }
        }
    }
}
