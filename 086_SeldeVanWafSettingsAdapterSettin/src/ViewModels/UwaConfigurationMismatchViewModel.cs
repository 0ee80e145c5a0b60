namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    using System;

    using System.Windows.Input;
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;

    public class UwaConfigurationMismatchViewModel : NotifyPropertyChanged, IUwaConfigurationMismatchViewModel
    {
        /// A value indicating whether the client configuration is selected
        private bool isClientSelected;

        /// A value indicating whether the settings is being saved.
        private bool isSaving;

        /// A value indicating whether the adapter configuration is selected.
        private bool isAdapterSelected;

        private DelegateCommand applyChangesCommand;

        public UwaConfigurationMismatchViewModel(IUwaAdapter connectedAdapter, IUwaAdapter selectedUwaAdapter)
        {
            this.isAdapterSelected = true;
            this.isClientSelected = false;
            this.ConnectedAdapter = connectedAdapter;
            this.SelectedUwaAdapter = selectedUwaAdapter;
        }

        public bool ApplyChangesSucceeded { get; set; }
        public IUwaAdapter ConnectedAdapter { get; protected set; }
        public event EventHandler RaiseClose;

        public IUwaAdapter SelectedUwaAdapter { get; protected set; }

        /// <summary>
        /// Gets or sets a value indicating whether the client configuration is selected.
        /// </summary>
        public bool IsClientSelected
        {
            get
            {
                return this.isClientSelected;
            }

            set
            {
                if (value != this.isClientSelected)
                {
                    this.isClientSelected = value;

                    if (this.isClientSelected)
                    {
                        this.IsAdapterSelected = false;
                    }

                    this.RaisePropertyChanged(() => this.IsClientSelected);
                }
            }
        }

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
                this.isSaving = value;
                this.RaisePropertyChanged(() => this.IsSaving);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the adapter configuration is selected.
        /// </summary>
        public bool IsAdapterSelected
        {
            get
            {
                return this.isAdapterSelected;
            }

            set
            {
                if (value != this.isAdapterSelected)
                {
                    this.isAdapterSelected = value;

                    if (this.isAdapterSelected)
                    {
                        this.IsClientSelected = false;
                    }

                    this.RaisePropertyChanged(() => this.IsAdapterSelected);
                }
            }
        }
        #region Command properties

        /// <summary>
        /// Gets the ApplyChanges command.
        /// </summary>
        public ICommand ApplyChangesCommand
        {
            get
            {
                return this.applyChangesCommand ?? (this.applyChangesCommand = new DelegateCommand(this.ResolveMismatch, () => !this.isSaving));
            }
        }
        #endregion

        private async void ResolveMismatch()
        {
            this.IsSaving = true;

            var uwaConfiguration = IsAdapterSelected ? ConnectedAdapter : SelectedUwaAdapter;
            IUwaConfigurationViewModel viewModel = new UwaConfigurationViewModel(uwaConfiguration,
                                                          true);

            await viewModel.ApplyChangesAsync();

            this.IsSaving = false;

            if (RaiseClose != null)
            {
                RaiseClose(this,
                           new EventArgs());
            }
        }


    }
}
