using System.Windows.Controls;

namespace SeldeVan.Waf.ConcernReport.Ui
{
    /// <summary>
    /// The entry the host calls: returns the concern report form.
    /// </summary>
    public class Main
    {
        public UserControl Start()
        {
            return new Views.MainView();
        }
    }
}
