namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager
{
    using System;
    using System.Windows;

    using SeldeVan.Baf.Utility.Interfaces.UserMessage;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Authorization;
    using SeldeVan.Waf.ParameterProgramming.Ui.Domains.Parameter;
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
    using SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls;

    /// <summary>
    /// Defines methods to manage the navigable views.
    /// </summary>
    internal partial interface IViewManager : IDisposable
    {
        /// <summary>
        /// Gets the currently active window.
        /// </summary>
        Window ActiveWindow { get; }

        /// <summary>
        /// Gets the currently active view model.
        /// </summary>
        IViewModel ActiveViewModel { get; }

        /// <summary>
        /// Sets the base host to use for navigation.
        /// </summary>
        /// <param name="baseHost">Host to use.</param>
        void SetBaseHost(INavigableHostUserControl baseHost);

        /// <summary>
        /// Navigates back to the last viewmodel.
        /// </summary>
        void NavigateBack();

        /// <summary>
        /// Navigates to the given view model.
        /// </summary>
        /// <param name="target">ViewModel to target.</param>
        void NavigateTo(IViewModel target);

        /// <summary>
        /// Shows the viewmodel as a dialog.
        /// </summary>
        /// <param name="target">ViewModel to show.</param>
        /// <returns>Returns the dialog result.</returns>
        bool ShowDialog(IViewModel target);

        /// <summary>
        /// Shows a user moessage dialog.
        /// </summary>
        /// <param name="userMessageType">Message type.</param>
        /// <param name="header">Message dialog header.</param>
        /// <param name="message">Message displayed in the dialog.</param>
        /// <param name="buttons">Respective buttons of the dialog.</param>
        /// <returns>True if the dialog was closed by clicking on the accept button; false otherwise.</returns>
        bool ShowUserMessageDialog(UserMessageType userMessageType, string header, string message, IButtonDefinition buttons);

        /// <summary>
        /// Gets an InlineMessage object which is created by the ViewModelFactory.
        /// </summary>
        /// <param name="currentProduct">The product currently being edited.</param>
        /// <param name="isSimulatedMode">Indicates whether the simulated workflow is currently executed.</param>
        /// <param name="containsInvalidParameters">Indicates whether there are invalid parameters in the list.</param>
        /// <param name="userAuthorization">The user authorization if any.</param>
        /// <returns>The created <see cref="InlineMessage"/>.</returns>
        InlineMessage GetInlineMessage(IProduct currentProduct, bool isSimulatedMode, bool containsInvalidParameters, IUserAuthorization userAuthorization);
    }
}
