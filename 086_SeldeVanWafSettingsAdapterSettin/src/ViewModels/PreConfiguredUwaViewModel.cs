/*
 * Applies a connected adapter's configuration either as loaded or from blank settings, behind one
 * command. With IsLoadedConfiguration it awaits ApplyChangesAsync on a UwaConfigurationViewModel
 * built with true and then raises RaiseClose. With IsBlankConfiguration it clears the adapter's
 * settings through the AdapterManager singleton and passes a new view model, built with false, to
 * OpenUwaConfiguration listeners. It forwards that model's RaiseClose as its own. IsSaving
 * disables the command while this runs, and if both flags are true, both branches run in order.
 */
namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    using System;

    using System.Windows.Input;
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

    public class PreConfiguredUwaViewModel : NotifyPropertyChanged, IPreConfiguredUwaViewModel
    {
        /// <summary>
        /// A value indicating whether the settings is being saved.
        /// </summary>
        private bool isSaving;

        private DelegateCommand applyChangesCommand;

        /// <summary>
        /// Gets the ApplyChanges command.
        /// </summary>
        public ICommand ApplyChangesCommand
        {
            get
            {
                // Created on first access; CanExecute reads the isSaving field.
                return this.applyChangesCommand ?? (this.applyChangesCommand = new DelegateCommand(this.ApplyConfiguration, () => !this.isSaving));
            }
        }

        public event EventHandler RaiseClose;
        public event OpenUwaConfigurationViewEventHandler OpenUwaConfiguration;

        public bool ApplyChangesSucceeded { get; set; }

        public bool IsLoadedConfiguration { get; set; }
        public bool IsBlankConfiguration { get; set; }

        public IUwaAdapter ConnectedToUsbWirelessAdapter { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the settings is being saved.
        /// </summary>
        public bool IsSaving
        {
            get
            {
                return this.isSaving;
            }

            set
            {
                // Raises a notification even when the value does not change.
                this.isSaving = value;
                this.RaisePropertyChanged(() => this.IsSaving);
            }
        }


        /// <summary>
        /// The loaded path is the default; the blank path runs only if a caller sets
        /// IsBlankConfiguration.
        /// </summary>
        public PreConfiguredUwaViewModel(IUwaAdapter connectedToUsbWirelessAdapter)
        {
            IsLoadedConfiguration = true;
            ConnectedToUsbWirelessAdapter = connectedToUsbWirelessAdapter;
        }

        /// <summary>
        /// Being async void, the command's caller cannot await it or observe its exceptions.
        /// </summary>
        private async void ApplyConfiguration()
        {
            this.IsSaving = true;
            var viewModel = new UwaConfigurationViewModel(ConnectedToUsbWirelessAdapter,
                                                          true);
            if (IsLoadedConfiguration)
            {
                await viewModel.ApplyChangesAsync();

                if (RaiseClose != null)
                {
                    RaiseClose(this,
                               new EventArgs());
                }
            }

            // Here the view model built above is replaced by one created after the adapter's
            // settings are cleared.
            if (IsBlankConfiguration)
            {

                AdapterManager.Instance.ClearAdapterSettings(ConnectedToUsbWirelessAdapter);

                viewModel = new UwaConfigurationViewModel(ConnectedToUsbWirelessAdapter, false);
                // Closing the opened configuration view then closes this view too, through
                // OnRaiseClose.
                viewModel.RaiseClose += OnRaiseClose;

                RaiseOpenUwaSettings(viewModel);
            }


            IsSaving = false;
        }

        private void OnRaiseClose(object sender, EventArgs eventArgs)
        {
            if (RaiseClose != null)
            {
                RaiseClose(this,
                           new EventArgs());
            }
        }

        private void RaiseOpenUwaSettings(IUwaConfigurationViewModel viewModel)
        {
            if (OpenUwaConfiguration != null)
            {
                OpenUwaConfiguration(this,
                                     viewModel);
            }
        }

    }
}
