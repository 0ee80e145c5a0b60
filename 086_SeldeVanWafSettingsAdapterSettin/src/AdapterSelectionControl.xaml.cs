/*
 * Provides the adapter selection page of the settings dialog as a WPF user control driven by an
 * adapter configuration view model. When the data context becomes such a view model, the control
 * subscribes to its events and answers each one by opening a modal window (unit configuration, UWA
 * configuration, signal strength, status) or by showing a message. After a dialog closes, a
 * configuration is saved or an adapter is activated, UpdateSelectedItem moves the grid's selected
 * row back to the view model's selected driver. Grid selection changes activate the chosen driver
 * when it is not yet activated. The ISettingsModule members return fixed values, and Cancel is
 * passed to the view model.
 */
using System;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;
using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
using SeldeVan.Waf.Ui.Common;
using SeldeVan.Baf.Ui.Common.Helpers;
using SeldeVan.Waf.Ui.Common.Entities.UserMessage;
using SeldeVan.Baf.Utility.Interfaces.Settings;
using SeldeVan.Baf.Utility.Interfaces.UserMessage;

namespace SeldeVan.Waf.Settings.AdapterSettings
{
    /// <summary>
    /// Interaction logic for AdapterSelectionControl.xaml
    /// </summary>
    public partial class AdapterSelectionControl : UserControl, ISettingsModule
    {
        #region Constructors

        public AdapterSelectionControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Rejects a null view model. The chained constructor runs InitializeComponent before the
        /// data context is assigned.
        /// </summary>
        public AdapterSelectionControl(IAdapterConfigurationViewModel viewModel) : this()
        {
            if (viewModel == null)
                throw new ArgumentNullException("viewModel");
            DataContext = viewModel;
        }

        #endregion

        #region Event handlers

        /// <summary>
        /// Subscribes only when the new context implements IAdapterConfigurationViewModel; any
        /// other context is ignored.
        /// </summary>
        private void OnDataContextChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            var viewModel = DataContext as IAdapterConfigurationViewModel;
            if (viewModel != null)
            {
                viewModel.OpenCommunicationUnitConfiguration += OnOpenCommunicationUnitConfiguration;
                viewModel.OpenUwaConfiguration += OnOpenUwaConfiguration;
                viewModel.OpenSignalStrength += OnOpenSignalStrength;
                viewModel.UwaConfigurationSaved += OnUwaConfigurationSaved;
                viewModel.AdapterActivated += OnAdapterActivated;
                viewModel.OpenStatus += OnOpenStatus;
            }

        }

        private void OnOpenUwaConfiguration(object sender, IUwaConfigurationViewModel viewModel)
        {
            var unitConfigurationWindow = new UwaConfigurationWindow(viewModel);
            // ShowDialog blocks here until the UWA configuration window closes.
            unitConfigurationWindow.ShowDialog();
        }

        private void OnOpenCommunicationUnitConfiguration(object sender, ICommunicationUnitConfigurationViewModel viewModel)
        {
            // Walks up the visual tree to the hosting window so the dialog is owned by it.
            var window = UiHelper.FindVisualParent<Window>(this);
            var unitConfigurationWindow = new CommunicationUnitConfiguration(viewModel) { Owner = window };
            unitConfigurationWindow.ShowDialog();
            // The dialog may have changed which driver is selected, so the grid row is re-synced
            // once it closes.
            UpdateSelectedItem();
        }

        private void OnOpenSignalStrength(object sender, Entities.UwaAdapters.IUwaAdapter adapter)
        {
            var signalStrengthWindow = new SignalStrengthWindow(new SignalStrengthViewModel(adapter));
            signalStrengthWindow.ShowDialog();
        }

        private void OnUwaConfigurationSaved(object sender, string adapterName, bool showMessage)
        {
            if (showMessage)
            {
                // The confirmation appears only when the event asks for it; the selection is
                // re-synced either way.
                UserMessageDialog.Show(UserMessageType.Information, UwaAdapter.hdrUwaConfigurationSaved, UwaAdapter.msgUwaConfigurationSaved, ButtonDefinition.Close);
            }
            UpdateSelectedItem();
        }

        private void OnAdapterActivated(object sender, string adapterName)
        {
            UpdateSelectedItem();
        }
        
        private void OnOpenStatus(object sender, Entities.UwaAdapters.IUwaAdapter adapter)
        {
            var w = new UwaStatusWindow(new UwaStatusViewModel(adapter));
            // Unlike the unit configuration dialog, this one is owned by the application's main
            // window.
            w.Owner = Application.Current.MainWindow;
            w.ShowDialog();
        }
       
        /// <summary>
        /// If no adapter is selected on startup (not possible through the UI)
        /// ensure that first adapter is selected and activated.
        /// </summary>
        private void OnSelectedAdapterChanged(object sender, SelectionChangedEventArgs e)
        {
            // Casts to the concrete class, because selectedAdapterDriver and ActivateAdapter are
            // read from it.
            var viewModel = DataContext as AdapterConfigurationViewModel;
            var adapterGrid = (DataGrid)sender;
            // AddedItems is zero if we are still on startup and no adapter has been selected
            if (e.AddedItems.Count == 0)
            {
                // Select visually the first row on Tool startup if no last active selected adapter exists
                if (adapterGrid.SelectedItem == null)
                {
                    // Selects the first row if the grid has any; with an empty grid SelectedItem
                    // stays null, and nothing below runs.
                    adapterGrid.SelectedIndex = 0;
                }
                else
                {
                    // Update the selected item according to what's loaded from the settings xml
                    UpdateSelectedItem();
                }
            }

            // Scrolls to the selected row and activates its driver only when the view model's
            // selected driver is not already marked IsSelected.
            if (adapterGrid.SelectedItem != null)
            {
                // If no scrollbar exists it is no involvement
                adapterGrid.ScrollIntoView(adapterGrid.SelectedItem);
                
                // Check if selected adapter driver is activted, i.e. if it has been loaded
                if (!viewModel.selectedAdapterDriver.IsSelected)
                {
                    viewModel.ActivateAdapter(adapterGrid.SelectedItem as Entities.IAdapterDriver);
                }
            }
        }

        /// <summary>
        /// Update the selected item in the DataGrid
        /// </summary>
        private void UpdateSelectedItem()
        {
            var viewModel = DataContext as IAdapterConfigurationViewModel;
            // Finds the row by position, e.g. drivers [A, B, C] with B selected gives index 1; a
            // driver missing from the list gives -1, which clears the grid's selection.
            if (viewModel != null) AdapterList.SelectedIndex = viewModel.LocalAdapterDrivers.ToList().IndexOf(viewModel.SelectedAdapterDriver);
        }

        #endregion

        #region ISettingsModule Members

        public event EventHandler Changes;

        public bool CanSendChangeEvent
        {
            // This module always reports that it can send change events.
            get { return true; }
        }

        public string Caption
        {
            get { return AdapterSelection.hdrCommunicationUnitModuleCaption; }
        }

        public bool ChangesRequireRestart
        {
            get { return false; }
        }

        /// <summary>
        /// Nothing is applied here; success is returned at once.
        /// </summary>
        public bool ApplyChanges()
        { 
            return true;
        }

        /// <summary>
        /// Rolls back through the concrete view model's Cancel.
        /// </summary>
        public void Cancel()
        {
            var DataModel = DataContext as AdapterConfigurationViewModel;
            DataModel.Cancel();
        }

        #endregion
    }
}
