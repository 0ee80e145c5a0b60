namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels
{
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Linq;
    using System.Threading.Tasks;
    using System.Windows;
    using System.Windows.Input;
    using Adapters.Parameter;
    using Adapters.Parameter.Factories;
    using Baf.Ui.Common;
    using Baf.Utility.Interfaces.UserMessage;
    using Baf.Utility.Tracing;
    using Common.Resources;
    using Domains.Authorization;
    using Domains.Chargeability;
    using Domains.Chargeability.Exceptions;
    using Domains.Parameter;
    using Domains.Parameter.Exceptions;
    using Domains.ProductHistory;
    using Domains.ProductHistory.Exceptions;
    using Factories;
    using Views.Manager;
    using Waf.Ui.Common.Entities.UserMessage;

    /// <summary>
    /// The parameter list of the selected product. Reads the parameters (edit, view or simulator mode), asks for the
    /// product's parameter password where the user needs one, and from there: invalid parameters, templates, storing
    /// the read values in the product history, and programming the changed values (after the chargeability check).
    /// </summary>
    internal class ParameterAdministrationViewModel : NotifyPropertyChanged, IParameterAdministrationViewModel
    {
        private const int MaxPasswordLength = 30;

        private readonly IParameterService parameterService;
        private readonly IAuthorizationService authorizationService;
        private readonly IChargeabilityService chargeabilityService;
        private readonly IProductHistoryService productHistoryService;
        private readonly IParameterItemFactory parameterItemFactory;
        private readonly IViewModelFactory viewModelFactory;
        private readonly IViewManager viewManager;
        private IProduct product;
        private IUserAuthorization userAuthorization;
        private IParameterReader parameterReader;
        private InlineMessage inlineMessage;
        private bool isReadOnly = true;
        private bool isReading;
        private bool isSimulatedMode;
        private bool isEditMode;
        private bool containsInvalidParameters;
        private IParameterFilteringViewModel parameterFilteringViewModel;
        private IParameterListingViewModel parameterListingViewModel;

        public ParameterAdministrationViewModel(IParameterService parameterService, IAuthorizationService authorizationService, IChargeabilityService chargeabilityService,
            IProductHistoryService productHistoryService, IParameterItemFactory parameterItemFactory, IViewModelFactory viewModelFactory, IViewManager viewManager)
        {
            this.parameterService = parameterService;
            this.authorizationService = authorizationService;
            this.chargeabilityService = chargeabilityService;
            this.productHistoryService = productHistoryService;
            this.parameterItemFactory = parameterItemFactory;
            this.viewModelFactory = viewModelFactory;
            this.viewManager = viewManager;
            this.AllParameters = new ObservableCollection<IParameterItem>();

            this.ReviewInvalidParametersCommand = new DelegateCommand(this.ReviewInvalidParameters, () => this.ContainsInvalidParameters);
            this.AdministrateTemplatesCommand = new DelegateCommand(this.AdministrateTemplates, () => !this.IsReading && this.product != null);
            this.StartProgrammingCommand = new DelegateCommand(this.StartProgramming, () => !this.IsReadOnly && this.AllParameters.Any(p => p.IsChanged));
            this.StoreParameterValuesCommand = new DelegateCommand(p => this.StoreParameterValues(p as IEnumerable<IBindableToList>), p => !this.IsReading && p is IEnumerable<IBindableToList>);
            this.ExitCommand = new DelegateCommand(() => this.CloseAction?.Invoke());
        }

        public ICommand ReviewInvalidParametersCommand { get; private set; }
        public ICommand AdministrateTemplatesCommand { get; private set; }
        public ICommand StartProgrammingCommand { get; private set; }
        public ICommand StoreParameterValuesCommand { get; private set; }
        public ICommand ExitCommand { get; private set; }
        public Action CloseAction { get; set; }
        public string OperationId { get; set; }
        public ObservableCollection<IParameterItem> AllParameters { get; private set; }

        public IParameterFilteringViewModel ParameterFilteringViewModel
        {
            get
            {
                if (this.parameterFilteringViewModel == null)
                {
                    this.parameterFilteringViewModel = this.viewModelFactory.CreateParameterFilteringViewModel(this.userAuthorization);
                    this.parameterFilteringViewModel.ParametersToFilter = this.AllParameters;
                }

                return this.parameterFilteringViewModel;
            }
        }

        public IParameterListingViewModel ParameterListingViewModel
        {
            get { return this.parameterListingViewModel ?? (this.parameterListingViewModel = this.viewModelFactory.CreateParameterListingViewModel()); }
        }

        public InlineMessage InlineMessage
        {
            get { return this.inlineMessage; }
            private set { this.inlineMessage = value; this.RaisePropertyChanged(() => this.InlineMessage); }
        }

        public bool IsReadOnly
        {
            get { return this.isReadOnly; }
            private set { this.isReadOnly = value; this.RaisePropertyChanged(() => this.IsReadOnly); }
        }

        public bool ContainsInvalidParameters
        {
            get { return this.containsInvalidParameters; }
            private set { this.containsInvalidParameters = value; this.RaisePropertyChanged(() => this.ContainsInvalidParameters); }
        }

        public bool IsReading
        {
            get { return this.isReading; }
            private set { this.isReading = value; this.RaisePropertyChanged(() => this.IsReading); }
        }

        public bool IsSimulatedMode
        {
            get { return this.isSimulatedMode; }
            private set { this.isSimulatedMode = value; this.RaisePropertyChanged(() => this.IsSimulatedMode); }
        }

        public bool IsEditMode
        {
            get { return this.isEditMode; }
            private set { this.isEditMode = value; this.RaisePropertyChanged(() => this.IsEditMode); }
        }

        public Task ReadParametersAsync(OperationMode mode)
        {
            return Task.Factory.StartNew(() => this.ReadParameters(mode));
        }

        internal void ReadParameters(OperationMode mode)
        {
            Tracer.TraceVerboseEntered(mode);
            this.IsReading = true;
            try
            {
                this.IsSimulatedMode = mode == OperationMode.Simulator;
                this.IsEditMode = mode == OperationMode.Edit;

                this.product = this.parameterService.GetSelectedProduct();
                if (this.IsEditMode && this.product.IsKeyOff)
                {
                    throw new ProductKeyOffException(UiTexts.msgNoConnectionToProductKeyOff);
                }

                if (this.IsEditMode && !this.product.IsConnected)
                {
                    throw new ProductNotConnectedException(UiTexts.msgProductNotConnected);
                }

                this.userAuthorization = this.authorizationService.GetAuthorization(this.product.BusinessArea);
                this.parameterReader = this.parameterService.GetParameterReader(this.product);

                IEnumerable<IParameter> parameters;
                try
                {
                    parameters = this.parameterReader.Read(this.userAuthorization.RequiresPassword).ToList();
                }
                catch (NoProductConnectedException ex)
                {
                    throw new ProductNotConnectedException(ex.Message, ex);
                }

                var passwordAccepted = this.CheckPassword();
                var authorizations = this.authorizationService.GetParameterAuthorization(this.userAuthorization, this.product, parameters);
                var items = authorizations.Select(a => this.parameterItemFactory.CreateParameterItem(a.Parameter, a)).ToList();

                this.OnUiThread(() =>
                {
                    this.AllParameters.Clear();
                    foreach (var item in items)
                    {
                        this.AllParameters.Add(item);
                    }

                    this.ParameterFilteringViewModel.UserAuthorization = this.userAuthorization;
                    this.RefreshStates();
                    this.InlineMessage = this.viewManager.GetInlineMessage(this.product, this.IsSimulatedMode, this.ContainsInvalidParameters, this.userAuthorization);
                    this.IsReadOnly = !this.IsEditMode
                                      || !passwordAccepted
                                      || !this.userAuthorization.HasGeneralReadWritePermission
                                      || (this.InlineMessage != null && this.InlineMessage.InlineMessageType == Waf.Ui.Common.InlineMessageType.Error);
                });
            }
            finally
            {
                this.IsReading = false;
                Tracer.TraceVerboseLeaving();
            }
        }

        public void ReviewInvalidParameters()
        {
            var inconsistent = this.AllParameters.Where(p => !p.IsConsistent).Select(p => this.parameterItemFactory.CreateInconsistentParameter(p)).ToList();
            var outOfRange = this.AllParameters.Where(p => p.IsConsistent && !p.IsInRange).Select(p => this.parameterItemFactory.CreateParameterListItem(p)).ToList();
            this.viewManager.ShowDialog(this.viewModelFactory.CreateInvalidParametersViewModel(inconsistent, outOfRange));
        }

        public void AdministrateTemplates()
        {
            var templates = this.viewModelFactory.CreateTemplateAdministrationViewModel(this.product, this.userAuthorization, this.AllParameters, this.IsSimulatedMode, this.IsReadOnly);
            templates.CloseAction = () =>
            {
                this.viewManager.NavigateBack();
                this.RefreshStates();
            };
            this.viewManager.NavigateTo(templates);
        }

        public void StartProgramming()
        {
            Tracer.TraceVerboseEntered();
            if (this.IsSimulatedMode)
            {
                this.viewManager.ShowUserMessageDialog(UserMessageType.Information, UiTexts.msgNoParameterUpdatesInSimulatorMode_Hdr, UiTexts.msgNoParameterUpdatesInSimulatorMode, ButtonDefinition.Close);
                return;
            }

            var changed = this.AllParameters.Where(p => p.IsChanged).ToList();
            if (!changed.Any())
            {
                return;
            }

            if (changed.Any(p => !p.IsValid || !p.IsInRange))
            {
                this.viewManager.ShowUserMessageDialog(UserMessageType.Warning, UiTexts.msgParametersAreInvalid_Hdr, UiTexts.msgParametersAreInvalid, ButtonDefinition.Close);
                return;
            }

            IList<IParameterChargeability> chargeability;
            try
            {
                chargeability = this.chargeabilityService.GetParameterChargeability(changed.Select(p => p.Source).ToList(), this.product.CompanyCode).ToList();
            }
            catch (ChargeabilityException ex)
            {
                Tracer.TraceException(ex);
                this.viewManager.ShowUserMessageDialog(UserMessageType.Error, UiTexts.hdrChargableProgramming, UiTexts.msgCommercialConditionsMissing, ButtonDefinition.Close);
                return;
            }

            var reviewItems = changed
                .Select(p => this.parameterItemFactory.CreateProgrammingReviewListItem(p, chargeability.Where(c => c.Parameter == p.Source && c.IsChargeable).Select(c => c.CommercialPartNumber).FirstOrDefault()))
                .ToList();
            var review = this.viewModelFactory.CreateProgrammingReviewViewModel(this.OperationId, this.userAuthorization, reviewItems, this.parameterReader);
            review.ProgrammingFinished += (sender, e) =>
            {
                foreach (var parameter in this.AllParameters)
                {
                    parameter.RefreshOriginalValue();
                }

                this.RefreshStates();
                this.viewManager.NavigateBack();
            };
            this.viewManager.NavigateTo(review);
            Tracer.TraceVerboseLeaving();
        }

        public void StoreParameterValues(IEnumerable<IBindableToList> parametersToStore)
        {
            Tracer.TraceVerboseEntered();
            var parameters = parametersToStore
                .Select(p => p is IParameterNodeListItem ? ((IParameterNodeListItem)p).Parameter : p as IParameterValueItem)
                .Where(p => p != null)
                .Distinct()
                .ToList();

            if (this.AllParameters.Any(p => p.IsChanged))
            {
                this.viewManager.ShowUserMessageDialog(UserMessageType.Information, UiTexts.hdrStorePendingValueChangesExists, UiTexts.msgStorePendingValueChangesExists, ButtonDefinition.Close);
            }

            try
            {
                this.productHistoryService.StoreReadParameters(parameters.Select(p => (IStorableParameter)new StorableParameter(p.Source, !p.IsConsistent)).ToList());
                this.viewManager.ShowUserMessageDialog(UserMessageType.Information, UiTexts.hdrStoreParameterSuccess, UiTexts.msgStoreParameterSuccess, ButtonDefinition.Close);
            }
            catch (CommunicationException ex)
            {
                Tracer.TraceException(ex);
                this.viewManager.ShowUserMessageDialog(UserMessageType.Error, UiTexts.hdrStoreParameterFailure, UiTexts.msgStoreParameterFailure, ButtonDefinition.Close);
            }

            Tracer.TraceVerboseLeaving();
        }

        public void Dispose()
        {
            if (this.parameterReader != null && !this.parameterReader.IsCancelled)
            {
                this.parameterReader.Cancel();
            }
        }

        private void RefreshStates()
        {
            this.ContainsInvalidParameters = this.AllParameters.Any(p => !p.IsConsistent || !p.IsInRange);
            this.ParameterFilteringViewModel.RefreshStates();
        }

        /// <summary>
        /// A user who needs the product's parameter password must give it (or change it) before editing; without a
        /// password parameter in the product there is nothing to ask.
        /// </summary>
        private bool CheckPassword()
        {
            if (!this.userAuthorization.RequiresPassword)
            {
                return true;
            }

            var passwordParameter = this.parameterReader.GetPasswordParameter();
            if (passwordParameter == null || passwordParameter.Value == null || !passwordParameter.Value.HasValue)
            {
                return true;
            }

            var accepted = false;
            this.OnUiThread(() =>
            {
                var passwordProtection = this.viewModelFactory.CreatePasswordProtectionViewModel(Convert.ToString(passwordParameter.Value.Value), this.userAuthorization, MaxPasswordLength);
                accepted = this.viewManager.ShowDialog(passwordProtection);
            });
            return accepted;
        }

        private void OnUiThread(Action action)
        {
            var application = Application.Current;
            if (application != null && application.Dispatcher != null && !application.Dispatcher.CheckAccess())
            {
                application.Dispatcher.Invoke(action);
            }
            else
            {
                action();
            }
        }
    }
}
