/*
 * Two attached properties, ImageType and SizeType, let XAML pick an icon and its size for a WPF
 * Image. A change to either one runs the same callback, which reads both current values from the
 * image and sets Width, Height and Source together, so the two can be set in either order. Size
 * picks the square dimension (16, 24 or 32) and which Images set the source comes from. Targets
 * that are not Image are ignored, and any exception while loading the source is passed to Tracer
 * instead of escaping into the property system.
 */
using System.Windows;
using System.Windows.Controls;
using SeldeVan.Baf.Utility.Tracing;
using SeldeVan.Waf.Utility.Ui;

namespace SeldeVan.Waf.ConcernReport.Ui.Views.AttachedProperties
{
    using System.Diagnostics;

    [DebuggerNonUserCode]
    public class ImageAttachedProperties
    {
        /// <summary>
        /// Change callback for ImageType; it hands off to SetValues so the size currently set on
        /// the same image is applied as well.
        /// </summary>
        public static readonly DependencyProperty ImageTypeProperty = DependencyProperty.RegisterAttached("ImageType", typeof(ImageType), typeof(ImageAttachedProperties), new PropertyMetadata((o, args) =>
        {
            var image = o as Image;

            if (image == null)
            {
                return;
            }

            SetValues(o, args);
        }));

        /// <summary>
        /// Change callback for SizeType; it shares SetValues with ImageType, so changing only the
        /// size reloads the source from the matching size set.
        /// </summary>
        public static readonly DependencyProperty SizeTypeProperty = DependencyProperty.RegisterAttached("SizeType", typeof(ImageSizeType), typeof(ImageAttachedProperties), new PropertyMetadata((o, args) =>
        {
            var image = o as Image;

            if (image == null)
            {
                return;
            }

            SetValues(o, args);
        }));

        public static ImageType GetImageType(Image image)
        {
            return (ImageType)image.GetValue(ImageTypeProperty);
        }

        public static void SetImageType(Image image, ImageType userMessageImageType)
        {
            image.SetValue(ImageTypeProperty, userMessageImageType);
        }

        public static ImageSizeType GetSizeType(Image image)
        {
            return (ImageSizeType)image.GetValue(SizeTypeProperty);
        }

        public static void SetSizeType(Image image, ImageSizeType imageSizeType)
        {
            image.SetValue(SizeTypeProperty, imageSizeType);
        }

        /// <summary>
        /// Rebuilds the image from both property values rather than from args.NewValue, which is
        /// why args goes unused and why either property's change gives the same result.
        /// </summary>
        private static void SetValues(object o, DependencyPropertyChangedEventArgs args)
        {
            var image = o as Image;

            if (image == null)
            {
                return;
            }

            // Both values are read fresh from the element, so the property that did not change
            // still counts with its current value.
            var imageSizeType = (ImageSizeType)image.GetValue(SizeTypeProperty);
            var imageType = (ImageType)image.GetValue(ImageTypeProperty);

            try
            {
                // A size outside Small, Medium and Large matches no case and leaves Width, Height
                // and Source as they were.
                switch (imageSizeType)
                {
                    case ImageSizeType.Small:
                        image.Height = 16;
                        image.Width = 16;

                        // For Small, three image types pick a source; any other type still gets
                        // the 16 by 16 size but keeps its previous Source.
                        switch (imageType)
                        {
                            case ImageType.Information:
                                image.Source = Images.GetImageSource(Images.ImageTypeSmall.Warning);
                                break;
                            case ImageType.Close:
                                image.Source = Images.GetImageSource(Images.ImageTypeSmall.ButtonErrorDelete);
                                break;
                            case ImageType.Progress_Animated:
                                image.Source = Images.GetImageSource(Images.ImageTypeSmall.ProgressAnimated);
                                break;
                        }
                        break;

                    case ImageSizeType.Medium:
                        image.Height = 24;
                        image.Width = 24;

                        // Medium and Large set a source only for Information; for every other type
                        // only the size changes.
                        if (imageType == ImageType.Information)
                        {
                            image.Source = Images.GetImageSource(Images.ImageTypeMedium.Warning);
                        }

                        break;

                    case ImageSizeType.Large:
                        image.Height = 32;
                        image.Width = 32;

                        if (imageType == ImageType.Information)
                        {
                            image.Source = Images.GetImageSource(Images.ImageTypeLarge.Warning);
                        }
                        break;
                }
            }
            catch (System.Exception ex)
            {
                // A failure in the size or source assignments is logged and swallowed, so the
                // image keeps whatever values were set before the failure.
                Tracer.TraceException(ex);
            }
        }
    }
}
