/*
 * At startup, merges an optional XAML style dictionary from the settings path into the application
 * resources, then runs normal startup and sets the current thread's UI culture to its formatting
 * culture.
 */
using System.IO;
using System.Threading;
using System.Windows;
using System.Windows.Markup;

namespace SeldeVan.Waf.SupportInformation.Standalone
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : System.Windows.Application
    {
        protected override void OnStartup(StartupEventArgs e)
        {
            if (File.Exists(global::SeldeVan.Waf.SupportInformation.Standalone.Properties.Settings.Default.StylesPath))
            {
                using (var xr = System.Xml.XmlReader.Create(global::SeldeVan.Waf.SupportInformation.Standalone.Properties.Settings.Default.StylesPath))
                {
                    // A file whose root element is not a ResourceDictionary is read but ignored,
                    // so the default styles stay in effect.
                    if (XamlReader.Load(xr) is ResourceDictionary styles)
                    {
                        Resources.MergedDictionaries.Add(styles);
                    }
                }
            }

            base.OnStartup(e);

            Thread.CurrentThread.CurrentUICulture = System.Globalization.CultureInfo.CurrentCulture;
        }
    }
}
