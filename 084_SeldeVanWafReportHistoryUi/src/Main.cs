/*
 * Each Start call returns a new report history control, which loads its data while being
 * constructed.
 */
using System.Windows.Controls;

namespace SeldeVan.Waf.ReportHistory.Ui
{
    public class Main
    {
        #region Public Methods

        public UserControl Start()
        {
            return new Views.ReportHistory();
        }
        #endregion Public Methods
    }
}
