/*
 * Implements IImageProvider by passing each requested image type straight to the static
 * Images.GetImageSource helper.
 */
using System.Windows.Media;
using SeldeVan.Waf.Utility.Ui;
using static SeldeVan.Waf.Utility.Ui.Images;

namespace SeldeVan.Waf.ReportHistory.Ui.Domain
{
    public class ImageProvider : IImageProvider
    {
        public ImageSource GetImageSource(ImageTypeSmall image)
        {
            return Images.GetImageSource(image);
        }
    }
}
