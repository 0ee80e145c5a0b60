using System.Globalization;
using System.Reflection;
using System.Resources;

namespace SeldeVan.Baf.Core.Ui.CrashMessage.Common.Resources
{
    /// <summary>
    /// Represents the texts of the application.
    /// </summary>
    internal static class Texts
    {
        #region Private members

        private static ResourceManager resourceManager = new ResourceManager(
            "SeldeVan.Baf.Core.Ui.CrashMessage.Common.Resources.UiTexts", 
            Assembly.GetExecutingAssembly());

        #endregion

        /// <summary>
        /// Checks if a language is supported by this applications, another assembly or the framework.
        /// </summary>
        ///<param name="languageCode">The language code that will be checked.</param>
        ///<returns>True if the language is supported (not null or empty).</returns>
        public static bool IsLanguageSupported(string languageCode)
        {
            if (string.IsNullOrEmpty(languageCode))
            {
                return false;
            }

            try
            {
                ResourceSet resourceSet = resourceManager.GetResourceSet(new CultureInfo(languageCode), true, false);

                return resourceSet != null;
            }
            catch
            {
                return false;
            }
        }
    }
}
