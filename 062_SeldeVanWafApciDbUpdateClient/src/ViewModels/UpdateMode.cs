/*
 * CloseButtonVisibilityConverter shows the close button for Forced and PushedFromMenu whatever the
 * statuses are.
 */
namespace SeldeVan.Waf.ApciDbUpdate.Client.ViewModels
{
    public enum UpdateMode
    {
        Pushed,
        PushedFromMenu,
        Forced
    }
}
