/*
 * Stand-in for SeldeVan.Baf.Core.Ui.Common.Resources.Images (the image set of the Baf core UI shell, not in the
 * repository). The shell's graphics files are not to be had, so every image is a blank placeholder bitmap of
 * the size its family stands for.
 */
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace SeldeVan.Baf.Core.Ui.Common.Resources
{
    public static class Images
    {
        public enum IconType
        {
            BafError
        }

        public enum ImageTypeLarge
        {
            BafError
        }

        public static ImageSource GetImageSource(IconType icon)
        {
            return Blank(16);
        }

        public static ImageSource GetImageSource(ImageTypeLarge image)
        {
            return Blank(48);
        }

        private static ImageSource Blank(int size)
        {
            var stride = size * 4;
            var bitmap = BitmapSource.Create(size, size, 96, 96, PixelFormats.Bgra32, null, new byte[stride * size], stride);
            bitmap.Freeze();
            return bitmap;
        }
    }
}
