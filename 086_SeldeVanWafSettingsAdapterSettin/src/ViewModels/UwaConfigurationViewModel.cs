using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Linq.Expressions;
using System.Net;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Input;

using SeldeVan.Baf.Ui.Common;
using SeldeVan.Baf.Utility;
using SeldeVan.Baf.Utility.ExceptionManagement;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Settings.AdapterSettings.Common;
using SeldeVan.Waf.Settings.AdapterSettings.Domains.Adapter;
using SeldeVan.Waf.Settings.AdapterSettings.Entities;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.Enumerations;
using SeldeVan.Waf.Settings.AdapterSettings.Entities.UwaAdapters;
using SeldeVan.Waf.Settings.AdapterSettings.Resources;
using SeldeVan.Waf.Utility.ExceptionManagement;

namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
{
    /// <summary>
    /// View model for UWA settings configuration view.
    /// </summary>
    internal class UwaConfigurationViewModel : NotifyPropertyChanged, IUwaConfigurationViewModel
    {
        /// <summary>
        /// Instance variable that holds the radius password to be configured on the adapter.
        /// </summary>
        private string radiusPassword;

        /// <summary>
        /// Instance variable that holds the confirmation of the radius password to be configured on the adapter.
        /// </summary>
        private string radiusPasswordConfirmation;

        /// <summary>
        /// Instance variable that holds the IP number displayed on the configuration view.
        /// </summary>
        private string infraIpNumberView;

        /// <summary>
        /// Instance variable that holds the netmask displayed on the configuration view.
        /// </summary>
        private string infraNetmaskView;

        /// <summary>
        /// Instance variable that holds the gateway displayed on the configuration view.
        /// </summary>
        private string infraGatewayView;

        private string adHocAdapterIpNumberView;

        private string adHocAdapterNetmaskView;

        private string adHocClientIpNumberView;

        /// <summary>
        /// Instance variable that holds a value indicating whether the Save command is being executed
        /// or not.
        /// </summary>
        private bool isSaving;

        /// <summary>
        /// Instance variable that holds a value indicating whether the last attempt to apply
        /// the changes to the adapter failed or not.
        /// </summary>
        private bool applyChangesFailed;

        /// <summary>
        /// Instance variable that holds the list of validation errors.
        /// </summary>
        private IList<ValidationError> errors;

        /// <summary>
        /// Instance variable that holds the name of the field that should be focused.
        /// </summary>
        private string fieldToFocus;

        /// <summary>
        /// Instance variable that holds the delegate command to display the view to update
        /// the adapter's firmware.
        /// </summary>
        private DelegateCommand openUpdateViewCommand;

        /// <summary>
        /// Instance variable that holds the delegate command to reset the adapter's properties
        /// to their default values.
        /// </summary>
        private DelegateCommand resetToDefaultCommand;

        /// <summary>
        /// Instance variable that holds the delegate command to save the displayed property values
        /// to the adapter and then close the view.
        /// </summary>
        private DelegateCommand applyChangesAndCloseCommand;

        /// <summary>
        /// Initializes a new instance of the <see cref="UwaConfigurationViewModel"/> class
        /// using the specified access point.
        /// </summary>
        /// <param name="adapter">
        /// The adapter to be configured.
        /// </param>
        /// <param name="isMismatchResolution">
        /// Indicates if view is created for resolving adapter config mismatch.
        /// </param>
        public UwaConfigurationViewModel(IUwaAdapter adapter, bool isMismatchResolution) : this(adapter, isMismatchResolution, Domains.Adapter.AdapterManager.Instance)
        {
        }

        /// <summary>
        /// Initializes a new instance of the <see cref="UwaConfigurationViewModel"/> class
        /// using the specified adapter and adapter manager.
        /// </summary>
        /// <param name="adapter">
        /// The adapter to be configured.
        /// </param>
        /// <param name="isMismatchResolution">
        /// Indicates if view is created for resolving adapter config mismatch.
        /// </param>
        /// <param name="adapterManager">
        /// The adapter manager.
        /// </param>
        public UwaConfigurationViewModel(IUwaAdapter adapter, bool isMismatchResolution, IAdapterManager adapterManager)
        {
            if (adapterManager == null)
            {
                throw new ArgumentNullException("adapterManager");
            }

            if (adapter == null)
            {
                throw new ArgumentNullException("adapter");
            }

            this.AdapterManager = adapterManager;

            this.OriginalAdapter = adapter;
            this.Adapter = (IUwaAdapter)this.OriginalAdapter.Clone();
            this.IsMismatchResolution = isMismatchResolution;
            this.SetDefaultSSID(this.Adapter);
        }

        // ************************************************************
        // Events
        // ************************************************************

        /// <summary>
        /// Event that is fired when this view must be closed.
        /// </summary>
        public event EventHandler RaiseClose;

        /// <summary>
        /// Event that is fired when the view used to update the adapter's firmware must
        /// be displayed.
        /// </summary>
        public event OpenUwaViewEventHandler OpenUpdate;

        /// <summary>
        /// Event that is fired when a confirmation must be asked to perform a Reset to Default
        /// operation.
        /// </summary>
        public event ShowConfirmDialogEventHandler ConfirmResetToDefaults;

        /// <summary>
        /// Event that is fired when a new message must be displayed.
        /// </summary>
        public event ShowMessageEventHandler ShowMessage;

        // ************************************************************
        // Properties
        // ************************************************************

        /// <summary>
        /// Gets or sets a value indicating whether there are any changes made to adapter or not
        /// </summary>
        private bool AdapterChanged { get; set; }

        /// <summary>
        /// Gets or sets the adapter manager.
        /// </summary>
        /// <value>The adapter manager.</value>
        private IAdapterManager AdapterManager { get; set; }

        /// <summary>
        /// Gets or sets the adapter originally passed to the constructor of this class.
        /// </summary>
        private IUwaAdapter OriginalAdapter { get; set; }

        private bool IsMismatchResolution { get; set; }

        /// <summary>
        /// Gets a value indicating whether the displayed properties can be edited or not.
        /// </summary>
        public bool IsEditable { get; protected set; }

        /// <summary>
        /// Gets the adapter currently being configured.
        /// </summary>
        public IUwaAdapter Adapter { get; protected set; }

        /// <summary>
        /// Gets or sets the radius password to be configured on the adapter.
        /// </summary>
        public string RadiusPassword
        {
            get
            {
                return this.radiusPassword ?? (this.radiusPassword = this.Adapter.UwaInformation.AccessPointSettings.Password);
            }

            set
            {
                if (this.radiusPassword == value)
                {
                    return;
                }
                
                this.radiusPassword = value;
                this.RaisePropertyChanged(() => this.RadiusPassword);
                this.RaisePropertyChanged(() => this.RadiusPasswordConfirmation);
                AdapterChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the radius password confirmation to be configured on the adapter.
        /// </summary>
        public string RadiusPasswordConfirmation
        {
            get
            {
                return this.radiusPasswordConfirmation ?? (this.radiusPasswordConfirmation = this.Adapter.UwaInformation.AccessPointSettings.Password);
            }

            set
            {
                if (this.radiusPasswordConfirmation == value)
                {
                    return;
                }

                this.radiusPasswordConfirmation = value;
                this.RaisePropertyChanged(() => this.RadiusPasswordConfirmation);
                AdapterChanged = true;
            }
        }
        
        /// <summary>
        /// Gets or sets the IP number to display on the configuration view.
        /// </summary>
        public string InfraIpNumberView
        {
            get
            {
                if (this.infraIpNumberView == null)
                {
                    IPAddress ip = this.Adapter.UwaInformation.AccessPointSettings.IpNumber;
                    this.infraIpNumberView = ip.Equals(IPAddress.Any) ? string.Empty : ip.ToString();
                }

                return this.infraIpNumberView;
            }

            set
            {
                if (this.infraIpNumberView != value)
                {
                    this.infraIpNumberView = value;
                    this.RaisePropertyChanged(() => this.InfraIpNumberView);
                    AdapterChanged = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the netmask to display on the configuration view.
        /// </summary>
        public string InfraNetmaskView
        {
            get
            {
                if (this.infraNetmaskView == null)
                {
                    IPAddress netmask = this.Adapter.UwaInformation.AccessPointSettings.Netmask;
                    this.infraNetmaskView = netmask.Equals(IPAddress.Any) ? string.Empty : netmask.ToString();
                }

                return this.infraNetmaskView;
            }

            set
            {
                if (this.infraNetmaskView != value)
                {
                    this.infraNetmaskView = value;
                    this.RaisePropertyChanged(() => this.InfraNetmaskView);
                    AdapterChanged = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the gateway to display on the configuration view.
        /// </summary>
        public string InfraGatewayView
        {
            get
            {
                if (this.infraGatewayView == null)
                {
                    IPAddress gateway = this.Adapter.UwaInformation.AccessPointSettings.Gateway;
                    this.infraGatewayView = gateway.Equals(IPAddress.Any) ? string.Empty : gateway.ToString();
                }

                return this.infraGatewayView;
            }

            set
            {
                if (this.infraGatewayView != value)
                {
                    this.infraGatewayView = value;
                    this.RaisePropertyChanged(() => this.InfraGatewayView);
                    AdapterChanged = true;
                }
            }
        }

        /// <summary>
        /// Gets or sets the IP number to display on the configuration view for Ad-Hoc mode.
        /// </summary>
        public string AdHocAdapterIpNumberView
        {
            get
            {
                return this.adHocAdapterIpNumberView ?? (this.adHocAdapterIpNumberView = this.Adapter.UwaInformation.DirectWirelessSettings.IpNumber.ToString());
            }

            set
            {
                if (this.adHocAdapterIpNumberView == value)
                {
                    return;
                }

                this.adHocAdapterIpNumberView = value;
                this.RaisePropertyChanged(() => this.AdHocAdapterIpNumberView);
                AdapterChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the netmask to display on the configuration view.
        /// </summary>
        public string AdHocAdapterNetmaskView
        {
            get
            {
                return this.adHocAdapterNetmaskView ?? (this.adHocAdapterNetmaskView = this.Adapter.UwaInformation.DirectWirelessSettings.Netmask.ToString());
            }

            set
            {
                if (this.adHocAdapterNetmaskView == value)
                {
                    return;
                }

                this.adHocAdapterNetmaskView = value;
                this.RaisePropertyChanged(() => this.AdHocAdapterNetmaskView);
                AdapterChanged = true;
            }
        }

        /// <summary>
        /// Gets or sets the client IP number to display on the configuration view for Ad-Hoc mode.
        /// </summary>
        public string AdHocClientIpNumberView
        {
            get
            {
                return this.adHocClientIpNumberView ?? (this.adHocClientIpNumberView = this.Adapter.UwaInformation.DirectWirelessSettings.ClientIpNumber.ToString());
            }

            set
            {
                if (this.adHocClientIpNumberView == value)
                {
                    return;
                }

                this.adHocClientIpNumberView = value;
                this.RaisePropertyChanged(() => this.AdHocClientIpNumberView);
                AdapterChanged = true;
            }
        }

        /// <summary>
        /// Gets a value indicating whether the properties displayed by this view are valid or not.
        /// </summary>
        public bool IsValid
        {
            get
            {
                return this.Adapter.IsValid && this.Errors.Count == 0;
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether the Save command is being executed or not.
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
        /// Gets the list of errors by this view.
        /// </summary>
        public IList<ValidationError> Errors
        {
            get
            {
                return this.errors ?? (this.errors = new List<ValidationError>());
            }
        }

        /// <summary>
        /// Gets the name of the field that should be focused.
        /// </summary>
        public string FieldToFocus
        {
            get
            {
                return this.fieldToFocus;
            }

            private set
            {
                this.fieldToFocus = value;
                this.RaisePropertyChanged(() => this.FieldToFocus);
            }
        }
        
        /// <summary>
        /// Synchronously gets the overall validation error.
        /// </summary>
        public string Error { get; protected set; }

        /// <summary>
        /// Synchronously gets, the validation error for the property name.
        /// </summary>
        /// <param name="propertyName">
        /// The name of the property to validation.
        /// </param>
        /// <returns>
        /// A <see cref="string" /> containing the validation error.
        /// </returns>
        public string this[string propertyName]
        {
            get
            {
                return this.GetValidationError(propertyName);
            }
        }

        /// <summary>
        /// Gets the command to display the view used to update the adapter's firmware.
        /// </summary>
        public ICommand OpenUpdateViewCommand
        {
            get
            {
                return this.openUpdateViewCommand ?? (this.openUpdateViewCommand = new DelegateCommand(OpenUpdateView, () => this.Adapter.IsConnected));
            }
        }

        /// <summary>
        /// Gets the command to reset the adapter's properties to their default values.
        /// </summary>
        public ICommand ResetToDefaultCommand
        {
            get
            {
                return this.resetToDefaultCommand ?? (this.resetToDefaultCommand = new DelegateCommand(ResetToDefault, () => this.Adapter.IsConnected));
            }
        }

        /// <summary>
        /// Gets the command to save the displayed property values to the adapter and then close
        /// the view.
        /// </summary>
        public ICommand ApplyChangesAndCloseCommand
        {
            get
            {
                return this.applyChangesAndCloseCommand ?? (this.applyChangesAndCloseCommand = new DelegateCommand(ApplyChangesAndClose, () => !this.isSaving));
            }
        }

        // ************************************************************
        // Methods
        // ************************************************************

        /// <summary>
        /// Opens the view used to update the adapter's firmware.
        /// </summary>
        public void OpenUpdateView()
        {
            if (!this.Adapter.IsConnected)
            {
                throw new InvalidOperationException("Cannot open firmware update view at this moment.");
            }

            this.RaiseOpenUpdate();
        }

        /// <summary>
        /// Resets the adapter's display properties to their default values.
        /// </summary>
        public void ResetToDefault()
        {
            if (!this.Adapter.IsConnected)
            {
                throw new InvalidOperationException("Cannot reset to default values at this moment.");
            }

            bool? result = true;

            if (this.ConfirmResetToDefaults != null)
            {
                this.ConfirmResetToDefaults(this, out result);
            }

            if (result != null && result == true)
            {
                this.AdapterManager.ResetAdapterToDefault(this.Adapter);
                this.ResetViewProperties();
            }
        }

        /// <summary>
        /// Applies the display property values to the adapter, and then closes the view
        /// if no validation errors are detected.
        /// </summary>
        public async void ApplyChangesAndClose()
        {
            Tracer.TraceVerboseEntered();
            this.IsSaving = true;
            this.applyChangesFailed = false;

            if (CanApplyChanges())
            {
                await ApplyChangesAsync();
            }

            if (this.IsValid && !this.applyChangesFailed)
            {
                this.Close();
            }

            this.IsSaving = false;
            Tracer.TraceVerboseLeaving();
        }

        /// <summary>
        /// Asynchronously applies the display property values to the adapter.
        /// </summary>
        public async Task ApplyChangesAsync()
        {
            if (!CanApplyChanges())
            {
                throw new InvalidOperationException("Cannot apply changes at this moment.");
            }

            if (!this.IsValid)
            {
                ShowValidationErrorMessage();
                return;
            }

            this.Adapter.UwaInformation.AccessPointSettings.Password = this.RadiusPassword;
            
            this.Adapter.UwaInformation.AccessPointSettings.IpNumber = this.ParseIPAddress(this.InfraIpNumberView);
            this.Adapter.UwaInformation.AccessPointSettings.Netmask = this.ParseIPAddress(this.InfraNetmaskView);
            this.Adapter.UwaInformation.AccessPointSettings.Gateway = this.ParseIPAddress(this.InfraGatewayView);

            // Ad-Hoc Config --- START
            this.Adapter.UwaInformation.DirectWirelessSettings.IpNumber = this.ParseIPAddress(this.AdHocAdapterIpNumberView);
            this.Adapter.UwaInformation.DirectWirelessSettings.Netmask = this.ParseIPAddress(this.AdHocAdapterNetmaskView);
            this.Adapter.UwaInformation.DirectWirelessSettings.ClientIpNumber = this.ParseIPAddress(this.AdHocClientIpNumberView);
            // Ad-Hoc Config --- END

            try
            {
                await this.AdapterManager.UpdateAdapterSettingsAsync(this.Adapter);
                this.AdapterChanged = false;

                await this.AdapterManager.SetActiveAdapterAsync(this.Adapter);
                await this.AdapterManager.RefreshAsync();

                Tracer.TraceBusinessTask("Adapter connection mode configured");
                Tracer.TraceBusinessTask("Adapter security level configured");
            }
            catch (Exception e)
            {
                Tracer.TraceException(e, "Update Adapter Settings, Set Active Adapter or refresh Adapter List failed");
                this.applyChangesFailed = true;
                ErrorHandler.Instance.HandleException(new WafException(), Resources.UwaAdapter.hdrConfigurationFailed, e.Message);
            }
        }

        private void SetDefaultSSID(IUwaAdapter adapter)
        {
            if (string.IsNullOrEmpty(adapter.UwaInformation.AccessPointSettings.Ssid))
            {
                adapter.UwaInformation.AccessPointSettings.Ssid = (adapter.UwaInformation.SerialNumber).ToString(CultureInfo.InvariantCulture);
            }

            if (string.IsNullOrEmpty(adapter.UwaInformation.DirectWirelessSettings.Ssid))
            {
                adapter.UwaInformation.DirectWirelessSettings.Ssid = (adapter.UwaInformation.SerialNumber).ToString(CultureInfo.InvariantCulture);
            }
        }

        /// <summary>
        /// Synchronously gets the validation error for the specified property name.
        /// </summary>
        /// <param name="propertyName">
        /// The name of the property to validate.
        /// </param>
        /// <returns>
        /// A <see cref="string"/> indicating the validation error or <c>null</c>
        /// if no errors occurr.
        /// </returns>
        private string GetValidationError(string propertyName)
        {
            // RADIUS Password and Confirmation
            if (propertyName == "RadiusPassword")
            {
                if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndAccessPoint 
                    && this.Adapter.UwaInformation.AccessPointSettings.SecurityMode == AccessPointSecurityMode.Radius
                    && !this.Adapter.UwaInformation.AccessPointSettings.IsValidWpaKey(this.RadiusPassword))
                {
                    string header = Resources.UwaAdapter.msgValidationErrorInvalidRadiusPassword_Hdr;
                    string message = Resources.UwaAdapter.msgValidationErrorInvalidRadiusPassword;
                    this.Errors.Set(new ValidationError(102, "RadiusPassword", header, message));
                    return message;
                }

                this.Errors.Remove("RadiusPassword");
            }
            
            if (propertyName == "RadiusPasswordConfirmation")
            {
                if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndAccessPoint
                    && this.Adapter.UwaInformation.AccessPointSettings.SecurityMode == AccessPointSecurityMode.Radius
                    && this.RadiusPasswordConfirmation != this.RadiusPassword)
                {
                    string header = Resources.UwaAdapter.msgValidationErrorRadiusPasswordsUnmatched_Hdr;
                    string message = Resources.UwaAdapter.msgValidationErrorRadiusPasswordsUnmatched;
                    this.Errors.Set(new ValidationError(103, "RadiusPasswordConfirmation", header, message));
                    return message;
                }

                this.Errors.Remove("RadiusPasswordConfirmation");
            }

            // Infra Info
            else if (propertyName == "InfraIpNumberView")
            {
                if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndAccessPoint 
                    && !this.IsIpNumberValid(this.InfraIpNumberView))
                {
                    string header = null;
                    string message = Resources.UwaAdapter.msgValidationErrorInvalidIpNumber;
                    this.Errors.Set(new ValidationError(90, "InfraIpNumberView", header, message));
                    return message;
                }

                this.Errors.Remove("InfraIpNumberView");
            }
            else if (propertyName == "InfraNetmaskView")
            {
                if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndAccessPoint 
                    && !this.IsIpNumberValid(this.InfraNetmaskView))
                {
                    string header = null;
                    string message = Resources.UwaAdapter.msgValidationErrorInvalidNetmask;
                    this.Errors.Set(new ValidationError(91, "InfraNetmaskView", header, message));
                    return message;
                }

                this.Errors.Remove("InfraNetmaskView");
            }
            else if (propertyName == "InfraGatewayView")
            {
                if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndAccessPoint 
                    && !this.IsIpNumberValid(this.InfraGatewayView))
                {
                    string header = null;
                    string message = Resources.UwaAdapter.msgValidationErrorInvalidGateway;
                    this.Errors.Set(new ValidationError(92, "InfraGatewayView", header, message));
                    return message;
                }

                this.Errors.Remove("InfraGatewayView");
            }

            // Ad-Hoc configuration
            else if (propertyName == "AdHocAdapterIpNumberView")
            {
                if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndDirectly
                    && !this.IsIpNumberValid(this.AdHocAdapterIpNumberView))
                {
                    string header = null; 
                    string message = Resources.UwaAdapter.msgValidationErrorInvalidIpNumber;
                    this.Errors.Set(new ValidationError(202, "AdHocAdapterIpNumberView", header, message));
                    return message;
                }

                this.Errors.Remove("AdHocAdapterIpNumberView");
            }
            else if (propertyName == "AdHocAdapterNetmaskView")
            {
                if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndDirectly
                    && !this.IsIpNumberValid(this.AdHocAdapterNetmaskView))
                {
                    string header = null;
                    string message = Resources.UwaAdapter.msgValidationErrorInvalidNetmask;
                    this.Errors.Set(new ValidationError(203, "AdHocAdapterNetmaskView", header, message));
                    return message;
                }

                this.Errors.Remove("AdHocAdapterNetmaskView");
            }
            else if (propertyName == "AdHocClientIpNumberView")
            {
                if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndDirectly
                    && !this.IsIpNumberValid(this.AdHocClientIpNumberView))
                {
                    string header = null; 
                    string message = Resources.UwaAdapter.msgValidationErrorInvalidIpNumber;
                    this.Errors.Set(new ValidationError(204, "AdHocClientIpNumberView", header, message));
                    return message;
                }

                this.Errors.Remove("AdHocClientIpNumberView");
            }
            
            return null;
        }

        private bool CanApplyChanges()
        {
            return IsMismatchResolution || AdapterChanged || this.Adapter.DataSource == ConfigurationSource.Adapter;
        }

        /// <summary>
        /// Raises the close event to close this view.
        /// </summary>
        private void Close()
        {
            if (this.RaiseClose != null)
            {
                this.RaiseClose(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises the open firmware update view to open the view used to update the
        /// adapter's firmware.
        /// </summary>
        private void RaiseOpenUpdate()
        {
            if (this.OpenUpdate != null)
            {
                this.OpenUpdate(this, this.Adapter);
            }
        }

        /// <summary>
        /// Resets the display properties to their default values.
        /// </summary>
        private void ResetViewProperties()
        {
            this.RadiusPassword = null;
            this.RadiusPasswordConfirmation = null;
            this.InfraIpNumberView = null;
            this.InfraNetmaskView = null;
            this.InfraGatewayView = null;
            this.AdHocAdapterIpNumberView = null;
            this.AdHocAdapterNetmaskView = null;
            this.AdHocClientIpNumberView = null;

            this.RaisePropertyChanged(string.Empty);
        }

        /// <summary>
        /// Validates the IP number syntax.
        /// </summary>
        /// <param name="input">
        /// The IP number.
        /// </param>
        /// <returns>
        /// <c>true</c> if the parameter represents a valid IP number, otherwise <c>false</c>.
        /// </returns>
        private bool IsIpNumberValid(string input)
        {
            string[] allTerms = input.Split('.');
            if (allTerms.Length != 4 || allTerms.Any(s => s.Length == 0))
            {
                return false;
            }

            if (input.Contains(" "))
            {
                return false;
            }

            IPAddress ip;
            return IPAddress.TryParse(input, out ip);
        }

        /// <summary>
        /// Shows a message containing the error detected from validation.
        /// </summary>
        private void ShowValidationErrorMessage()
        {
            ValidationError error;
            string header;
            string description;

            var errors = new List<ValidationError>();
            errors.AddRange(this.Adapter.Errors);
            errors.AddRange(this.Errors);
            if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndAccessPoint)
            {
                errors.AddRange(this.Adapter.UwaInformation.AccessPointSettings.Errors);
                errors.AddRange(this.Adapter.UwaInformation.AccessPointSettings.Certificate.Errors);
            }

            if (this.Adapter.UwaInformation.CommunicationType == UwaCommunicationType.UsbAndDirectly)
            {
                errors.AddRange(this.Adapter.UwaInformation.DirectWirelessSettings.Errors);
            }

            if (errors.Count > 1)
            {
                List<ValidationError> orderedErrors = errors.OrderBy(v => v.Rank).ToList();
                var message = new StringBuilder();
                orderedErrors.ForEach(e =>
                {
                    message.AppendFormat("{0}{1}", e.Message, Environment.NewLine);
                });

                error = orderedErrors.First();
                header = Resources.UwaAdapter.hdrConfigurationFailed;
                description = message.ToString();
            }
            else
            {
                error = errors.First();
                header = error.Header ?? Resources.UwaAdapter.hdrConfigurationFailed;
                description = error.Message;
            }

            ErrorHandler.Instance.HandleException(new WafException(), header, description);
            this.FieldToFocus = this.GetFieldToFocus(error); 
        }

        private string GetFieldToFocus(ValidationError error)
        {
            string prefix = null;
            if (this.Adapter.Errors.Contains(error))
            {
                prefix = "Adapter.";
            }
            else if (this.Adapter.UwaInformation.AccessPointSettings.Errors.Contains(error))
            {
                prefix = "Adapter.UwaInformation.AccessPointSettings.";
            }
            else if (this.Adapter.UwaInformation.AccessPointSettings.Certificate.Errors.Contains(error))
            {
                prefix = "Adapter.UwaInformation.AccessPointSettings.Certificate.";
            }
            else if (this.Adapter.UwaInformation.DirectWirelessSettings.Errors.Contains(error))
            {
                prefix = "Adapter.UwaInformation.DirectWirelessSettings.";
            }

            return string.Format("{0}{1}", prefix, error.Key);
        }

        /// <summary>
        /// Parses an string containing an IP number.
        /// </summary>
        /// <param name="ipAddress">
        /// String containing the IP number to parse.
        /// </param>
        /// <returns>
        /// An <see cref="IPAddress"/> created from the parameter, or an IPAddress created from
        /// <see cref="IPAddress.Any"/>.
        /// </returns>
        private IPAddress ParseIPAddress(string ipAddress)
        {
            if (!string.IsNullOrEmpty(ipAddress))
            {
                // Note - below parse will throw exception if parameter ipAddress is not in proper format of IP address
                return IPAddress.Parse(ipAddress);
            }

            return IPAddress.Any;
        }

    } // End of class UwaConfigurationViewModel

} // End of namespace SeldeVan.Waf.Settings.AdapterSettings.ViewModels
