/*
 * Settings page that joins a central-communication view model with an embedded proxy settings
 * control and exposes both through ISettingsModule. The owner calls ApplyChanges or Cancel. Each
 * call goes to the view model's command first and then to the proxy control, so both parts are
 * applied or cancelled together. Edits on the page reach the owner through the Changes event, and
 * the result of applying is written to the business-task trace.
 */
using System;
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Utility.Interfaces.Settings;
using SeldeVan.Waf.Settings.CentralCommunicationSettings.ViewModels;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.Settings.CentralCommunicationSettings
{
    /// <summary>
    /// Interaction logic for CentralCommunicationSettingsControl.xaml
    /// </summary>
    public partial class CentralCommunicationSettingsControl : UserControl, ISettingsModule
    {
        private WafProgressBox PleaseWaitProgressBox { get; set; }
        public event EventHandler Changes;
        public bool CanSendChangeEvent { get { return true; } }
        public string Caption { get { return SeldeVan.Waf.Settings.CentralCommunicationSettings.Resources.Texts.hdrModuleCaption; } }
        public bool ChangesRequireRestart { get { return false; } }

        public CentralCommunicationSettingsControl()
        {
            InitializeComponent();
            // The embedded proxy control gets its own view model here, so it has one even when the
            // page has none. ApplyChanges later reads it back through IProxySettingsViewModel.
            this.ProxySettings.DataContext = new SeldeVan.Waf.Settings.ProxySettings.ViewModels.ProxySettingsViewModel();
            this.ErrorIcon.Source = SeldeVan.Waf.Utility.Ui.Images.GetImageSource(SeldeVan.Waf.Utility.Ui.Images.ImageTypeMedium.WarningMedium);
            Baf.Utility.Tracing.Tracer.TraceBusinessTask("Configuring central communication settings");
        }

        public CentralCommunicationSettingsControl(ICentralCommunicationSettingsViewModel viewModel)
            : this()
        {
            if (viewModel == null)
            {
                throw new ArgumentNullException("viewModel");
            }
            // This is set after this() runs, so the page's DataContext is the central view model
            // while the proxy child keeps the view model it was given in the default constructor.
            this.DataContext = viewModel;

        }

        public bool ApplyChanges()
        {

            ICentralCommunicationSettingsViewModel viewModel = this.DataContext as ICentralCommunicationSettingsViewModel;
            // ret stays false when DataContext is not the expected view model. The success branch
            // below therefore only runs with a non-null viewModel, which it dereferences.
            bool ret = false;
            if (viewModel != null)
            {
                viewModel.ApplyChangesCommand.Execute(null);
                ret = viewModel.ApplyChangesSucceeded;
            }
            // The non-short-circuit &= still applies the proxy settings when the view model
            // failed. Overall success needs both parts to report true.
            ret &= this.ProxySettings.ApplyChanges();
            
            if (ret)
            {
                string proxyAuthenticationValue;
                Waf.Settings.ProxySettings.IProxySettingsViewModel proxySettingsViewModelValue = this.ProxySettings.DataContext as Waf.Settings.ProxySettings.IProxySettingsViewModel;
                if (proxySettingsViewModelValue != null)
                {
                    proxyAuthenticationValue = proxySettingsViewModelValue.IsProxyAuthenticationEnabled ? "Enabled" : "Not enabled";
                }
                else
                {
                    proxyAuthenticationValue = "Can't determine";
                }

                // Example: a location named Home, in country Sweden, with area code 040 is traced
                // as "Home, Sweden, 040". An unavailable location is traced as None.
                Entities.DialUpLocation dialUpLocation = viewModel.DialUpLocation;
                string locationValue = dialUpLocation.IsAvailable
                                           ? string.Format("{0}, {1}, {2}", dialUpLocation.Name, dialUpLocation.Country, dialUpLocation.AreaCode)
                                           : "None";

                Baf.Utility.Tracing.Tracer.TraceBusinessTask(string.Format("Central communication settings configured - OK - Authentication: {0}/Location: {1}",
                                                                           proxyAuthenticationValue, locationValue));
            }
            else
            {
                Baf.Utility.Tracing.Tracer.TraceBusinessTask("Central communication settings configured - NOK");
            }
            return ret;
        }

        public void Cancel()
        {
            ICentralCommunicationSettingsViewModel viewModel = this.DataContext as ICentralCommunicationSettingsViewModel;
            if (viewModel != null)
            {
                viewModel.CancelCommand.Execute(null);
            }
            this.ProxySettings.Cancel();
        }

        /// <summary>
        /// Passes an edit notification on as the Changes event, with this control as sender.
        /// Nothing is raised when there are no subscribers.
        /// </summary>
        private void OnEditablePropertyChanged(object sender, EventArgs e)
        {
            if (this.Changes != null)
            {
                this.Changes(this, e);
            }
        }

        /// <summary>
        /// A change of modem selection is reported like any other edit.
        /// </summary>
        private void OnModemConnectionChanged(object sender, SelectionChangedEventArgs e)
        {
            OnEditablePropertyChanged(sender, e);
        }
    }
}
