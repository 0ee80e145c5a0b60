/*
 * Code-behind for a window showing an adapter's signal strength through an
 * ISignalStrengthViewModel, which is either supplied directly or built from an IUwaAdapter.
 * Closing goes through a routed command whose CanClose handler always allows it. The OnClosed
 * handler disposes whatever view model is the DataContext, including one passed in by a caller.
 */
using System;
using System.Windows;
using System.Windows.Input;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;


namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Interaction logic for SignalStrengthWindow.xaml
    /// </summary>
    internal partial class SignalStrengthWindow
    {
        private SignalStrengthWindow()
        {
            InitializeComponent();
            Icon = Images.GetImageSource(Images.IconType.Configure);
        }

        /// <summary>
        /// Builds a new SignalStrengthViewModel from the adapter and hands it to the view-model
        /// constructor, which does the null check and the binding.
        /// </summary>
        public SignalStrengthWindow(IUwaAdapter adapter) : this(new SignalStrengthViewModel(adapter))
        {
        }

        public SignalStrengthWindow(ISignalStrengthViewModel viewModel) : this()
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException(nameof(viewModel));
            }

            DataContext = viewModel;
        }

        private void OnClosed(object sender, EventArgs e)
        {
            // The pattern match skips disposal when DataContext is null or holds some other
            // object.
            if (this.DataContext is ISignalStrengthViewModel viewModel)
            {
                viewModel.Dispose();
            }
        }

        private void CanClose(object sender, CanExecuteRoutedEventArgs e)
        {
            e.CanExecute = true;
        }

        private void OnClose(object sender, ExecutedRoutedEventArgs e)
        {
            Close();
        }
    }
}
