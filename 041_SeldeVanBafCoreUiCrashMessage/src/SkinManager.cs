/*
 * Picks a skin folder and device type from app configuration, branding information and user
 * settings. It loads two XAML resource dictionaries from that folder into the application
 * resources: the base style first, then an application-specific style. The active skin name is
 * remembered, so a repeated load for the same skin does nothing. It also resolves the application
 * name through a chain of fallbacks and saves the result to user settings. A small helper switches
 * the thread's UI culture after checking that resources exist for it.
 */
using System;
using System.Configuration;
using System.Diagnostics.CodeAnalysis;
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Markup;
using System.Xml;

using SeldeVan.Baf.Core.Ui.CrashMessage.Common.Resources;
using SeldeVan.Baf.Core.Ui.CrashMessage.Properties;

namespace SeldeVan.Baf.Core.Ui.CrashMessage
{
    /// <summary>
    /// Class that handles all the skin and language functions.
    /// </summary>
    public static class SkinManager
    {
        #region Private members

        /// <summary>
        /// Relative path segments combined by FindSkinLocation. They resolve against the process's
        /// current directory.
        /// </summary>
        private static string _stylePath1 = "Common";
        private static string _stylePath2 = "Styles";
        private static string _styleDefaultPath = "Default";
        private static string _bafStyleFileName = "BafStyle.xaml";
        private static string _applicationStyleFileNameDefault = "WafStyle.xaml";

        /// <summary>
        /// Resource key for the application name. Branding can extend it with a suffix, for example
        /// "X" gives "baf:ApplicationNameX".
        /// </summary>
        private static string _applicationNameKeyDefault = "baf:ApplicationName";
        private static string _applicationNameKeySuffix = "";
        /// <summary>
        /// Cached result of ApplicationName. Empty means it has not been resolved yet, and
        /// InitSkin(branding) resets it to that state.
        /// </summary>
        private static string _applicationName = "";

        /// <summary>
        /// Skin whose dictionaries were loaded last. LoadBrandedResources compares against it to
        /// skip reloading.
        /// </summary>
        private static string _activeSkin = "";

        #endregion

        /// <summary>
        /// Retrieves the name of the application using the following search order:
        /// 1.ApplicationName at application settings
        /// 2.ApplicationName at user settings
        /// 3.baf:ApplicationName at resources
        /// 4.strApplicationName at UiTexts
        /// </summary>
        public static string ApplicationName
        {
            get
            {
                // Once a non-empty name is cached, the getter returns it without checking
                // configuration again.
                if (string.IsNullOrEmpty(_applicationName))
                {
                    try
                    {
                        // A missing key makes AppSettings return null, so Trim throws. That
                        // NullReferenceException is caught and only traced.
                        _applicationName = ConfigurationManager.AppSettings["ApplicationName"].Trim();
                    }
                    catch
                    {
                        SeldeVan.Baf.Utility.Tracing.Tracer.TraceInformationTM("SkinManager", "ApplicationName", "Error in ApplicationName");
                    }
                    // Runs the remaining fallbacks. It does nothing if configuration already
                    // supplied a non-empty name.
                    SaveApplicationNameSettings();
                }
                return _applicationName;
            }
        }

        private static void SaveApplicationNameSettings()
        {
            if (string.IsNullOrEmpty(_applicationName))
            {
                _applicationName = Properties.Settings.Default.ApplicationName;
                if (string.IsNullOrEmpty(_applicationName))
                {
                    // The TextBlock is used only to resolve a resource key to its text. The
                    // branded key with suffix is tried before the plain key.
                    TextBlock txtBlk = new TextBlock();
                    txtBlk.SetResourceReference(TextBlock.TextProperty, _applicationNameKeyDefault + _applicationNameKeySuffix);
                    _applicationName = txtBlk.Text;

                    if (string.IsNullOrEmpty(_applicationName))
                    {
                        txtBlk.SetResourceReference(TextBlock.TextProperty, _applicationNameKeyDefault);
                        _applicationName = txtBlk.Text;

                        if (string.IsNullOrEmpty(_applicationName))
                        {
                            _applicationName = UiTexts.strApplicationName;
                        }
                    }
                    // Only a name found beyond the settings step is saved back to user settings. A
                    // name taken from configuration or from settings is not saved again.
                    Properties.Settings.Default.ApplicationName = _applicationName;
                    Properties.Settings.Default.Save();
                }
            }
        }

