using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Data;

using SeldeVan.TechTool2.TTRemoval.Managers;
using SeldeVan.TechTool2.TTRemoval.ViewModels;

namespace SeldeVan.TechTool2.TTRemoval.View
{
    /// <summary>
    /// Interaction logic for TTRemovalView.xaml: the Installation Support Tool creates it with its administrator flag,
    /// which opens the full mode.
    /// </summary>
    public partial class TTRemovalView : UserControl
    {
        private readonly IUninstallerViewModel viewModel;

        public TTRemovalView() : this(false) { }

        public TTRemovalView(object tag)
        {
            InitializeComponent();

            this.Tag = tag;
            viewModel = new UninstallerViewModel(new TTRemovalManager()) { IsFullMode = tag is bool && (bool)tag };

            // the removal runs on its own thread and fills the log there (under a lock on it)
            BindingOperations.EnableCollectionSynchronization(viewModel.TTRemovalManager.LogEntries, viewModel.TTRemovalManager.LogEntries);
            this.DataContext = viewModel;
        }

        private void OnRemove(object sender, RoutedEventArgs e)
        {
            if (!viewModel.TTRemovalManager.IsNotExecuting()
                || MessageBox.Show("Tech Tool will be removed from this computer. Continue?", "TT Removal", MessageBoxButton.YesNo, MessageBoxImage.Question) != MessageBoxResult.Yes)
            {
                return;
            }

            bool removeAll = !viewModel.IsFullMode;
            Task.Factory.StartNew(() => viewModel.TTRemovalManager.RemoveTT(removeAll));
        }

        private void OnSelectAll(object sender, RoutedEventArgs e)
        {
            viewModel.TTRemovalManager.SelectAllPrograms();
        }

        private void OnDeselectAll(object sender, RoutedEventArgs e)
        {
            viewModel.TTRemovalManager.DeselectAllPrograms();
        }

        private void OnCopyLog(object sender, RoutedEventArgs e)
        {
            MessageBox.Show("The log was copied to " + viewModel.TTRemovalManager.CopyLog(), "TT Removal", MessageBoxButton.OK, MessageBoxImage.Information);
        }
    }
}
