/*
 * Central factory that builds the view models from a fixed set of services injected once into the
 * constructor. Each Create method constructs a concrete view model and hands it the services it
 * needs plus the caller's arguments. Most of them also receive the factory itself, so the new view
 * model can create further view models in turn. The template-related view models get a template
 * service from the template service factory for the given user authorization and product on each
 * call. The factory keeps none of the instances it creates; every call returns a new object.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Factories
{
    using System.Collections.Generic;
    using SeldeVan.Baf.Utility.Interfaces.ErrorHandling;
    using SeldeVan.Baf.Utility.Interfaces.UiAction;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Chargeability;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Connectivity;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.ProductHistory;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Template;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.Factories;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template;
    using SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager;
    using SeldeVan.Waf.ParameterProgramming.Ui.Views.Services;
    using ITemplate = SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template.ITemplate;

    internal class ViewModelFactory : IViewModelFactory
    {
        #region Fields

        /// <summary>
        /// All dependencies are stored unchanged and none is checked for null here, so a null
        /// passed in reaches the view models that use it.
        /// </summary>
        private readonly IParameterService parameterService;
        private readonly IAuthorizationService authorizationService;
        private readonly IImportExportDialogService importExportDialogService;
        private readonly IChargeabilityService chargeabilityService;
        private readonly IProductHistoryService productHistoryService;
        private readonly IUiActionControl uiActionControl;
        private readonly IConnectivityService connectivityService;
        private readonly ITemplateServiceFactory templateServiceFactory;
        private readonly IParameterItemFactory parameterItemFactory;
        private readonly IViewManager viewManager;
        private readonly IErrorHandlerExtended errorHandler;
        #endregion Fields

        #region Constructors

        /// <summary>
        /// Parameter order differs from field declaration order, so manual callers must follow this
        /// signature, for example connectivity service before UI action control.
        /// </summary>
        public ViewModelFactory(
            IParameterService parameterService,
            IAuthorizationService authorizationService,
            IImportExportDialogService importExportDialogService,
            IChargeabilityService chargeabilityService,
            IProductHistoryService productHistoryService,
            ITemplateServiceFactory templateServiceFactory,
            IParameterItemFactory parameterItemFactory,
            IConnectivityService connectivityService,
            IUiActionControl uiActionControl,
            IViewManager viewManager,
            IErrorHandlerExtended errorHandler)
        {
            this.parameterService = parameterService;
            this.authorizationService = authorizationService;
            this.chargeabilityService = chargeabilityService;
            this.productHistoryService = productHistoryService;
            this.templateServiceFactory = templateServiceFactory;
            this.importExportDialogService = importExportDialogService;
            this.parameterItemFactory = parameterItemFactory;
            this.connectivityService = connectivityService;
            this.uiActionControl = uiActionControl;
            this.viewManager = viewManager;
            this.errorHandler = errorHandler;
        }

        #endregion Constructors

        #region Methods

        #region Interface implementation
        public IParameterAdministrationViewModel CreateParameterAdministrationViewModel()
        {
            // Passes the factory as an argument so the administration view model can create
            // further view models through it.
            return new ParameterAdministrationViewModel(this.parameterService, this.authorizationService, this.chargeabilityService, this.productHistoryService, this.parameterItemFactory, this, this.viewManager);
        }

        public ITemplateAdministrationViewModel CreateTemplateAdministrationViewModel(SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter.IProduct product, IUserAuthorization userAuthorization, System.Collections.ObjectModel.ObservableCollection<IParameterItem> availableParameters, 
            bool isSimulatedMode, bool isReadOnly)
        {
            // A template service is requested from the template service factory for this user
            // authorization and product on every call; isSimulatedMode and isReadOnly are passed
            // through unchanged.
            return new TemplateAdministrationViewModel(this.parameterService, this.templateServiceFactory.Create(userAuthorization, product),  this.authorizationService, userAuthorization, this.importExportDialogService, this, this.parameterItemFactory, this.viewManager, product, availableParameters, 
                isSimulatedMode, isReadOnly);
        }

        public IEditTemplateViewModel CreateEditTemplateViewModel(ITemplate template, IEnumerable<IParameterListItem> availableParameters, IUserAuthorization userAuthorization, IProduct currentProduct)
        {
            // The editor also gets a template service created for the given authorization and
            // current product rather than one held by the factory.
            return new EditTemplateViewModel(template, availableParameters, this.parameterItemFactory, this.templateServiceFactory.Create(userAuthorization, currentProduct), this.viewManager, this, userAuthorization, currentProduct);  
        }

        public IInvalidParametersViewModel CreateInvalidParametersViewModel(IEnumerable<SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter.IInconsistentParameter> inconsistentParameters, IEnumerable<IParameterListItem> outOfRangeParameters)
        {
            // Takes the two parameter groups as given; the factory adds only itself.
            return new InvalidParametersViewModel(inconsistentParameters, outOfRangeParameters, this);
        }
        
        public IProgrammingReviewViewModel CreateProgrammingReviewViewModel(string operationId, IUserAuthorization userAuthorization, IEnumerable<IProgrammingReviewListItem> parametersToProgram, IParameterReader parameterReader)
        {
            // Takes the operation id, authorization and reader from the caller and adds the
            // parameter, product history, UI action, connectivity and error-handling services.
            return new ProgrammingReviewViewModel(parametersToProgram, operationId, this.parameterService, this.productHistoryService, userAuthorization, this.uiActionControl, this.connectivityService, this.viewManager, this, this.errorHandler, parameterReader);
        }

        public IPasswordProtectionViewModel CreatePasswordProtectionViewModel(string productPassword, IUserAuthorization userAuthorization, int maxPasswordLength)
        {
            // Forwards the product password and maximum length as given; the factory does no
            // length check.
            return new PasswordProtectionViewModel(productPassword, userAuthorization, this, this.viewManager, maxPasswordLength);
        }
        
        public IChangePasswordViewModel CreateChangePasswordViewModel(string oldPassword, int maxPasswordLength = 30, bool showOldPassword = false)
        {
            // Defaults to maxPasswordLength 30 and showOldPassword false when the caller omits
            // them; this view model does not receive the factory.
            return new ChangePasswordViewModel(oldPassword, this.errorHandler, this.viewManager, maxPasswordLength, showOldPassword);
        }

        public ITemplateProgrammingValidationViewModel CreateTemplateProgrammingValidationViewModel(IEnumerable<ITemplateParameterListItem> failedParameters, string templateName, bool canContinue)
        {
            // Passes templateName and canContinue through unchanged together with the failed
            // parameters.
            return new TemplateProgrammingValidationViewModel(failedParameters, templateName, canContinue, this, this.parameterItemFactory);
        }

        public IParameterFilteringViewModel CreateParameterFilteringViewModel(IUserAuthorization userAuthorization = null)
        {
            // userAuthorization defaults to null when omitted and is passed on as null.
            return new ParameterFilteringViewModel(this.parameterItemFactory, userAuthorization);
        }

        public IParameterListingViewModel CreateParameterListingViewModel()
        {
            // Each listing view model gets its own newly created action view model from
            // CreateParameterActionViewModel.
            return new ParameterListingViewModel(this.CreateParameterActionViewModel(), this.viewManager);
        }

        public IParameterActionViewModel CreateParameterActionViewModel()
        {
            // Gets the factory so it can create further view models.
            return new ParameterActionViewModel(this.parameterItemFactory, this.viewManager, this);
        }

        public IComplexParameterViewModel CreateComplexParameterViewModel(IParameterValueItem parameter, IParameterActionViewModel action, bool isReadOnly)
        {
            // Built only from the arguments; no injected service or factory reference is passed.
            return new ComplexParameterViewModel(parameter, action, isReadOnly);
        }

        public IParameterDetailViewModel CreateParameterDetailsViewModel(IParameterInformation parameter, IParameterActionViewModel parameterActionViewModel, bool showValue)
        {
            // showValue is forwarded unchanged, and the factory is passed so the detail view model
            // can build further view models.
            return new ParameterDetailViewModel(parameter, parameterActionViewModel, this, showValue);
        }

        #endregion Interface implementation

        #endregion Methods
    }
}
