/*
 * Adds a read-only IsEnabled flag to the pop-up window interface.
 */
namespace SeldeVan.Waf.ParameterProgramming.Ui.Views
{
    internal partial interface IPopUpWindow
    {
        bool IsEnabled { get; }
    }
}
