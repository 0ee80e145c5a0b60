namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Factories
{
    using System.Windows;

    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
    using SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls;
    using SeldeVan.Waf.Ui.Common;
    using InlineMessage = SeldeVan.Waf.ParameterProgramming.Ui.ViewModels.InlineMessage;

    /// <summary>
    /// Defines methods to create views for view models.
    /// </summary>
    internal partial interface IViewFactory
    {
        /// <summary>
        /// Creates a view instance for the given view model.
        /// </summary>
        /// <param name="viewModel">ViewModel to create a view for.</param>
        /// <returns>The created view instance.</returns>
        IView CreateView(IViewModel viewModel);

        /// <summary>
        /// Creates a popup window.
        /// </summary>
        /// <param name="view">Content to display.</param>
        /// <param name="owner">Window which should own the popup window.</param>
        /// <returns>Created popup window.</returns>
        INavigableHostUserControl CreatePopupWindow(IView view, Window owner);

        /// <summary>
        /// Creates an user message dialog.
        /// </summary>
        /// <param name="owner">Window which should own the message dialog.</param>
        /// <returns>Created user message dialog.</returns>
        IUserMessageDialog CreateUserMessageDialog(Window owner);

        /// <summary>
        /// Creates an <see cref="InlineMessage"/>.
        /// </summary>
        /// <param name="currentProduct">The product currently being edited.</param>
        /// <param name="isSimulatedMode">Indicates whether the simulated workflow is currently executed.</param>
        /// <param name="containsInvalidParameters">Indicates whether there are invalid parameters in the list.</param>
        /// <param name="userAuthorization">The user authorization if any.</param>
        /// <returns>Created <see cref="InlineMessage"/>.</returns>
        InlineMessage CreateInlineMessage(IProduct currentProduct, bool isSimulatedMode, bool containsInvalidParameters, IUserAuthorization userAuthorization);
    }
}
