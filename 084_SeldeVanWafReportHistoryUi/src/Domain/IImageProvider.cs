/*
 * Supplies small image sources by image type through an interface.
 */
using System.Windows.Media;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ReportHistory.Ui.Domain
{
    public interface IImageProvider
    {
        ImageSource GetImageSource(ImageTypeSmall image);
    }
}
