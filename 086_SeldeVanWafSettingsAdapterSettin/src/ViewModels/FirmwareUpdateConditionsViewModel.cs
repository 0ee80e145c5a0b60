namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    using System;
    using System.Windows.Input;
    using SeldeVan.Baf.Ui.Common;
    using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
    using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
    using SeldeVan.Waf.Utility;

    /// <summary>
    /// The view model for confirming the firmware update conditions.
    /// </summary>
    public class FirmwareUpdateConditionsViewModel : NotifyPropertyChanged, IFirmwareUpdateConditionsViewModel
    {
        private readonly IUwaAdapter adapter;

        /// <summary>
        /// A value indicating whether the user is warned.
        /// </summary>
        private bool userIsWarned;
        private ICommand confirmUpdateCommand;
        #region Data Validation Properties
        /// <summary>
        /// Gets or sets a value indicating whether the user is warned.
        /// </summary>
        public bool UserIsWarned
        {
            get
            {
                return this.userIsWarned;
            }
            set
            {
                if (this.userIsWarned != value)
                {
                    this.userIsWarned = value;
                    this.RaisePropertyChanged(() => this.UserIsWarned);
                }
            }
        }

        #endregion
        #region Events

        public event EventHandler ConfirmUpdateCommandExecuted;

        #endregion

        #region Command properties

        /// <summary>
        /// Gets the confirm update command.
        /// </summary>
        public ICommand ConfirmUpdateCommand
        {
            get
            {
                if (this.confirmUpdateCommand == null)
                {
                    this.confirmUpdateCommand = new DelegateCommand(this.ExecuteConfirmUpdateCommand, this.CanExecuteConfirmUpdateCommand);
                }

                return this.confirmUpdateCommand;
            }
        }
        public Action CloseAction { get; set; }

        #endregion

        #region Command methods
        /// <summary>
        /// The execute confirm update.
        /// </summary>
        private void ExecuteConfirmUpdateCommand()
        {
            if (ConfirmUpdateCommandExecuted != null)
            {
                ConfirmUpdateCommandExecuted(this, new EventArgs());
            }
            FirmwareUpdateProgressViewModel progressViewModel = new FirmwareUpdateProgressViewModel();

            progressViewModel.StartUpdate();


            UwaUpdateProgressWindow progressWindow = new UwaUpdateProgressWindow(progressViewModel);

            progressWindow.ShowDialog();
        }

        /// <summary>
        /// Check if the confirm update can be executed or not.
        /// </summary>
        /// <returns>
        /// True if the command can be executed else false.
        /// </returns>
        private bool CanExecuteConfirmUpdateCommand()
        {
            return UserIsWarned;
        }
        #endregion

    }
}
