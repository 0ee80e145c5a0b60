using System.Windows;

namespace SeldeVan.TechTool2.InstallationCheck
{
    public partial class App : Application
    {
    }
}
