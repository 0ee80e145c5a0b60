/*
 * Carries the style file, skin and application name key used for branding. The parameterless
 * constructor sets all three to empty strings, so readers see no null unless a caller assigns one.
 */
namespace SeldeVan.Baf.Utility.Interfaces.Authorization
{
    public class BrandingInformation
    {
        public BrandingInformation()
        {
            StyleFileName = "";
            SkinName = "";
            ApplicationNameKey = "";
        }

        public BrandingInformation(string styleFileName, string skinName, string applicationNameKey)
        {
            StyleFileName = styleFileName;
            SkinName = skinName;
            ApplicationNameKey = applicationNameKey;
        }

        public string StyleFileName { get; set; }
        public string SkinName { get; set; }
        public string ApplicationNameKey { get; set; }
    }
}
