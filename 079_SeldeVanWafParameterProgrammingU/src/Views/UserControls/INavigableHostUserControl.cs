namespace SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls
{
    /// <summary>
    /// Defines methods for host controls.
    /// </summary>
    internal partial interface INavigableHostUserControl
    {
        /// <summary>
        /// Gets or sets view currently displayed by the host.
        /// </summary>
        IView CurrentView { get; set; }
    }
}
