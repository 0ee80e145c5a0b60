using System.Windows;

namespace SeldeVan.Baf.Core.Ui.CrashMessage
{
    /// <summary>
    /// The crash message program: started after the Tech Tool core UI crashed, it shows ProcessCrashedMessageBox
    /// (argument 1: the UI language).
    /// </summary>
    public partial class App : Application
    {
    }
}
