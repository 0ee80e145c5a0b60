/*
 * Three image sizes, ordered Small to Large, with values zero to two.
 */
namespace SeldeVan.Waf.ConcernReport.Ui.Views.AttachedProperties
{
    public enum ImageSizeType
    {
        Small,
        Medium,
        Large
    }
}
