using System;
using System.Threading;
using System.Windows;
using System.Windows.Threading;

namespace SeldeVan.Waf.Settings.AdapterSettings.Initializers
{
    using SeldeVan.Baf.Utility.Tracing;
    using SeldeVan.Waf.Settings.AdapterSettings.ViewModels;
    using SeldeVan.Baf.Utility.Utilities;

    /// <summary>
    /// Handles firmware update.
    /// </summary>
    public class UwaFirmwareUpdater
    {
        private FirmwareUpdateConditionsViewModel viewModel;

        /// <summary>
        /// Initializes a new instance of the <see cref="UwaFirmwareUpdater" /> class
        /// and add a <c>OpenFirmwareUpdate</c> eventhandler to the <see cref="AdapterConfigurationViewModel" />.
        /// </summary>
        public UwaFirmwareUpdater()
        {
            Tracer.TraceVerboseEntered();

            var actionControl = new UiActionControl();
            while (!actionControl.IsAvailable)
            {
                Thread.Sleep(50);
            }

            IAdapterConfigurationViewModel adapterConfigurationViewModel = new AdapterConfigurationViewModel();
            adapterConfigurationViewModel.OpenFirmwareUpdate += this.OnOpenFirmwareUpdate;
            adapterConfigurationViewModel.CloseFirmwareConditions += this.OnCloseFirmwareConditions;
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles the event of the OpenFirmwareUpdate of the view model.
        /// Method shows the firmware conditions dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="arg">The <see cref="EventArgs"/>.</param>
        private void OnOpenFirmwareUpdate(object sender, EventArgs arg)
        {
            Tracer.TraceVerboseEntered();
            Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
            {
                this.viewModel = new FirmwareUpdateConditionsViewModel();
                var window = new UwaUpdateConditionsWindow(this.viewModel);
                window.ShowDialog();
            }));
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Handles the event of the CloseFirmwareConditions of the view model.
        /// Method closes the firmware conditions dialog.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="arg">The <see cref="EventArgs"/>.</param>
        private void OnCloseFirmwareConditions(object sender, EventArgs arg)
        {
            Tracer.TraceVerboseEntered();
            if (this.viewModel != null)
            {
                Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Normal, new Action(() =>
                {
                    this.viewModel.CloseAction();
                }));
            }

            Tracer.TraceVerboseLeaving();
        }
    }
}
