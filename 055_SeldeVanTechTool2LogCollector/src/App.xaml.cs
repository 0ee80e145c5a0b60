using System.Windows;

namespace SeldeVan.TechTool2.LogCollector
{
    /// <summary>
    /// Interaction logic for App.xaml
    /// </summary>
    public partial class App : Application
    {
    }
}
