/*
 * Stand-in for SeldeVan.Waf.Settings.Common.SettingsViewModelBase (the maker's settings framework): a
 * settings view model over an ISettingsModel. The apply command stores the changes through the model
 * only when the page says they can be applied (CanApplyChanges), and records the outcome in
 * ApplyChangesSucceeded; the cancel command hands over to the model's Cancel.
 */
using System.Windows.Input;
using SeldeVan.Baf.Ui.Common;

namespace SeldeVan.Waf.Settings.Common
{
    public abstract class SettingsViewModelBase : NotifyPropertyChanged, ISettingsViewModel
    {
        private DelegateCommand applyChangesCommand;
        private DelegateCommand cancelCommand;
        private bool applyChangesSucceeded;

        protected SettingsViewModelBase(ISettingsModel model)
        {
            Model = model;
        }

        protected ISettingsModel Model { get; }

        public ICommand ApplyChangesCommand =>
            applyChangesCommand ?? (applyChangesCommand = new DelegateCommand(ApplyChanges, CanApplyChanges));

        public ICommand CancelCommand =>
            cancelCommand ?? (cancelCommand = new DelegateCommand(Cancel));

        public bool ApplyChangesSucceeded
        {
            get { return applyChangesSucceeded; }
            protected set
            {
                applyChangesSucceeded = value;
                RaisePropertyChanged(() => ApplyChangesSucceeded);
            }
        }

        protected abstract bool CanApplyChanges();

        private void ApplyChanges()
        {
            // The host runs the command without asking CanExecute first.
            ApplyChangesSucceeded = CanApplyChanges() && Model.ApplyChanges();
        }

        private void Cancel()
        {
            Model.Cancel();
        }
    }
}
