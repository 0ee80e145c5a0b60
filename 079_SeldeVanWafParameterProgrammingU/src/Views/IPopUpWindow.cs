namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using SeldeVan.Waf.ParameterProgramming.Ui.Views.UserControls;

    /// <summary>
    /// Defines methods to show a pop up window.
    /// </summary>
    internal partial interface IPopUpWindow : INavigableHostUserControl
    {
        /// <summary>
        /// Shows the dialog.
        /// </summary>
        /// <returns>Returns the dialog result.</returns>
        bool? ShowDialog();

        /// <summary>
        /// Closes this instance.
        /// </summary>
        void Close();
    }
}
