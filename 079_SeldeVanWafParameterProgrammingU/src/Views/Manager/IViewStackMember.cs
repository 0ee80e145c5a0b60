namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.Manager
{
    using SeldeVan.Waf.ParameterProgramming.Ui.ViewModels;
    using SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls;

    /// <summary>
    /// Defines the view stack member.
    /// </summary>
    internal partial interface IViewStackMember
    {
        /// <summary>
        /// Gets or sets the view.
        /// </summary>
        /// <value>The view.</value>
        IView View { get; set; }

        /// <summary>
        /// Gets or sets the view model.
        /// </summary>
        /// <value>The view model.</value>
        IViewModel ViewModel { get; set; }

        /// <summary>
        /// Gets or sets the host.
        /// </summary>
        /// <value>The host.</value>
        INavigableHostUserControl Host { get; set; }
    }
}
