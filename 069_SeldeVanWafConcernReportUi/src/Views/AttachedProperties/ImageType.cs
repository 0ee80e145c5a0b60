/*
 * Image kinds the views can show: Information, Close and an animated progress image.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Views.AttachedProperties
{
    public enum ImageType
    {
        Information,
        Close,
        Progress_Animated
    }
}