         /// <summary>
        /// Retrieves the Application Skin.
        /// </summary>
        public static string ApplicationSkin
        {
            get { return _activeSkin; }
        }

        /// <summary>
        /// This function default the skin.
        /// </summary>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "ToDo: Fix later.")]
        public static void InitSkin()
        {
            // Uses a newly constructed BrandingInformation. Unlike the overload, it keeps the
            // current name-key suffix and cached application name.
            LoadBrandedResources(new Utility.Interfaces.Authorization.BrandingInformation());
        }

        /// <summary>
        /// This function initialize the skin.
        /// </summary>
        /// <param name="branding">An object with Branding information.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "ToDo: Fix later.")]
        public static void InitSkin(Utility.Interfaces.Authorization.BrandingInformation branding)
        {
            // Resources are loaded before the suffix changes, but the name is not looked up during
            // loading.
            LoadBrandedResources(branding);
            _applicationNameKeySuffix = branding.ApplicationNameKey;
            // Clearing the cache and the in-memory setting makes the next ApplicationName read
            // resolve again with the new suffix and then save it.
            _applicationName = "";
            Settings.Default.ApplicationName = _applicationName;
        }

        /// <summary>
        /// This function loads skin specific resources.
        /// </summary>
        /// <param name="branding">An object with Branding information.</param>
        [SuppressMessage("Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "0", Justification = "ToDo: Fix later.")]
        public static void LoadBrandedResources(Utility.Interfaces.Authorization.BrandingInformation branding)
        {
            string styleUri;
            string device = "";
            string skinName = "";
            string styleFileName = "";
            

            skinName = GetSkinName(branding);
            // Reloads only when the skin changes, compared case-insensitively; "default" and
            // "Default" count as the same skin. A change in device or style file alone does not
            // trigger a reload.
            if (string.IsNullOrEmpty(skinName) || (string.Compare(_activeSkin, skinName, StringComparison.OrdinalIgnoreCase) != 0))
            {
                device = GetDevice();
                // Every merged dictionary is removed, not just the skin ones. The two loaded below
                // are the only ones left.
                Application.Current.Resources.MergedDictionaries.Clear();

                styleUri = FindSkinLocation(skinName, device);

                try
                {
                    using (XmlReader reader = XmlReader.Create(Path.Combine(styleUri, _bafStyleFileName)))
                    {
                        ResourceDictionary bafStyle = (ResourceDictionary)XamlReader.Load(reader);
                        // The base style is merged first. Merged dictionaries added later win on
                        // duplicate keys, so the application style can override it.
                        Application.Current.Resources.MergedDictionaries.Add(bafStyle);
                    }
                }
                catch (Exception ex)
                {
                    // A failed load is reported to the error handler with the file and folder
                    // attached. Loading then continues with the application style.
                    ex.Data.Add("_bafStyleFileName", _bafStyleFileName);
                    ex.Data.Add("styleUri", styleUri);
                    ((Utility.Interfaces.ErrorHandling.IErrorHandler)Utility.ExceptionManagement.ErrorHandler.Instance).HandleException(ex);
                }

                styleFileName = GetApplicationStyleFileName(branding);
                try
                {
                    using (XmlReader reader = XmlReader.Create(Path.Combine(styleUri, styleFileName)))
                    {
                        ResourceDictionary wafStyle = (ResourceDictionary)XamlReader.Load(reader);
                        Application.Current.Resources.MergedDictionaries.Add(wafStyle);
                    }
                }
                catch (Exception ex)
                {
                    ex.Data.Add("styleFileName", styleFileName);
                    ex.Data.Add("styleUri", styleUri);
                    ((Utility.Interfaces.ErrorHandling.IErrorHandler)Utility.ExceptionManagement.ErrorHandler.Instance).HandleException(ex);
                }

                // The skin is recorded even if either file failed to load, so a later call with
                // the same skin does not retry.
                _activeSkin = skinName;
            }
        }

        private static string FindSkinLocation(string skinName, string device)
        {
            string styleUri;

            // Example with skin "Blue" and device "PC": try Common\Blue\Styles\PC. If
            // BafStyle.xaml is absent there, try Common\Default\Styles\PC, then fall back to
            // Common\Styles\PC without checking.
            if (!string.IsNullOrEmpty(skinName))
            {
                // find skin specific path
                styleUri = Path.Combine(_stylePath1, skinName);
                styleUri = Path.Combine(styleUri, _stylePath2);
                styleUri = Path.Combine(styleUri, device);
                if (!File.Exists(Path.Combine(styleUri, _bafStyleFileName)))
                {
                    // find default path
                    styleUri = Path.Combine(_stylePath1, _styleDefaultPath);
                    styleUri = Path.Combine(styleUri, _stylePath2);
                    styleUri = Path.Combine(styleUri, device);
                    if (!File.Exists(Path.Combine(styleUri, _bafStyleFileName)))
                    {
                        // use root path
                        styleUri = Path.Combine(_stylePath1, _stylePath2);
                        styleUri = Path.Combine(styleUri, device);
                    }
                }
            }
            else
            {
                // skinName is empty use root path
                styleUri = Path.Combine(_stylePath1, _stylePath2);
                styleUri = Path.Combine(styleUri, device);
            }

            return styleUri;
        }

        private static string GetApplicationStyleFileName(Utility.Interfaces.Authorization.BrandingInformation branding)
        {
            // Order is branding, then user settings, then WafStyle.xaml. The result is never
            // empty.
            string styleFileName = branding.StyleFileName;

            // if no skin and no brand choosen use user settings
            if (string.IsNullOrEmpty(styleFileName))
            {
                styleFileName = Settings.Default.StyleFileName;
                if (string.IsNullOrEmpty(styleFileName))
                {
                    styleFileName = _applicationStyleFileNameDefault;
                }
            }
            return styleFileName;
        }

        private static string GetSkinName(Utility.Interfaces.Authorization.BrandingInformation branding)
        {
            string skinName = "";

            try
            {
                // A missing key throws on Trim, and a blank value trims to empty; either case
                // moves on to the fallbacks.
                skinName = ConfigurationManager.AppSettings["SkinName"].Trim();
            }
            catch
            {
                SeldeVan.Baf.Utility.Tracing.Tracer.TraceInformationTM("SkinManager", "GetSkinName", "Error in GetSkinName");
            }
        
            // if no skin choosen, try user defined skin
            if (string.IsNullOrEmpty(skinName))
            {
                skinName = branding.SkinName;

                // if no skin choosen, try default skin from settings
                if (string.IsNullOrEmpty(skinName))
                {
                    skinName = Settings.Default.SkinName;
                    if (string.IsNullOrEmpty(skinName))
                    {
                        // The final fallback is the non-empty "Default", so this method never
                        // returns an empty skin name.
                        skinName = _styleDefaultPath;
                    }
                }
            }

            return skinName;
        }

        private static string GetDevice()
        {
            string device = "";


            try
            {
                // A missing key throws on Trim; the error is only traced and the device stays
                // empty.
                device = ConfigurationManager.AppSettings["DeviceType"].Trim();
            }
            catch
            {
                SeldeVan.Baf.Utility.Tracing.Tracer.TraceInformationTM("SkinManager", "GetDevice", "Error in GetDevice");
            }

            // Normalizes to exactly two folder names. "touchscreen" becomes "TouchScreen";
            // anything else, including empty or "Tablet", becomes "PC".
            if (string.Compare(device, "TouchScreen", StringComparison.OrdinalIgnoreCase) == 0)
            {
                device = "TouchScreen";
            }
            else
            {
                device = "PC";
            }
            return device;
        }

        #region Language functions

        /// <summary>
        /// Sets the specified language if it is supported by the application.
        /// </summary>
        /// <param name="language">sets the specified language</param>
        /// <returns>True if the language is supported and was set.</returns>
        public static bool SetUILanguage(string language)
        {
            // This is a hot fix for handling wrong supported tool language
            // Serbian, Montenegro language code is not supported by .Net
            if (language == "sr-CS" || language == "sr-SP-Latn")
            {
                language = "sr-Latn-CS";
            }
            // Supported means a resource set for the culture was found. Empty input or an invalid
            // culture name returns false.
            bool supported = Texts.IsLanguageSupported(language);

            if (supported)
            {
                // Only the calling thread's UI culture changes. Other threads keep theirs.
                System.Threading.Thread.CurrentThread.CurrentUICulture = new System.Globalization.CultureInfo(language);
            }
            return supported;
        }

        #endregion
    }
}
