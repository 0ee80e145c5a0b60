/*
 * Exposes the personal settings as a settings module: the injected view model becomes the DataContext, and the
 * hosting dialog drives it through ApplyChanges and Cancel, which execute the view model's commands. A changed choice
 * raises Changes; languages and the unit system take effect at the next start.
 */
using System;
using System.Windows.Controls;
using SeldeVan.Baf.Utility.Interfaces.Settings;
using SeldeVan.Waf.Settings.PersonalSettings.ViewModels;

namespace SeldeVan.Waf.Settings.PersonalSettings
{
    public partial class PersonalSettingsControl : UserControl, ISettingsModule
    {
        public PersonalSettingsControl()
        {
            InitializeComponent();
        }

        public PersonalSettingsControl(IPersonalSettingsViewModel viewModel)
            : this()
        {
            if (viewModel == null) throw new ArgumentNullException("viewModel");

            DataContext = viewModel;
        }

        public event EventHandler Changes;

        public bool CanSendChangeEvent
        {
            get { return true; }
        }

        public string Caption
        {
            get { return global::SeldeVan.Waf.Settings.PersonalSettings.Resources.Texts.hdrModuleCaption; }
        }

        public bool ChangesRequireRestart
        {
            get { return true; }
        }

        public bool ApplyChanges()
        {
            var viewModel = DataContext as IPersonalSettingsViewModel;
            if (viewModel == null)
            {
                return false;
            }

            viewModel.ApplyChangesCommand.Execute(null);
            return viewModel.ApplyChangesSucceeded;
        }

        public void Cancel()
        {
            var viewModel = DataContext as IPersonalSettingsViewModel;
            if (viewModel != null)
            {
                viewModel.CancelCommand.Execute(null);
            }
        }

        private void OnEditablePropertyChanged(object sender, EventArgs e)
        {
            if (Changes != null) Changes(this, e);
        }
    }
}
