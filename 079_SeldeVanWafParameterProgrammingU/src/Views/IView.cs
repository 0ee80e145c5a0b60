namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    using SeldeVan.Waf.Utility.Ui;

    /// <summary>
    /// Defines properties of view concepts.
    /// </summary>
    internal partial interface IView
    {
        /// <summary>
        /// Gets the title.
        /// </summary>
        string Title { get; }

        /// <summary>
        /// Gets the height.
        /// </summary>
        double Height { get; }

        /// <summary>
        /// Gets the width.
        /// </summary>
        double Width { get; }

        /// <summary>
        /// Gets the size of the window.
        /// </summary>
        WafPopupWindow.WindowSize WindowSize { get; }
    }
}
