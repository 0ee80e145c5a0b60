/*
 * Code-behind for the connection status view. It builds its own ConnectionStatusViewModel from the
 * main view presenter and binds it after the XAML loads.
 */
#region

using System.Windows.Controls;
using SeldeVan.Waf.ProductIdentification.Ui.ViewModels;

#endregion

namespace SeldeVan.Waf.ProductIdentification.Ui.Views {
    /// <summary>
    ///     Interaction logic for ConnectionStatusView.xaml
    /// </summary>
    public partial class ConnectionStatusView {
        /// <summary>
        /// Each view instance creates and holds one view model of its own.
        /// </summary>
        private ConnectionStatusViewModel connectionStatusViewModel;

        public ConnectionStatusView(Presenters.IMainViewPresenter mainViewPresenter) {
            connectionStatusViewModel = new ConnectionStatusViewModel(mainViewPresenter);
            InitializeComponent();
            DataContext = connectionStatusViewModel;
        }
    }
}
