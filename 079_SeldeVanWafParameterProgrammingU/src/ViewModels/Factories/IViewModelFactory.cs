namespace SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Factories
{
    using System.Collections.Generic;
    using System.Collections.ObjectModel;

    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.Adapters.Template;

    /// <summary>
    /// Defines methods to create view models.
    /// </summary>
    internal interface IViewModelFactory
    {
        /// <summary>
        /// Creates a new IParameterAdministrationViewModel.
        /// </summary>
        /// <returns>Created IParameterAdministrationViewModel.</returns>
        IParameterAdministrationViewModel CreateParameterAdministrationViewModel();

        /// <summary>
        /// Creates a new ITemplateAdministrationViewModel.
        /// </summary>
        /// <param name="product">Product to program.</param>
        /// <param name="userAuthorization">User authorization.</param>
        /// <param name="availableParameters">List with the available parameters for the current project.</param>
        /// <param name="isSimulatedMode">Indicates whether the workflow is in simulated mode.</param>
        /// <param name="isReadOnly">Indicates whether the current open type is read only or not.</param>
        /// <returns>Created ITemplateAdministrationViewModel.</returns>
        ITemplateAdministrationViewModel CreateTemplateAdministrationViewModel(IProduct product, IUserAuthorization userAuthorization, ObservableCollection<IParameterItem> availableParameters, bool isSimulatedMode, bool isReadOnly);

        /// <summary>
        /// Creates a new IEditTemplateViewModel.
        /// </summary>
        /// <param name="template">Current template to edit.</param>
        /// <param name="availableParameters">List with the available parameters for the current project.</param>
        /// <param name="userAuthorization">User authorization.</param>
        /// <param name="currentProduct">Current product.</param>
        /// <returns>Created IEditTemplateViewModel.</returns>
        IEditTemplateViewModel CreateEditTemplateViewModel(ITemplate template, IEnumerable<IParameterListItem> availableParameters, IUserAuthorization userAuthorization, IProduct currentProduct);

        /// <summary>
        /// Creates a new IInvalidParametersViewModel.
        /// </summary>
        /// <param name="inconsistentParameters">Collection of invalid parameters because of wrong chassis configuration.</param>
        /// <param name="outOfRangeParameters">Collection of invalid parameters because of out of range values.</param>
        /// <returns>Created IInvalidParametersViewModel.</returns>
        IInvalidParametersViewModel CreateInvalidParametersViewModel(IEnumerable<IInconsistentParameter> inconsistentParameters, IEnumerable<IParameterListItem> outOfRangeParameters);

        /// <summary>
        /// Creates a new IProgrammingReviewViewModel.
        /// </summary>
        /// <param name="operationId">Operation identifier.</param>
        /// <param name="userAuthorization">User authorization.</param>
        /// <param name="parametersToProgram">List of parameters.</param>
        /// <param name="parameterReader">Reference to parameter reader inorder to identify the type of reader.</param>
        /// <returns>Created IProgrammingReviewViewModel.</returns>
        IProgrammingReviewViewModel CreateProgrammingReviewViewModel(string operationId, IUserAuthorization userAuthorization, IEnumerable<IProgrammingReviewListItem> parametersToProgram, IParameterReader parameterReader);

        /// <summary>
        /// Creates a new IPasswordProtectionViewModel.
        /// </summary>
        /// <param name="productPassword">Product password.</param>
        /// <param name="userAuthorization">User authorization.</param>
        /// <param name="maxPasswordLength">Max allowed password length.</param>
        /// <returns>Created IPasswordProtectionViewModel.</returns>
        IPasswordProtectionViewModel CreatePasswordProtectionViewModel(string productPassword, IUserAuthorization userAuthorization, int maxPasswordLength);

        /// <summary>
        /// Creates a new IChangePasswordViewModel.
        /// </summary>
        /// <param name="oldPassword">Current password.</param>
        /// <param name="maxPasswordLength">Maximum password length.</param>
        /// <param name="showOldPassword">Indicates whether the oldpassword has to be shown.</param>
        /// <returns>Created IChangePasswordViewModel.</returns>
        IChangePasswordViewModel CreateChangePasswordViewModel(string oldPassword, int maxPasswordLength = 30, bool showOldPassword = false);

        /// <summary>
        /// Creates a new ITemplateProgrammingValidationViewModel.
        /// </summary>
        /// <param name="failedParameters">Parameters to display.</param>
        /// <param name="templateName">Name of the template.</param>
        /// <param name="canContinue">indicates whether parameters can be filtered</param>
        /// <returns>Created ITemplateProgrammingValidationViewModel.</returns>
        ITemplateProgrammingValidationViewModel CreateTemplateProgrammingValidationViewModel(IEnumerable<ITemplateParameterListItem> failedParameters, string templateName, bool canContinue);

        /// <summary>
        /// Creates a new IParameterFilteringViewModel.
        /// </summary>
        /// <param name="userAuthorization">User authorization</param>
        /// <returns>Created IParameterFilteringViewModel.</returns>
        IParameterFilteringViewModel CreateParameterFilteringViewModel(IUserAuthorization userAuthorization = null);

        /// <summary>
        /// Creates a new IParameterListingViewModel.
        /// </summary>
        /// <returns>Created IParameterListingViewModel.</returns>
        IParameterListingViewModel CreateParameterListingViewModel();

        /// <summary>
        /// Creates a new IParameterActionViewModel.
        /// </summary>
        /// <returns>Created IParameterActionViewModel.</returns>
        IParameterActionViewModel CreateParameterActionViewModel();

        /// <summary>
        /// Creates a new IComplexParameterViewModel.
        /// </summary>
        /// <param name="parameter">Complex parameter.</param>
        /// <param name="action">Selected action.</param>
        /// <param name="isReadOnly">Indicates whether the current open type is read only or not.</param>
        /// <returns>Created IComplexParameterViewModel.</returns>
        IComplexParameterViewModel CreateComplexParameterViewModel(IParameterValueItem parameter, IParameterActionViewModel action, bool isReadOnly);

        /// <summary>
        /// Creates a new IParameterDetailViewModel.
        /// </summary>
        /// <param name="parameter">Parameter to display.</param>
        /// <param name="parameterActionViewModel">View model used to trigger parameter actions.</param>
        /// <param name="showValue">Indicates whether the current value should be shown.</param>
        /// <returns>Created IParameterDetailViewModel.</returns>
        IParameterDetailViewModel CreateParameterDetailsViewModel(IParameterInformation parameter, IParameterActionViewModel parameterActionViewModel, bool showValue);
    }
}
